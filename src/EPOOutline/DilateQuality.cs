namespace EPOOutline
{
    /// <summary>
    /// Represents quality of the Dilation, which is the edge detection step in the algorithm.
    /// Higher levels mean more soft and more advanced edge detection with brightness controled outline thickness.
    /// Impacts performance.
    /// </summary>
    public enum DilateQuality
    {
        /// <summary>
        /// Ordered from cheapest to most expensive.
        /// </summary>
        Base,
        High,
        Ultra
    }
}
