namespace EPOOutline
{
    /// <summary>
    /// Represents, how many faces should be rendered for outlined objects.
    /// </summary>
    public enum RenderStyle
    {
        /// <summary>
        /// Default render style. Only backfaces will be rendered.
        /// </summary>
        Single = 1,
        /// <summary>
        /// Default render style + front faces, twice transparency and overlay.
        /// </summary>
        FrontBack = 2,
    }
}
