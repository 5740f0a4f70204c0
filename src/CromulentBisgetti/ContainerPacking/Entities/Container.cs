using System.Runtime.Serialization;

namespace CromulentBisgetti.ContainerPacking.Entities
{
    /// <summary>
    /// The container that a packing algorithm is run for.
    /// </summary>
    [DataContract]
    public class Container
    {
    }
}
