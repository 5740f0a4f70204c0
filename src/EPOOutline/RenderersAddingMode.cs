using System;

namespace EPOOutline
{
    /// <summary>
    /// Flag mask enum, which controls renderers by type discovery while automatic adding outlinable childs.
    /// </summary>
    [Flags]
    public enum RenderersAddingMode
    {
        /// <summary>
        /// Nothing will be discovered.
        /// </summary>
        None = 0,
        /// <summary>
        /// <see cref="MeshRenderer"/> will be discovered.
        /// </summary>
        MeshRenderer = 1,
        /// <summary>
        /// <see cref="SkinnedMeshRenderer"/> will be discovered.
        /// </summary>
        SkinnedMeshRenderer = 2,
        /// <summary>
        /// <see cref="SpriteRenderer"/> will be discovered.
        /// </summary>
        SpriteRenderer = 4,

        /// <summary>
        /// Other types of renderers, which can be discovered by <see cref="OutlinableTools"/>.
        /// </summary>
        Others = 4096,

        /// <summary>
        /// All renderers will be discovered.
        /// </summary>
        All = ~0,
    }
}
