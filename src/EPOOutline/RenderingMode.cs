namespace EPOOutline
{
    /// <summary>
    /// Represents rendering mode with OutlineEffect.
    /// </summary>
    public enum RenderingMode
    {
        /// <summary>
        /// Low Limited Range (8-bit buffers). All other modes are similar to this mode, but only this mode can be overlayed per-pixel.
        /// </summary>
        LDR,
        /// <summary>
        /// High Dinamic Range (16-bit buffers). Colors will be swapped after blur, if the Swap flag is enabled.
        /// Be carefull with overbright colors to avoid displaying of overlayed outlined will behind. (use LDR mode for correct view when overlaying)
        /// </summary>
        HDR
    }
}
