/*
 * Lays items out around a shared centre by giving each copied item a final world position
 * (wFinalPos). Run copies the input items and gives each copy a direction and step count from a
 * fixed table of 26 unit directions. It then grows one bounding box around all item bounds and
 * assigns each final position on either a ring or a sphere-like shell, chosen from the box's
 * proportions. The working list lives in the public Entities field, and _overallBounds must be
 * built before CalculateFinalPositions and its helpers read it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using CromulentBisgetti.ContainerPacking.Entities;

using UnityEngine;

namespace CromulentBisgetti.ContainerPacking.Algorithms
{
    public class NodeBreakerAlgorithm : IPackingAlgorithm
    {

        /// <summary>
        /// Twenty-six directions: the 6 axes, 12 edge diagonals and 8 corner diagonals of a cube.
        /// AssignDirections walks them in this order, so when items do not fill the table evenly,
        /// the leftovers use the earliest entries.
        /// </summary>
        private static readonly Vector3[] Directions = new Vector3[]
        {
            new(0, 0, 1),
            new(0, 0, -1),
            new(0, 1, 0),
            new(0, -1, 0),
            new(1, 0, 0),
            new(-1, 0, 0),

            new(0, 1, 1),
            new(0, 1, -1),
            new(0, -1, 1),
            new(0, -1, -1),
            new(1, 0, 1),
            new(1, 0, -1),
            new(-1, 0, 1),
            new(-1, 0, -1),
            new(1, 1, 0),
            new(1, -1, 0),
            new(-1, 1, 0),
            new(-1, -1, 0),

            new(1, 1, 1),
            new(1, 1, -1),
            new(1, -1, 1),
            new(1, -1, -1),
            new(-1, 1, 1),
            new(-1, 1, -1),
            new(-1, -1, 1),
            new(-1, -1, -1),
        };

        /// <summary>
        /// Working copies of the input items. CopyItems replaces them on each Run, and the sphere
        /// layout may reorder them. They are what Run reports as packed, so the caller's Item
        /// objects are not written to.
        /// </summary>
        public List<Item> Entities;

        /// <summary>
        /// Union of all item bounds, built in Run. The layout step reads its centre and size.
        /// </summary>
        private Bounds _overallBounds;

        public AlgorithmPackingResult Run(Container container, List<Item> items)
        {

            CopyItems(items);

            AssignDirections();

            // Seeding the box from the first item means at least one item is required; an empty
            // list throws here.
            _overallBounds = Entities[0].Bounds;

            for (int i = 0; i < Entities.Count; i++)
            {
                var entity = Entities[i];
                GetSimpleFinalPositionProcessing(entity);
                // Encapsulate mutates the field in place, growing the box to cover each item's
                // bounds.
                _overallBounds.Encapsulate(entity.Bounds);
            }

            CalculateFinalPositions();

            var result = new AlgorithmPackingResult();
            result.AlgorithmID = (int)AlgorithmType.NodeBreaker;
            result.AlgorithmName = "Node Breaker";


            // Every entity is reported as packed, in the current order of Entities.
            for (int k = 0; k < Entities.Count; k++)
                result.PackedItems.Add(Entities[k]);


            if (result.UnpackedItems.Count == 0)
            {
                result.IsCompletePack = true;
            }
            return result;

        }

        private void CopyItems(List<Item> items)
        {
            Entities = new List<Item>();
            foreach (var item in items)
            {
                // Only ID, Bounds and Quantity are carried over, so later position and direction
                // writes land on the copies.
                Entities.Add(new Item(item.ID, item.Bounds, item.Quantity));
            }
        }

        /// <summary>
        /// Spreads n items evenly over the 26 directions. Each direction takes n / 26 items (at
        /// least one), placed at lengths 1, 2, … along it, and the n % 26 leftovers take the first
        /// directions one step further out. For 60 items: remainder 8 and smallDirections 2, so
        /// items 0–51 get directions 0–25 twice, at lengths 1 and 2, and items 52–59 get directions
        /// 0–7 at length 3. With fewer than 26 items the first loop is skipped and item i gets
        /// direction i at length 2.
        /// </summary>
        private void AssignDirections()
        {
            int totalItems = Entities.Count;
            int smallDirections = 1;
            int remainder = totalItems % Directions.Length;
            if (totalItems / Directions.Length >= 1)
            {
                smallDirections = (totalItems - remainder) / Directions.Length;
            }
            int dirIndex = -1;
            var encounterDict = new Dictionary<int, int>();

            // The loop covers exactly 26 × smallDirections items, so dirIndex stops at 25 and
            // stays inside the table.
            for (int i = 0; i < totalItems - remainder; i++)
            {
                if (i % smallDirections == 0)
                    dirIndex += 1;

                int encountered;
                // Counts how many items this direction has received so far; that count becomes the
                // item's step length.
                if (encounterDict.TryGetValue(dirIndex, out encountered))
                {
                    encounterDict[dirIndex] = ++encountered;
                }
                else
                {
                    encounterDict.Add(dirIndex, 1);
                    encountered = 1;
                }
                var entity = Entities[i];
                entity.localDirection = Directions[dirIndex].normalized * encountered;
            }

            for (int i = 0; i < remainder; i++)
            {
                var entity = Entities[totalItems - remainder + i];
                // remainder is below 26, so Directions[i] is in range.
                entity.localDirection = Directions[i].normalized * (smallDirections + 1);
            }
        }

        /// <summary>
        /// Chooses a layout from the combined box's shape. Tall boxes (height more than twice the
        /// width or depth) and near-cubes get a ring; everything else is sorted and placed on a
        /// shell. The ratios use float division, so a zero width gives Infinity or NaN rather than
        /// an exception.
        /// </summary>
        private void CalculateFinalPositions()
        {
            int c_degree = 45;

            float minRadius = GetRadius();

            Vector3 overall_center = _overallBounds.center;

            if (_overallBounds.size.y / _overallBounds.size.x > 2 || _overallBounds.size.y / _overallBounds.size.z > 2 || IsCubeBounds())
            {
                int new_degree = 0;
                for (int i = 0; i < Entities.Count; i++)
                {
                    var entity = Entities[i];
                    // 45° steps give eight slots per turn, so item 8 lands on item 0's x and z and
                    // differs only by its own centre height.
                    new_degree = (c_degree * i) % 360;
                    entity.wFinalPos = CalculateCylinderEntity(i, minRadius, Entities[i], (i % 2 == 0), new_degree);
                }

            }
            else
            {
                // Smallest items go first, so they take the earliest angles and the starting
                // radius.
                SortByWeight();

                int new_planar_degree = 0;
                int planar_degree = 30;

                int[] vertical_degree = { 0, 90, 30, 60, 120, 150 };
                int v_deg_index = 0;

                for (int i = 0; i < Entities.Count; i++)
                {
                    // The planar angle climbs by 30° per item. Once it reaches 330° it resets to 0
                    // and the next vertical angle is used, so the first ring holds 11 items
                    // (30°–330°) and later rings hold 12 (0°–330°). After vertical angle 150° the
                    // cycle restarts at 0° and the radius grows by 20%.
                    if (new_planar_degree >= 330)
                    {
                        new_planar_degree = 0;
                        if (v_deg_index == vertical_degree.Length - 1)
                        {
                            v_deg_index = 0;
                            minRadius += minRadius * 0.2f;
                        }
                        else
                        {
                            v_deg_index++;
                        }
                    }
                    else
                    {
                        new_planar_degree += planar_degree;
                    }


                    var sphereFinalPos = CalculateSphereEntity(i, minRadius, Entities[i], (i % 2 == 0), new_planar_degree, vertical_degree[v_deg_index]);
                    // A negative distance makes MoveTowards push the point away from the box
                    // centre by the item's x–z footprint diagonal, so items with larger footprints
                    // sit further out.
                    sphereFinalPos = Vector3.MoveTowards(sphereFinalPos, overall_center, -GetXZDist(Entities[i]));
                    Entities[i].wFinalPos = sphereFinalPos;
                }
            }
        }

        private float GetRadius()
        {
            return GetSizeOfLargestModel() * 1.1f;
        }

        private float GetSizeOfLargestModel()
        {
            return (float)Entities.Max(entity => entity.Diagonal);
        }

        private static void GetSimpleFinalPositionProcessing(Item entity)
        {
            entity.wFinalPos += entity.localDirection.normalized * (float)entity.Diagonal;
        }

        /// <summary>
        /// True when all three pairwise side ratios lie within 0.9–1.1. Sizes 10, 10, 10.5 give x/z
        /// 0.95, z/y 1.05 and x/y 1.0, so they count as a cube.
        /// </summary>
        private bool IsCubeBounds()
        {
            var min = _overallBounds.min;
            var max = _overallBounds.max;

            var xSize = Math.Abs(max.x - min.x);
            var ySize = Math.Abs(max.y - min.y);
            var zSize = Math.Abs(max.z - min.z);

            var r_x_z = xSize / zSize;
            var r_z_y = zSize / ySize;
            var r_x_y = xSize / ySize;

            if (0.9f <= r_x_z && r_x_z <= 1.1f && 0.9f <= r_z_y && r_z_y <= 1.1f && 0.9f <= r_x_y && r_x_y <= 1.1f)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Places a point on a horizontal circle of radius minRadius around the world origin at the
        /// given angle. Its height is the item's own centre raised by a tenth of the box height, so
        /// 90° gives about (0, y, minRadius).
        /// </summary>
        private Vector3 CalculateCylinderEntity(int index, float minRadius, Item entity, bool isPush, float newDegree)
        {
            var x = Mathf.Cos((float)(Math.PI * newDegree / 180)) * minRadius;
            var z = Mathf.Sin((float)(Math.PI * newDegree / 180)) * minRadius;

            return new Vector3(x, entity.Bounds.center.y + _overallBounds.size.y / 10, z);
        }

        /// <summary>
        /// Sorts Entities in place, ascending by the squared length of each bounds size. List.Sort
        /// is unstable, so equal sizes keep no guaranteed order.
        /// </summary>
        public void SortByWeight()
        {
            Entities.Sort(delegate (Item entity, Item nodeEntity)
            {
                var entityDiagonalSqr = entity.Bounds.size.sqrMagnitude;
                var nodeEntityDiagonalSqr = nodeEntity.Bounds.size.sqrMagnitude;
                return entityDiagonalSqr.CompareTo(nodeEntityDiagonalSqr);
            });
        }

        /// <summary>
        /// Spherical placement: planar is the angle from the +z axis and vertical is the turn
        /// around it in the x–y plane, on radius 0.3 × minRadius. The point is centred at the
        /// origin in x and z but at the box centre's height. Planar 90° with vertical 0° gives
        /// (0.3r, centre.y, about 0).
        /// </summary>
        private Vector3 CalculateSphereEntity(int index, float minRadius, Item entity, bool isPush, float planar, float vertical)
        {
            float x = Mathf.Sin((float)(Math.PI * planar / 180)) * Mathf.Cos((float)(Math.PI * vertical / 180)) * 0.3f * minRadius;
            float y = Mathf.Sin((float)(Math.PI * planar / 180)) * Mathf.Sin((float)(Math.PI * vertical / 180)) * 0.3f * minRadius;
            float z = Mathf.Cos((float)(Math.PI * planar / 180)) * minRadius * 0.3f;

            return new Vector3(x, y + _overallBounds.center.y, z);
        }
        /// <summary>
        /// Length of the item's footprint diagonal in x–z, ignoring height; a 3 × 4 footprint gives
        /// 5.
        /// </summary>
        private static float GetXZDist(Item entity)
        {
            var nodeBounds = entity.Bounds;
            Vector3 v = new Vector3(nodeBounds.max.x - nodeBounds.min.x, 0, nodeBounds.max.z - nodeBounds.min.z);
            return v.magnitude;
        }
    }
}
