/*
 * Numeric identifiers for the packing algorithms, exposed as a serializable data contract.
 */
using System.Runtime.Serialization;

namespace CromulentBisgetti.ContainerPacking.Algorithms
{
    [DataContract]
    public enum AlgorithmType
    {
        [EnumMember] EB_AFIT = 1,
        [EnumMember] NodeBreaker = 2,
    }
}
