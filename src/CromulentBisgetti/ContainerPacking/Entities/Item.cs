using System.Runtime.Serialization;

using UnityEngine;

namespace CromulentBisgetti.ContainerPacking.Entities
{
    /// <summary>
    /// One part of a model, with the box it takes and where a packing algorithm puts it.
    /// </summary>
    [DataContract]
    public class Item
    {
        public Item(int id, Bounds bounds, int quantity)
        {
            ID = id;
            Bounds = bounds;
            Quantity = quantity;
        }

        [DataMember]
        public int ID { get; set; }

        /// <summary>
        /// The part's box.
        /// </summary>
        [DataMember]
        public Bounds Bounds { get; set; }

        [DataMember]
        public int Quantity { get; set; }

        /// <summary>
        /// The length of the diagonal of the part's box. Derived from Bounds, so it is no data
        /// member of its own.
        /// </summary>
        public double Diagonal => Bounds.size.magnitude;

        /// <summary>
        /// The direction given to the part.
        /// </summary>
        [DataMember]
        public Vector3 localDirection { get; set; }

        /// <summary>
        /// The part's final world position.
        /// </summary>
        [DataMember]
        public Vector3 wFinalPos { get; set; }
    }
}
