using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

using CromulentBisgetti.ContainerPacking.Algorithms;
using CromulentBisgetti.ContainerPacking.Entities;

using UnityEngine;

namespace NodeBreaker
{
    /// <summary>
    /// Reads parts from standard input, one a line as centre x y z and size x y z, lays them out with
    /// NodeBreakerAlgorithm and prints each part's final position.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            var lines = Console.In.ReadToEnd().Split('\n', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
            var items = new List<Item>();
            foreach (var line in lines)
            {
                float[] n = line.Split(' ', StringSplitOptions.RemoveEmptyEntries)
                    .Select(s => float.Parse(s, CultureInfo.InvariantCulture)).ToArray();
                items.Add(new Item(items.Count + 1, new Bounds(new Vector3(n[0], n[1], n[2]), new Vector3(n[3], n[4], n[5])), 1));
            }

            IPackingAlgorithm algorithm = new NodeBreakerAlgorithm();
            AlgorithmPackingResult result = algorithm.Run(new Container(), items);

            Console.WriteLine($"{result.AlgorithmName} {result.AlgorithmID} {result.IsCompletePack}");
            foreach (var item in result.PackedItems)
            {
                Console.WriteLine(FormattableString.Invariant($"{item.ID} {item.wFinalPos.x} {item.wFinalPos.y} {item.wFinalPos.z}"));
            }
        }
    }
}
