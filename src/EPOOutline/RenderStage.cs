namespace EPOOutline
{
    /// <summary>
    /// Represents between which stages of rendering pipeline <see cref="OutlineEffect"/> should be rendered.
    /// </summary>
    public enum RenderStage
    {
        /// <summary>
        /// <see cref="OutlineEffect"/> will be rendered before all transparents.
        /// </summary>
        BeforeTransparents,
        /// <summary>
        /// <see cref="OutlineEffect"/> will be rendered after all transparents.
        /// </summary>
        AfterTransparents
    }
}
