namespace EPOOutline
{
    /// <summary>
    /// Represents, how bounds of complex hierarhy structures of game objects will bre recalculated.
    /// </summary>
    public enum BoundsMode
    {
        /// <summary>
        /// Bounds will be recalculated once when discovering renderers on adding to an object.
        /// </summary>
        Default,
        /// <summary>
        /// Boundx will be forced to recalculate each frame. Maybe expensive, but very correct for complex logics, like dynamic childs of an object.
        /// <see cref="SkinnedMeshRenderer"/>s are forced to behavior of this mode.
        /// </summary>
        ForceRecalculate,
        /// <summary>
        /// Bounds will be controlled manually by the user.
        /// </summary>
        Manual,
    }
}
