namespace EPOOutline
{
    /// <summary>
    /// Represents mode, in which OutlineEffect will work while rendering masks.
    /// </summary>
    public enum OutlineRenderingStrategy
    {
        /// <summary>
        /// Single cached mask will be used, which will be reused while rendering of each outlinable object.
        /// </summary>
        Default,
        /// <summary>
        /// Separate mask target will be rendered for each outlinable object.
        /// </summary>
        PerObject,
    }
}
