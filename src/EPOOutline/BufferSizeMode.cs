namespace EPOOutline
{
    /// <summary>
    /// Represents, how size of a studfer will bre calculated.
    /// </summary>
    /// <see cref="OutlineEffect.ApplyResolutionSettings"/>
    public enum BufferSizeMode
    {
        /// <summary>
        /// Width of a buffer will be calculated relative to original width, based on set Ratio.
        /// Height of a buffer will be calculated based on calculated width and screen aspect ratio.
        /// </summary>
        WidthControllsHeight,
        /// <summary>
        /// Height of a buffer will be calculated relative to original height, based on set Ratio.
        /// Width of a buffer will be calculated based on calculated height and screen aspect ratio.
        /// </summary>
        HeightControlsWidth,
        /// <summary>
        /// Width and Height of a buffer will be scaled by ratio from original width and height of a buffer.
        /// </summary>
        Scaled,
        /// <summary>
        /// Width and Height of a buffer will be sampled as original screen width and height, multiplyed by ratio.
        /// </summary>
        Native,
    }
}
