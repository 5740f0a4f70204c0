// A plain stand-in for the Unity engine's Mathf, with only the members that src/ calls. In Unity
// the engine's own assembly takes its place.
using System;

namespace UnityEngine
{
    /// <summary>
    /// Float maths.
    /// </summary>
    public static class Mathf
    {
        /// <summary>
        /// The cosine of an angle in radians.
        /// </summary>
        public static float Cos(float f)
        {
            return (float)Math.Cos(f);
        }

        /// <summary>
        /// The sine of an angle in radians.
        /// </summary>
        public static float Sin(float f)
        {
            return (float)Math.Sin(f);
        }
    }
}
