namespace EPOOutline
{
    /// <summary>
    /// Represents type of a blur, which will be used while blurring all colors in the OutlineEffect.
    /// </summary>
    public enum BlurType
    {
        /// <summary>
        /// Anisotropic blur.
        /// </summary>
        Anisotropic,
        /// <summary>
        /// Simple Box blur with 2 samples for each direction from the center.
        /// </summary>
        Box,
        /// <summary>
        /// 5x5 Gaussian blur.
        /// </summary>
        Gaussian5x5,
        /// <summary>
        /// 9x9 Gaussian blur.
        /// </summary>
        Gaussian9x9,
        /// <summary>
        /// 13x13 Gaussian blur.
        /// </summary>
        Gaussian13x13
    }
}
