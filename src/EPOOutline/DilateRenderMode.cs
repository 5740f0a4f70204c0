namespace EPOOutline
{
    /// <summary>
    /// Represents which type of the dilation technique should be used. 
    /// The technique will be applied between drawing and blit + colorize stages.
    /// </summary>
    public enum DilateRenderMode
    {
        /// <summary>
        /// The most advanced method with support of all features and affected by all parameters.
        /// Has native support in the Forward rendering mode.
        /// </summary>
        PostProcessing,
        /// <summary>
        /// Less advanced method with support of most features and affected by most parameters.
        /// Can't support natively the Forward rendering mode.
        /// </summary>
        EdgeShift
    }
}
