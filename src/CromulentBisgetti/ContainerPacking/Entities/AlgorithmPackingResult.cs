using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CromulentBisgetti.ContainerPacking.Entities
{
    /// <summary>
    /// What one run of a packing algorithm gives.
    /// </summary>
    [DataContract]
    public class AlgorithmPackingResult
    {
        public AlgorithmPackingResult()
        {
            PackedItems = new List<Item>();
            UnpackedItems = new List<Item>();
        }

        /// <summary>
        /// A value of AlgorithmType.
        /// </summary>
        [DataMember]
        public int AlgorithmID { get; set; }

        [DataMember]
        public string AlgorithmName { get; set; }

        /// <summary>
        /// True when every item was packed.
        /// </summary>
        [DataMember]
        public bool IsCompletePack { get; set; }

        [DataMember]
        public List<Item> PackedItems { get; set; }

        [DataMember]
        public List<Item> UnpackedItems { get; set; }
    }
}
