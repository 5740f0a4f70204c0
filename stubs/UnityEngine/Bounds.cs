// A plain stand-in for the Unity engine's Bounds, with only the members that src/ calls. In Unity
// the engine's own assembly takes its place.
using System;

namespace UnityEngine
{
    /// <summary>
    /// An axis-aligned box, given by its centre and size.
    /// </summary>
    public struct Bounds
    {
        public Bounds(Vector3 center, Vector3 size)
        {
            this.center = center;
            this.size = size;
        }

        public Vector3 center { get; private set; }

        public Vector3 size { get; private set; }

        public Vector3 min => new Vector3(center.x - size.x / 2, center.y - size.y / 2, center.z - size.z / 2);

        public Vector3 max => new Vector3(center.x + size.x / 2, center.y + size.y / 2, center.z + size.z / 2);

        /// <summary>
        /// Grows this box until it holds both boxes.
        /// </summary>
        public void Encapsulate(Bounds bounds)
        {
            Vector3 lo = min, hi = max, otherLo = bounds.min, otherHi = bounds.max;
            var newMin = new Vector3(Math.Min(lo.x, otherLo.x), Math.Min(lo.y, otherLo.y), Math.Min(lo.z, otherLo.z));
            var newMax = new Vector3(Math.Max(hi.x, otherHi.x), Math.Max(hi.y, otherHi.y), Math.Max(hi.z, otherHi.z));
            center = (newMin + newMax) * 0.5f;
            size = new Vector3(newMax.x - newMin.x, newMax.y - newMin.y, newMax.z - newMin.z);
        }
    }
}
