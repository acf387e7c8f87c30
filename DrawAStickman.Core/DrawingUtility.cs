/*
 * Static helpers that turn freehand strokes (each a List<Vector2> of sampled points, with a whole
 * drawing held as a list of strokes) into simplified lines, bounding rectangles, body-part
 * positions and shape measures. AddPointIfSlopeChanged builds a stroke point by point, swapping
 * out the previous point when the new one carries on in the same straight direction. FindFirstFoot
 * picks the lowest point of the drawing's larger strokes. FindSecondFoot starts from that point
 * and searches band by band upward within bounds, while FindHands splits bounds into diagonal
 * wedges around two shoulder points. FindComplexEventBounds, SplitNodes and FindWeight turn
 * segments or strokes into rectangles and merge them, and ConvexHullFromNodes, TotalLength and
 * LineDensity combine into a ratio of ink length to hull perimeter. Y follows XNA screen
 * coordinates, so a larger Y is lower on screen, and DiscriminantMergeRectangles edits the list it
 * is given in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using DrawAStickman.Core;

namespace DrawAStickman.Core
{
    /// <summary>
    /// Utility functions that make drawing code cleaner
    /// </summary>
    public static class DrawingUtility
    {
        /// <summary>
        /// Degrees-to-radians factor: 90 * _radian gives π/2, about 1.5708.
        /// </summary>
        const double _radian = Math.PI / 180.0;

        /// <summary>
        /// Smooth line function, helpful for smoothing jittery input devices like the mouse
        /// </summary>
        /// <param name="list"></param>
        /// <param name="point"></param>
        public static void AddPointIfSlopeChanged(List<Vector2> list, Vector2 point)
        {
            // The default tolerance of 0.005 means the two slopes must agree to within 0.005
            // before the middle point can be dropped.
            AddPointIfSlopeChanged(list, point, 0.005f);
        }

        /// <summary>
        /// Keeps a stroke short by replacing its last point whenever a new point lies farther along
        /// the same line from the point before it; the list is edited in place and each call either
        /// leaves it unchanged, appends one point, or swaps the last point for the new one.
        /// </summary>
        public static void AddPointIfSlopeChanged(List<Vector2> list, Vector2 point, float tolerance)
        {
            // The first point has nothing to compare with, so it is always kept.
            if (list.Count == 0)
            {
                list.Add(point);
            }
            else
            {
                Vector2 previousPoint = list[list.Count - 1];

                // A repeat of the last point is ignored, which also keeps a zero-length step out
                // of the slope test.
                if (point != previousPoint)
                {
                    if (list.Count > 1)
                    {
                        // We need at least two previous "line" entries to determine a slope to compare
                        Vector2 twoPointsAgo = list[list.Count - 2];

                        // Both slopes are measured from twoPointsAgo, so they compare the
                        // direction of the stored segment with the direction from its start to the
                        // new point.
                        float run1 = previousPoint.X - twoPointsAgo.X;
                        float run2 = point.X - twoPointsAgo.X;

                        // A zero run (purely vertical movement) is given slope 0, which is also
                        // the slope of a horizontal move. Example: twoPointsAgo (0,0), previous
                        // (1,1) and new (2,2) give slope1 = 1, slope2 = 1 and a difference of 0.
                        float slope1 = run1 == 0 ? 0 : (previousPoint.Y - twoPointsAgo.Y) / run1;
                        float slope2 = run2 == 0 ? 0 : (point.Y - twoPointsAgo.Y) / run2;

                        float difference = Math.Abs((slope1 - slope2)); // We also want the slope to be positive or negative, we don't care, just the difference
                        if (difference < tolerance)
                        {
                            // Continuing the example, (2,2) lies outside the box of (1,1) and
                            // (0,0), so (1,1) is removed and the list becomes (0,0),(2,2); a new
                            // point (0.5,0.5) falls inside that box, so (1,1) would stay and
                            // (0.5,0.5) would be appended after it.
                            if (!IsPointBetween(point, previousPoint, twoPointsAgo)) // Don't remove the point if it's needed to make the line
                            {
                                list.RemoveAt(list.Count - 1); // Remove the previous point
                            }
                        }

                        // Whether or not the previous point was removed, the new point always
                        // becomes the last entry.
                        list.Add(point);
                    }
                    else
                    {
                        // With only one stored point there is no earlier slope yet, so the second
                        // point is simply appended.
                        list.Add(point);
                    }
                }
            }
        }

        /// <summary>
        /// Tests whether target lies inside the axis-aligned box spanned by point1 and point2,
        /// edges included; it checks containment in the box, not distance from the line. Example:
        /// target (1,8) with points (0,0) and (2,10) returns true, although the segment passes
        /// through (1,5).
        /// </summary>
        public static bool IsPointBetween(Vector2 target, Vector2 point1, Vector2 point2)
        {
            // Each of the four checks rejects a target that is beyond both points on one side of
            // one axis; a target equal to either point passes all four.
            if (target.X > point1.X && target.X > point2.X)
            {
                return false;
            }
            if (target.X < point1.X && target.X < point2.X)
            {
                return false;
            }
            if (target.Y > point1.Y && target.Y > point2.Y)
            {
                return false;
            }
            if (target.Y < point1.Y && target.Y < point2.Y)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Finds the first foot on a connected nodes (lines)
        /// </summary>
        /// <param name="nodes"></param>
        /// <returns></returns>
        public static Vector2 FindFirstFoot(List<List<Vector2>> nodes)
        {
            // Throws if nodes is empty or its first stroke is empty, since the seed is that
            // stroke's first point; the seed is returned unchanged when no stroke qualifies.
            Vector2 retVal = nodes.First().First();
            Vector2 farthest;
            Vector2 min;
            Vector2 max;
            Vector2 curPoint;
            List<Vector2> curNodeList;

            for (int i = 0; i < nodes.Count; i++)
            {
                curNodeList = nodes[i];
                if (curNodeList.Count > 0)
                {
                    // min and max both start at the stroke's first point and grow into its
                    // bounding box.
                    min = curNodeList.First();
                    max = curNodeList.First();
                    // Seeding farthest from retVal carries the lowest point (largest Y) across
                    // strokes, so a qualifying stroke with nothing below the current result leaves
                    // it unchanged.
                    farthest = retVal;

                    for (int j = 0; j < curNodeList.Count; j++)
                    {
                        curPoint = curNodeList[j];

                        if (curPoint.X < min.X)
                        {
                            min.X = curPoint.X;
                        }
                        if (curPoint.Y < min.Y)
                        {
                            min.Y = curPoint.Y;
                        }
                        if (curPoint.X > max.X)
                        {
                            max.X = curPoint.X;
                        }
                        if (curPoint.Y > max.Y)
                        {
                            max.Y = curPoint.Y;
                        }
                        // Strict > keeps the earlier point when Y values tie.
                        if (curPoint.Y > farthest.Y)
                        {
                            farthest = curPoint;
                        }
                    }
                    // Strokes no more than 8 units across in both X and Y are skipped, so small
                    // marks cannot set the foot. Example: a stroke spanning 5 wide and 20 tall
                    // qualifies; one spanning 6 by 8 does not.
                    if (max.X - min.X > 8 || max.Y - min.Y > 8)
                    {
                        retVal = farthest;
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Given a point on the side of the rectangle representing the first foot, finds the second foot
        /// </summary>
        /// <returns></returns>
        public static Vector2 FindSecondFoot(Vector2 firstFoot, List<List<Vector2>> nodes, RectangleF bounds)
        {
            // The span [leftBound, rightBound] starts as the single X of the first foot and widens
            // as connected points are found.
            float leftBound = firstFoot.X;
            float rightBound = firstFoot.X;
            float topBound;
            float returnHeight;

            float boundsSpot;
            float maxDistFromPointAcrossSpot;

            topBound = bounds.Y;

            // Bands are a tenth of the bounds height (a height of 200 gives bands 20 tall), and
            // width/8 is the largest horizontal gap a point may sit from the span and still be
            // absorbed (a width of 80 allows 10).
            returnHeight = (bounds.Height / (float)10); // Changes this value depending on accuracy issues...
            maxDistFromPointAcrossSpot = (bounds.Width / (float)8); // Changes this value depending on accuracy issues...

            boundsSpot = firstFoot.Y;

            // Each pass examines one band and then moves boundsSpot up by returnHeight, so the
            // loop reaches bounds.Y only when bounds.Height is positive.
            while (boundsSpot > topBound)
            {
                List<Vector2> inViewNodes = new List<Vector2>();
                Vector2 minVector;
                // pB is the band's top edge; a point is in view when its Y lies between pB and
                // boundsSpot inclusive, so a point on a shared edge belongs to two neighbouring
                // bands.
                float pB = boundsSpot - returnHeight;

                foreach (List<Vector2> node in nodes)
                {
                    foreach (Vector2 singleNode in node)
                    {
                        if (singleNode.Y >= pB && singleNode.Y <= boundsSpot)
                        {
                            inViewNodes.Add(singleNode);
                        }
                    }
                }

                List<Vector2> matters = new List<Vector2>();
                List<Vector2> matteroflater = new List<Vector2>();

                bool done = true;

                // Passes over the band repeat while the previous pass absorbed something, so a
                // chain of points, each within reach of the last, keeps extending the span; the
                // loop also stops once matters is as long as the band list.
                while (done && matters.Count < inViewNodes.Count)
                {
                    done = false;
                    foreach (Vector2 singleNode in inViewNodes)
                    {
                        if (!matters.Contains(singleNode))
                        {
                            // A point up to maxDistFromPointAcrossSpot beyond either end moves
                            // that end to it, and a point already inside the span is just
                            // recorded. Example: span [50,50] with reach 10 absorbs X = 58 and
                            // widens to [50,58], after which X = 66 is also in reach.
                            if (singleNode.X > rightBound && singleNode.X <= rightBound + maxDistFromPointAcrossSpot)
                            {
                                rightBound = singleNode.X;
                                matters.Add(singleNode);
                                done = true;
                            }
                            else if (singleNode.X < leftBound && singleNode.X >= leftBound - maxDistFromPointAcrossSpot)
                            {
                                leftBound = singleNode.X;
                                matters.Add(singleNode);
                                done = true;
                            }
                            else if (singleNode.X >= leftBound && singleNode.X <= rightBound)
                            {
                                matters.Add(singleNode);
                                done = true;
                            }
                            else
                            {
                                // Points too far from the span in this band are kept in
                                // matteroflater, the set the second foot is chosen from.
                                if (!matteroflater.Contains(singleNode))
                                {
                                    matteroflater.Add(singleNode);
                                }
                            }

                            if (done)
                            {
                                matteroflater.Remove(singleNode);
                            }
                        }
                    }
                }

                // Any band point left unreachable from the first foot's span ends the search, and
                // the lowest of them (largest Y) is returned as the second foot.
                if (matteroflater.Count > 0)
                {
                    minVector = matteroflater.First();
                    foreach (Vector2 v in matteroflater)
                    {
                        if (v.Y > minVector.Y)
                        {
                            minVector = v;
                        }
                    }
                    return minVector;
                }

                boundsSpot -= returnHeight;
            }

            // Reached only when no band produced a leftover point; the foot is then placed on the
            // side the span grew farther, with ties going left.
            float rightDist = Math.Abs(rightBound - firstFoot.X);
            float leftDist = Math.Abs(leftBound - firstFoot.X);
            Vector2 retVal = firstFoot;
            if (rightDist > leftDist)
            {
                // If the span reached farther than one gap width, the foot goes at that end;
                // otherwise it is pushed one gap width out. Example: width 80 gives a gap of 10,
                // and firstFoot.X 50 with rightBound 55 and leftBound 50 gives rightDist 5, so the
                // result X is 60.
                if (rightDist > maxDistFromPointAcrossSpot)
                {
                    retVal.X = rightBound;
                }
                else
                {
                    retVal.X += maxDistFromPointAcrossSpot;
                }
            }
            else
            {
                if (leftDist > maxDistFromPointAcrossSpot)
                {
                    retVal.X = leftBound;
                }
                else
                {
                    retVal.X -= maxDistFromPointAcrossSpot;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Places the hands by splitting bounds with two diagonals into an X and taking, in the
        /// left and right wedges, the point nearest each shoulder; both refs are overwritten.
        /// Example with bounds (0,0,100,100): topOfLegs is 34 and topOfPantsHeight 75, one diagonal
        /// runs from (0,34) to (100,75) and the other from (0,75) to (100,34), they cross at
        /// (50,54.5), and the shoulders sit at (0,55) and (100,55).
        /// </summary>
        public static void FindHands(ref Vector2 LeftHand, ref Vector2 RightHand, List<List<Vector2>> nodes, RectangleF bounds)
        {
            LeftHand = Vector2.Zero;
            RightHand = Vector2.Zero;

            float top = bounds.Top;
            float left = bounds.Left;
            float topOfLegs;
            float right = bounds.Right;
            float width = bounds.Width;
            float height = bounds.Height;

            float centeredW = (left + (width * 0.5f));
            float centeredH = (top + (height * 0.5f));

            // The starting best distance is width times height, a value a wedge point's shoulder
            // distance must beat to be chosen.
            float rightDistance = width * height;
            float leftDistance = width * height;

            float shoulderHeight = 0.55f;

            // With centerChanceForHands at 0, minDistanceForHands and maxDistanceForHands both
            // equal centeredW, so the center filter below skips only points whose X is exactly the
            // center.
            float centerChanceForHands = 0;
            float middleDistanceChanceForHands = width * centerChanceForHands;
            float minDistanceForHands = centeredW - middleDistanceChanceForHands;
            float maxDistanceForHands = centeredW + middleDistanceChanceForHands;

            topOfLegs = top + (height * 0.34f);

            float rightDist;
            float leftDist;

            float topOfPantsHeight = top + (height * 0.75f);

            // Slope and shift, in y = slope * x + shift form, of the diagonal from (left,
            // topOfLegs) to (right, topOfPantsHeight).
            float topOfPantsSlopeRight = ((topOfPantsHeight - topOfLegs) / (right - left));
            // The mirror diagonal runs from (left, topOfPantsHeight) to (right, topOfLegs), which
            // is why its shift is computed from topOfPantsHeight.
            float topOfPantsSlopeLeft = ((topOfPantsHeight - topOfLegs) / (left - right));

            float topOfPantsLeftShiftRight = (topOfLegs - (topOfPantsSlopeRight * left));
            float topOfPantsLeftShiftLeft = (topOfPantsHeight - (topOfPantsSlopeLeft * left));

            Vector2 rightShoulder = new Vector2(right, top + (height * shoulderHeight));
            Vector2 leftShoulder = new Vector2(left, top + (height * shoulderHeight));

            // The fallback extremes start at the center of bounds, so a point replaces one only by
            // lying farther left or right than it.
            Vector2 leftmostHand = new Vector2(centeredW, centeredH);
            Vector2 rightmostHand = new Vector2(centeredW, centeredH);

            foreach (List<Vector2> node in nodes)
            {
                foreach (Vector2 singleNode in node)
                {
                    if (singleNode.X < leftmostHand.X)
                    {
                        // Only points strictly between 25% and 80% of the height down from the top
                        // count for the fallback; with top 0 and height 100, Y must be strictly
                        // between 25 and 80.
                        if (singleNode.Y > (top + (height * 0.25)) && singleNode.Y < (top + (height * 0.8)))
                        {
                            leftmostHand = singleNode;
                        }
                    }

                    if (singleNode.X > rightmostHand.X)
                    {
                        if (singleNode.Y > (top + (height * 0.25)) && singleNode.Y < (top + (height * 0.8)))
                        {
                            rightmostHand = singleNode;
                        }
                    }

                    // Don't even look at nodes that are too close to the center
                    if (singleNode.X < minDistanceForHands || singleNode.X > maxDistanceForHands)
                    {
                        // Below the first diagonal and above the second is the left wedge of the
                        // X. Example: (10,50) gives 38.1 < 50 < 70.9, so it is measured against
                        // the left shoulder.
                        if (singleNode.X * topOfPantsSlopeRight + topOfPantsLeftShiftRight < singleNode.Y && singleNode.X * topOfPantsSlopeLeft + topOfPantsLeftShiftLeft > singleNode.Y)
                        {
                            leftDist = Vector2.Distance(singleNode, leftShoulder);
                            if (leftDist < leftDistance)
                            {
                                LeftHand = singleNode;
                                leftDistance = leftDist;
                            }
                        }
                        // The opposite inequalities select the right wedge; a point lying on
                        // either diagonal passes neither test.
                        if (singleNode.X * topOfPantsSlopeRight + topOfPantsLeftShiftRight > singleNode.Y && singleNode.X * topOfPantsSlopeLeft + topOfPantsLeftShiftLeft < singleNode.Y)
                        {
                            rightDist = Vector2.Distance(singleNode, rightShoulder);
                            if (rightDist < rightDistance)
                            {
                                RightHand = singleNode;
                                rightDistance = rightDist;
                            }
                        }
                    }
                }
            }

            // Vector2.Zero marks that no wedge point was found, and the leftmost or rightmost
            // mid-height point, or the bounds center if there was none, is used instead.
            if (LeftHand == Vector2.Zero)
            {
                LeftHand = leftmostHand;
            }
            if (RightHand == Vector2.Zero)
            {
                RightHand = rightmostHand;
            }
        }

        /// <summary>
        /// Finds the union of bounds that makes up the complex event
        /// </summary>
        /// <param name="nodes"></param>
        /// <returns></returns>
        public static List<Rectangle> FindComplexEventBounds(List<List<Vector2>> nodes)
        {
            // Each segment of each stroke becomes its own rectangle from RectangleFromPoints with
            // 4 as the extra argument; strokes of one point produce none.
            List<Rectangle> retVal = new List<Rectangle>();
            Vector2 p1;
            Vector2 p2;

            foreach (List<Vector2> line in nodes)
            {
                if (line.Count > 1)
                {
                    for (int i = 1; i < line.Count; i++)
                    {
                        p1 = line[i - 1];
                        p2 = line[i];

                        retVal.Add(RectangleUtility.RectangleFromPoints(p1, p2, 4));
                    }
                }
            }

            // Merged in place; the same list then loses its small entries.
            retVal = DiscriminantMergeRectangles(retVal);

            // Now, remove any rectangle that is too small to be of note
            for (int i = 0; i < retVal.Count; i++)
            {
                Rectangle r = retVal[i];
                // A rectangle with area under 32 * Screen.Scale is dropped; decrementing i after
                // RemoveAt makes the next step read the entry that shifted into that slot.
                if (r.Width * r.Height < 32f * Screen.Scale)
                {
                    retVal.RemoveAt(i);
                    i--;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Repeatedly unions pairs of rectangles that touch end to end as thin strips or overlap
        /// heavily, and drops exact duplicates, until one full pass makes no merge; it edits and
        /// returns the same list it was given.
        /// </summary>
        public static List<Rectangle> DiscriminantMergeRectangles(List<Rectangle> rectangles)
        {
            List<Rectangle> retVal = rectangles;
            bool done = true;
            bool intersectsAppropriately = false;

            while (done)
            {
                done = false;

                for (int i = 0; i < retVal.Count; i++)
                {
                    // Pick two for now (the second being some distance away...)
                    Rectangle first = retVal[i];

                    int j = 0;
                    // i is rechecked because removals can shrink the list below it.
                    while (j < retVal.Count && i < retVal.Count)
                    {
                        intersectsAppropriately = false;

                        if (i == j)
                        {
                            j++;
                            continue; // Don't test against self
                        }

                        // && binds tighter than ||, so the test below reads as (strips at most 4
                        // wide, one ending where the other starts, X within 8) or (strips at most
                        // 4 tall, touching side to side, Y within 8). Example: (0,0,4,10) and
                        // (0,10,4,10) meet at Y = 10 and merge into (0,0,4,20).
                        Rectangle second = retVal[j];

                        // An exact duplicate is removed without advancing j, so the entry that
                        // shifts into slot j is tested next; i is pulled back when the removed
                        // entry came before it, so it still points at first.
                        if (first == second)
                        {
                            retVal.RemoveAt(j);
                            if (j < i)
                            {
                                i--;
                            }
                            continue;
                        }

                        // Here's where we want to test rectangles that may join together perfectly, like side by side ones...
                        if ((first.Top == second.Bottom || first.Bottom == second.Top) && (first.Width <= 4 && second.Width <= 4 && Math.Abs(first.X - second.X) <= 8)
                            || (first.Right == second.Left || first.Left == second.Right) && (first.Height <= 4 && second.Height <= 4 && Math.Abs(first.Y - second.Y) <= 8))
                        {
                            // Only SOME will merge together perfectly like this (this can be a line as well)
                            intersectsAppropriately = true;
                        }
                        else if (first.Intersects(second))
                        {
                            // See if the overlap is large enough
                            // For now, test to see if they overlap by more than 50% of either area
                            Rectangle inter = Rectangle.Intersect(first, second);
                            int areaOverlapping = inter.Width * inter.Height;
                            int firstArea = (first.Width * first.Height);
                            int secondArea = (second.Width * second.Height);

                            // The overlap must be strictly more than half of either area. Example:
                            // (0,0,10,10) and (5,0,10,10) overlap by 50, which is not more than
                            // 50, so they stay apart; (4,0,10,10) overlaps by 60 and they merge
                            // into (0,0,14,10).
                            if (areaOverlapping > firstArea * 0.5 || areaOverlapping > secondArea * 0.5)
                            {
                                intersectsAppropriately = true;
                            }
                        }

                        if (intersectsAppropriately)
                        {
                            // We might want to use Math.Min and Math.Max here instead to better fit the "inter" shapes,
                            // but we don't want the overlap to be so drastic that there is a hole in the middle (which
                            // there would be if the swap lines are very intersected)
                            first = Rectangle.Union(first, second);

                            // The union replaces first both in the list and in the local, so later
                            // comparisons in this pass use the grown rectangle; done forces
                            // another full pass because the union may now reach rectangles already
                            // passed over.
                            retVal[i] = first;
                            retVal.RemoveAt(j);
                            if (j < i)
                            {
                                i--;
                            }
                            done = true;
                        }
                        else
                        {
                            j++;
                        }
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Splits larger node sets into smaller (per-stroke) lists
        /// </summary>
        /// <param name="nodes"></param>
        /// <returns></returns>
        public static List<List<List<Vector2>>> SplitNodes(List<List<Vector2>> nodes)
        {
            // Defaults to tolerance 0 and to grouping by merged bounds rather than one group per
            // stroke.
            return SplitNodes(nodes, 0, false);
        }

        public static List<List<List<Vector2>>> SplitNodes(List<List<Vector2>> nodes, int tolerance)
        {
            return SplitNodes(nodes, tolerance, false);
        }

        /// <summary>
        /// Groups strokes, so each result entry is a list of strokes. With perLine every stroke is
        /// its own group; otherwise strokes are grouped by which merged rectangles their own bounds
        /// intersect.
        /// </summary>
        public static List<List<List<Vector2>>> SplitNodes(List<List<Vector2>> nodes, int tolerance, bool perLine)
        {
            List<Rectangle> rectangles = new List<Rectangle>();
            List<Rectangle> lines = new List<Rectangle>();
            List<List<Vector2>> lineNodes = new List<List<Vector2>>();
            List<List<List<Vector2>>> separated = new List<List<List<Vector2>>>();

            foreach (List<Vector2> line in nodes)
            {
                // Strokes whose RectangleFromLine is Rectangle.Empty are left out of every result;
                // lines and lineNodes stay index-aligned.
                Rectangle rec = RectangleUtility.RectangleFromLine(line);
                if (rec != Rectangle.Empty)
                {
                    lines.Add(rec);
                    lineNodes.Add(line);
                    rectangles.Add(rec);
                }
            }

            if (perLine)
            {
                for (int i = 0; i < lines.Count; i++)
                {
                    separated.Add(new List<List<Vector2>>());
                    separated[i].Add(lineNodes[i]);
                }
                return separated;
            }

            // Only rectangles is replaced by the merged set; lines keeps the per-stroke bounds
            // used for the assignment below.
            rectangles = RectangleUtility.MergeRectangles(rectangles, tolerance);

            for (int i = 0; i < rectangles.Count; i++)
            {
                separated.Add(new List<List<Vector2>>());
            }

            Rectangle parentBounds;
            for (int j = 0; j < rectangles.Count; j++)
            {
                parentBounds = rectangles[j];

                for (int i = 0; i < lines.Count; i++)
                {
                    // A stroke is added to every group whose merged rectangle it intersects, so it
                    // can appear in more than one group when merged rectangles overlap.
                    if (parentBounds.Intersects(lines[i]))
                    {
                        separated[j].Add(lineNodes[i]);
                    }
                }
            }

            return separated;
        }

        /// <summary>
        /// Reports which half of bounds holds more ink area: Horizontal splits at the vertical
        /// midpoint and returns Top or Bottom, while any other orientation splits at the horizontal
        /// midpoint and returns Left or Right; ties return Bottom or Right.
        /// </summary>
        public static BoundsEdge FindWeight(List<List<Vector2>> nodes, Rectangle bounds, Orientation orientation)
        {
            List<Rectangle> firstRectangles = new List<Rectangle>();
            List<Rectangle> secondRectangles = new List<Rectangle>();

            BoundsEdge retVal;

            Vector2 p1;
            Vector2 p2;

            int half;

            Rectangle r;
            List<Rectangle> rectList;

            if (orientation == Orientation.Horizontal)
            {
                // Integer division: bounds at Y 0 with height 101 split at 50.
                half = bounds.Y + bounds.Height / 2;
                foreach (List<Vector2> line in nodes)
                {
                    if (line.Count > 1)
                    {
                        for (int i = 1; i < line.Count; i++)
                        {
                            p1 = line[i - 1];
                            p2 = line[i];

                            r = RectangleUtility.RectangleFromPoints(p1, p2);

                            // A segment box wholly on one side of half goes to that side; a box
                            // whose Bottom equals half still counts as wholly in the top.
                            if (r.Bottom <= half)
                            {
                                // Top half
                                firstRectangles.Add(r);
                            }
                            else if (r.Top >= half)
                            {
                                // Bottom half
                                secondRectangles.Add(r);
                            }
                            else
                            {
                                // Straddling the entire thing, let's split this into two good portions
                                rectList = RectangleUtility.SplitRectangleY(r, half);
                                // Element 0 of the split counts for the first half and element 1
                                // for the second; a shorter result adds less.
                                if (rectList.Count > 0)
                                {
                                    firstRectangles.Add(rectList[0]);
                                }
                                if (rectList.Count > 1)
                                {
                                    secondRectangles.Add(rectList[1]);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // The same scheme applied along X.
                half = bounds.X + bounds.Width / 2;
                foreach (List<Vector2> line in nodes)
                {
                    if (line.Count > 1)
                    {
                        for (int i = 1; i < line.Count; i++)
                        {
                            p1 = line[i - 1];
                            p2 = line[i];

                            r = RectangleUtility.RectangleFromPoints(p1, p2);

                            if (r.Right <= half)
                            {
                                // Left half
                                firstRectangles.Add(r);
                            }
                            else if (r.Left >= half)
                            {
                                // Right half
                                secondRectangles.Add(r);
                            }
                            else
                            {
                                // Straddling the entire thing, let's split this into two good portions
                                rectList = RectangleUtility.SplitRectangleX(r, half);
                                if (rectList.Count > 0)
                                {
                                    firstRectangles.Add(rectList[0]);
                                }
                                if (rectList.Count > 1)
                                {
                                    secondRectangles.Add(rectList[1]);
                                }
                            }
                        }
                    }
                }
            }
            // Each side's boxes are merged with tolerance 1 before their areas are summed.
            firstRectangles = RectangleUtility.MergeRectangles(firstRectangles, 1);
            secondRectangles = RectangleUtility.MergeRectangles(secondRectangles, 1);

            Logger.Log("First Rectangle Count = " + firstRectangles.Count);
            Logger.Log("Second Rectangle Count = " + secondRectangles.Count);

            // Weight is the summed width * height of the merged boxes.
            float weightFirst = 0;
            foreach (Rectangle rec in firstRectangles)
            {
                weightFirst += (rec.Width * rec.Height);
            }

            float weightSecond = 0;
            foreach (Rectangle rec in secondRectangles)
            {
                weightSecond += (rec.Width * rec.Height);
            }

            if (orientation == Orientation.Horizontal)
            {
                if (weightFirst > weightSecond)
                {
                    retVal = BoundsEdge.Top;
                }
                else
                {
                    retVal = BoundsEdge.Bottom;
                }
            }
            else
            {
                if (weightFirst > weightSecond)
                {
                    retVal = BoundsEdge.Left;
                }
                else
                {
                    retVal = BoundsEdge.Right;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Returns the polygon (list of values) representing the convex hull of given nodes
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public static List<Vector2> ConvexHullFromNodes(List<List<Vector2>> nodes)
        {
            // Gathers each distinct point across all strokes; the Contains check makes this
            // quadratic in the number of points.
            List<Vector2> retVal = new List<Vector2>();
            foreach (List<Vector2> line in nodes)
            {
                foreach (Vector2 test in line)
                {
                    if (!retVal.Contains(test))
                    {
                        retVal.Add(test);
                    }
                }
            }

            retVal = ConvexHull(retVal);
            return retVal;
        }

        /// <summary>
        /// Returns the smallest convex hull of the points
        /// </summary>
        /// <param name="hullNodes"></param>
        /// <returns></returns>
        public static List<Vector2> ConvexHull(List<Vector2> hullNodes)
        {
            // The second OrderBy is stable, so points end up sorted by X with Y breaking ties;
            // Distinct then drops repeats.
            IEnumerable<Vector2> ie = hullNodes.OrderBy<Vector2, float>(v => { return v.Y; }).OrderBy<Vector2, float>(v => { return v.X; }).Distinct<Vector2>();
            hullNodes = ie.ToList<Vector2>();

            // With three or fewer distinct points the sorted list is returned as it is, without
            // the closing repeat that larger sets get.
            if (hullNodes.Count < 4)
            {
                return hullNodes;
            }

            // first and last are the ends of that sort (lowest X and highest X), and the line
            // between them splits the remaining points into two chains.
            Vector2 first = hullNodes.First();
            hullNodes.RemoveAt(0);
            Vector2 last = hullNodes.Last();
            hullNodes.RemoveAt(hullNodes.Count - 1);

            List<Vector2> left = new List<Vector2>();
            List<Vector2> right = new List<Vector2>();

            float cross;
            foreach (Vector2 test in hullNodes)
            {
                // The sign of this cross product tells which side of the first-to-last line a
                // point lies on: negative goes to left, while zero (collinear) and positive go to
                // right. Example: with first (0,0) and last (2,0), (1,-1) gives -2 and goes left,
                // (1,1) gives 2 and (1,0) gives 0, and both go right.
                cross = (first.X - test.X) * (last.Y - test.Y) - (last.X - test.X) * (first.Y - test.Y);
                if (cross < 0)
                {
                    left.Add(test);
                }
                else
                {
                    right.Add(test);
                }
            }

            hullNodes.Clear();

            List<Vector2> b = new List<Vector2>();
            // Each chain runs from first through its own side's points in X order and ends at
            // last.
            left.Add(last);
            b.Add(first);
            while (left.Count != 0)
            {
                b.Add(left.First());
                left.RemoveAt(0);

                while (b.Count >= 3)
                {
                    int offset = b.Count - 1;
                    Vector2 a = b[offset];
                    Vector2 o = b[offset - 1];
                    Vector2 c = b[offset - 2];

                    // a is the newest point, o the one before it and c the one before that; o is
                    // dropped while it turns the wrong way or lies in line, and the dropping
                    // repeats back along the chain.
                    cross = (c.X - o.X) * (a.Y - o.Y) - (a.X - o.X) * (c.Y - o.Y);
                    if (cross >= 0)
                    {
                        b.RemoveAt(offset - 1);
                    }
                    else
                    {
                        break;
                    }
                }
            }

            List<Vector2> r = new List<Vector2>();
            right.Add(last);
            r.Add(first);
            while (right.Count != 0)
            {
                r.Add(right.First());
                right.RemoveAt(0);

                while (r.Count >= 3)
                {
                    int offset = r.Count - 1;
                    Vector2 a = r[offset];
                    Vector2 o = r[offset - 1];
                    Vector2 c = r[offset - 2];

                    // The opposite sign test for the other side. Example: the chain
                    // (0,0),(1,0),(1,1) gives -1, so (1,0) is removed as an interior point.
                    cross = (c.X - o.X) * (a.Y - o.Y) - (a.X - o.X) * (c.Y - o.Y);
                    if (cross <= 0)
                    {
                        r.RemoveAt(offset - 1);
                    }
                    else
                    {
                        break;
                    }
                }
            }

            // The result is the right chain from first to last, followed by the left chain walked
            // back without its last point, so first appears at both ends; the example points give
            // (0,0),(1,1),(2,0),(1,-1),(0,0).
            hullNodes.AddRange(r);

            b.RemoveAt(b.Count - 1);
            for (int i = b.Count - 1; i >= 0; i--)
            {
                hullNodes.Add(b[i]);
            }

            return hullNodes;
        }

        /// <summary>
        /// Returns total length of the lines made up of the nodes
        /// </summary>
        /// <param name="nodes"></param>
        /// <returns></returns>
        public static float TotalLength(List<List<Vector2>> nodes)
        {
            // Sums segment lengths within each stroke only; nothing is added between one stroke's
            // end and the next stroke's start, and strokes with fewer than two points add nothing.
            float total = 0;
            Vector2 p1, p2;

            foreach (List<Vector2> node in nodes)
            {
                for (int i = 0; i < node.Count - 1; i++)
                {
                    p1 = node[i];
                    p2 = node[i + 1];

                    total += Vector2.Distance(p1, p2);
                }
            }

            return total;
        }

        /// <summary>
        /// Returns the line density of the node set as a float (from 0...float.MaxValue)
        /// </summary>
        /// <param name="nodes"></param>
        /// <returns></returns>
        public static float LineDensity(List<List<Vector2>> nodes)
        {
            // Builds the hull from the same strokes; the overload that takes a hull avoids
            // computing it again.
            List<Vector2> hull = ConvexHullFromNodes(nodes);
            return LineDensity(nodes, hull);
        }

        public static float LineDensity(List<List<Vector2>> nodes, List<Vector2> convexHull)
        {
            float density = 0;

            float perimeter = GeometryUtility.PerimeterOfConvexHull(convexHull);
            float totalLength = TotalLength(nodes);

            // Float division, so a zero perimeter gives infinity, or NaN when the total length is
            // also zero. Example: 300 units of line inside a hull of perimeter 100 gives 3.
            density = totalLength / perimeter;

            return density;
        }
    }
}
