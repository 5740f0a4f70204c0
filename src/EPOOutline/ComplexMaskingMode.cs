namespace EPOOutline
{
    /// <summary>
    /// Represents mode of a complex masking.
    /// </summary>
    public enum ComplexMaskingMode
    {
        /// <summary>
        /// Complex masking is disabled.
        /// </summary>
        None,
        /// <summary>
        /// Only obstacles mode - all objects with <see cref="OutlinableDrawingMode.Obstacle"/> drawing mode will cut occluded objects 
        /// marked by <see cref="OutlinableDrawingMode.Normal"/> drawing mode.
        /// </summary>
        ObstaclesMode,
        /// <summary>
        /// Obstacle and mask mode - objects with <see cref="OutlinableDrawingMode.Obstacle"/> drawing mode will cut occluded objects 
        /// marked by <see cref="OutlinableDrawingMode.Normal"/>, but objects with <see cref="OutlinableDrawingMode.Mask"/> drawing mode 
        /// will be drawn occluded.
        /// </summary>
        MaskingMode
    }
}
