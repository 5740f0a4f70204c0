using System;

namespace EPOOutline
{
    /// <summary>
    /// Represents free append mask to restrict drawing to some chanelles only.
    /// </summary>
    [Flags]
    public enum ColorMask
    {
        /// <summary>
        /// Draw to nothing.
        /// </summary>
        None,
        /// <summary>
        /// Draw to Red chanelle.
        /// </summary>
        R = 1,
        /// <summary>
        /// Draw to Green chanelle.
        /// </summary>
        G = 2,
        /// <summary>
        /// Draw to Blue chanelle.
        /// </summary>
        B = 4,
        /// <summary>
        /// Draw to Alpha chanelle.
        /// </summary>
        A = 8,
    }
}
