/*
 * Checks NodeBreakerAlgorithm through IPackingAlgorithm.Run on parts built from a centre and a
 * size. The tests pin down the result's name, ID and completeness, the order of the packed items,
 * final positions on a ring for tall models or on sphere shells for flat ones, how direction
 * vectors are shared out, and that the caller's items are left as they were.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;

using CromulentBisgetti.ContainerPacking.Algorithms;
using CromulentBisgetti.ContainerPacking.Entities;

using UnityEngine;

using Xunit;

namespace ProofsAndAlgorithms.Tests
{
    public class NodeBreakerAlgorithmTests
    {
        /// <summary>
        /// Builds an item of quantity 1 whose box has the given centre and size.
        /// </summary>
        private static Item Part(int id, float cx, float cy, float cz, float sx, float sy, float sz)
        {
            return new Item(id, new Bounds(new Vector3(cx, cy, cz), new Vector3(sx, sy, sz)), 1);
        }

        /// <summary>
        /// Runs a new algorithm instance on an empty Container, so no state carries over between
        /// tests.
        /// </summary>
        private static AlgorithmPackingResult Run(List<Item> items)
        {
            IPackingAlgorithm algorithm = new NodeBreakerAlgorithm();
            return algorithm.Run(new Container(), items);
        }

        /// <summary>
        /// Rounds both values to 4 decimal places on each axis, which absorbs float error from the
        /// single-precision Vector3.
        /// </summary>
        private static void Near(double x, double y, double z, Vector3 actual)
        {
            Assert.Equal(x, actual.x, 4);
            Assert.Equal(y, actual.y, 4);
            Assert.Equal(z, actual.z, 4);
        }

        /// <summary>
        /// Computed in double precision and used to rebuild the expected radius.
        /// </summary>
        private static double Diagonal(double x, double y, double z)
        {
            return Math.Sqrt(x * x + y * y + z * z);
        }

        [Fact]
        public void TallModelLiesOnARingInInputOrder()
        {
            // Part 2 reaches highest, at y 4, and has the largest diagonal, about 4.06, so it sets
            // the radius. Part 3's z span of 0.6 to 1.4, together with part 1's -0.5, gives the
            // 1.9 depth.
            var items = new List<Item>
            {
                Part(1, 0, 1.5f, 0, 1, 3, 1),
                Part(2, 2, 2, 0, 0.5f, 4, 0.5f),
                Part(3, -1, 1, 1, 1, 2, 0.8f),
            };

            var result = Run(items);

            Assert.Equal((int)AlgorithmType.NodeBreaker, result.AlgorithmID);
            Assert.Equal("Node Breaker", result.AlgorithmName);
            Assert.True(result.IsCompletePack);
            Assert.Empty(result.UnpackedItems);
            Assert.Equal(new[] { 1, 2, 3 }, result.PackedItems.Select(item => item.ID));

            // The overall bounds run from y 0 to y 4 and are 1.9 deep, more than twice as high.
            double radius = 1.1 * Diagonal(0.5, 4, 0.5);
            double[] centreHeights = { 1.5, 2, 1 };
            for (int i = 0; i < 3; i++)
            {
                // Uses a step of 45° per part: part 0 at 0°, part 1 at 45° and part 2 at 90°, each
                // raised 0.4 above its own centre height.
                double angle = Math.PI * 45 * i / 180;
                Near(Math.Cos(angle) * radius, centreHeights[i] + 4 / 10.0, Math.Sin(angle) * radius, result.PackedItems[i].wFinalPos);

                // The caller's items are copied, not written.
                Assert.NotSame(items[i], result.PackedItems[i]);
                Assert.Equal(items[i].Bounds, result.PackedItems[i].Bounds);
                // Default vectors show that Run wrote no position or direction back into the input
                // items.
                Assert.Equal(default, items[i].wFinalPos);
                Assert.Equal(default, items[i].localDirection);
            }
        }

        [Fact]
        public void FlatModelLiesOnSphereShellsSmallestFirst()
        {
            float[] sides = { 7, 3, 12, 1, 9, 5, 11, 2, 8, 4, 10, 6 };
            // Each part is 0.2 high but up to 12 wide, so the model is flat. IDs follow input
            // order while the sides are unsorted.
            var items = sides.Select((side, i) => Part(i + 1, 0, 1, 0, side, 0.2f, side * 0.8f)).ToList();

            var result = Run(items);

            // Expects IDs sorted by side in ascending order, so ID 4 (side 1) comes first and ID 3
            // (side 12) comes last.
            Assert.Equal(sides.Select((side, i) => (side, id: i + 1)).OrderBy(p => p.side).Select(p => p.id),
                result.PackedItems.Select(item => item.ID));

            // All parts share the centre (0, 1, 0), so that is the overall centre. The smallest part
            // sits at planar angle 30° and vertical angle 0 on 0.3 × the radius, then moves outward
            // along the same line by its XZ footprint diagonal.
            double radius = 1.1 * Diagonal(12, 0.2, 12 * 0.8);
            // The largest part's diagonal is about 15.37, so the radius is about 16.9 and the
            // distance about 5.07 + 1.28 = 6.35.
            double distance = 0.3 * radius + Diagonal(1, 0, 0.8);
            double planar = Math.PI * 30 / 180;
            Near(Math.Sin(planar) * distance, 1, Math.Cos(planar) * distance, result.PackedItems[0].wFinalPos);
        }

        [Theory]
        [InlineData(10, 10.5f, 9.8f, true)]
        [InlineData(0, 1, 1, true)]
        [InlineData(1, 1, 1.2f, false)]
        [InlineData(1, 0, 1, false)]
        public void RingIsTakenByNearCubicAndZeroWidthBounds(float x, float y, float z, bool ring)
        {
            // Expects the ring for a near-cube and for zero width, and the shell for a 1×1×1.2 box
            // and for zero height.
            var result = Run(new List<Item> { Part(1, 0, 0, 0, x, y, z) });

            // The ring puts its first part at angle 0, where z is 0; the first shell point has z > 0.
            Assert.Equal(ring, Math.Abs(result.PackedItems[0].wFinalPos.z) < 1e-6);
        }

        [Fact]
        public void DirectionsAreSharedEvenlyWithTheRestOneStepFurther()
        {
            var many = Run(Enumerable.Range(1, 60).Select(id => Part(id, 0, 0, 0, 1, 3, 1)).ToList()).PackedItems;
            var few = Run(Enumerable.Range(1, 5).Select(id => Part(id, 0, 0, 0, 1, 3, 1)).ToList()).PackedItems;

            // Among the first 52 items, even indices expect length 1 and odd ones length 2, and
            // each odd item shares the direction of the even item before it.
            for (int i = 0; i < 52; i++)
            {
                Assert.Equal(i % 2 + 1, many[i].localDirection.magnitude, 4);
                var shared = many[i - i % 2].localDirection.normalized;
                Near(shared.x, shared.y, shared.z, many[i].localDirection.normalized);
            }
            // 52 items in pairs give 26 distinct directions once rounded to 3 decimals, so no pair
            // repeats another pair's direction.
            Assert.Equal(26, many.Take(52).Select(item => item.localDirection.normalized)
                .Select(d => (Math.Round(d.x, 3), Math.Round(d.y, 3), Math.Round(d.z, 3))).Distinct().Count());

            // The 8 items after index 51 expect length 3 and reuse the directions of items 0, 2,
            // …, 14 in order.
            for (int i = 52; i < 60; i++)
            {
                Assert.Equal(3, many[i].localDirection.magnitude, 4);
                var first = many[2 * (i - 52)].localDirection.normalized;
                Near(first.x, first.y, first.z, many[i].localDirection.normalized);
            }

            // With only five parts, each expects length 2, along the direction of the matching
            // even item from the 60-part run.
            for (int i = 0; i < 5; i++)
            {
                Assert.Equal(2, few[i].localDirection.magnitude, 4);
                var own = many[2 * i].localDirection.normalized;
                Near(own.x, own.y, own.z, few[i].localDirection.normalized);
            }
        }

        [Fact]
        public void AlgorithmTypeRoundTripsThroughItsDataContract()
        {
            // Writes the enum value to memory and reads it back, expecting the same member.
            var serializer = new DataContractSerializer(typeof(AlgorithmType));
            using var stream = new MemoryStream();
            serializer.WriteObject(stream, AlgorithmType.NodeBreaker);
            stream.Position = 0;

            Assert.Equal(AlgorithmType.NodeBreaker, serializer.ReadObject(stream));
        }

        [Fact]
        public void EmptyListThrows()
        {
            // No items at all is expected to throw rather than return an empty result.
            Assert.Throws<ArgumentOutOfRangeException>(() => Run(new List<Item>()));
        }
    }
}
