using System;

namespace EPOOutline
{
    /// <summary>
    /// Represents an bit-flag enum, which controls drawing of outlinable objects.
    /// </summary>
    [Flags]
    public enum OutlinableDrawingMode
    {
        /// <summary>
        /// Default drawing, which is used to draws the main color/shape of the objects.
        /// </summary>
        Normal = 1,
        /// <summary>
        /// Z-Only drawing, which is used to write the shape in depth stencil buffer.
        /// </summary>
        ZOnly = 2,
        /// <summary>
        /// Generic mask drawing, which is used draws in red-alpha channels of a generic mask buffer.
        /// Can be useful together with <see cref="OutlineEffect.GenericMaskTexture"/>
        /// </summary>
        GenericMask = 4,
        /// <summary>
        /// Obstacle drawing, which writes to an obstacle buffer. Can be used in complex masking functionality.
        /// </summary>
        /// <see cref="OutlineEffect.ComplexMaskingMode"/>
        Obstacle = 8,
        /// <summary>
        /// Mask drawing, which writes to a mask buffer. Can be used in complex masking functionality.
        /// </summary>
        /// <see cref="OutlineEffect.ComplexMaskingMode"/>
        Mask = 16,
    }
}
