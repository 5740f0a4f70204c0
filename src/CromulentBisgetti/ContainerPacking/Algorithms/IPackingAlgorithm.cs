/*
 * Contract for a packing algorithm: take a container and its items, and return one packing result.
 */
using System.Collections.Generic;

using CromulentBisgetti.ContainerPacking.Entities;

namespace CromulentBisgetti.ContainerPacking.Algorithms
{
    public interface IPackingAlgorithm
    {
        AlgorithmPackingResult Run(Container container, List<Item> items);
    }
}
