/*
 * Checks that a chromatogram buffer puts abundance segments at their cycle numbers, reports the
 * retention times of its cycle window, and sums the data when two buffers are merged. Rts and
 * Buffer build one shared 20-cycle retention-time table and a buffer filled with a single constant
 * abundance, so every expected point can be worked out by hand. The merge theory runs each overlap
 * shape twice, once with each buffer holding the earlier retention times. It compares the result
 * with values derived from the cycle ranges alone. The last test merges a buffer that already
 * holds two separate runs of cycles, in both directions.
 */
using System.Collections.Generic;
using Agilent.MassSpectrometry.DataAnalysis;
using Agilent.MassSpectrometry.DataAnalysis.Quantitative.CoreDataTypes;
using Xunit;

namespace CoreDataTypes.Tests
{
    public class ChromDataBufferTests
    {
        // RT of cycle c is c / 10; the "early" run has every RT 0.01 earlier.
        private static List<double> Rts(double shift)
        {
            List<double> rts = new List<double>();
            for (int cycle = 1; cycle <= 20; cycle++)
            {
                // Cycle 3 with shift 0.01 gives 0.3 - 0.01 = 0.29, the value the sparse-merge test
                // expects.
                rts.Add(cycle / 10.0 - shift);
            }
            return rts;
        }

        private static ChromDataBuffer Buffer(int first, int last, float abundance, double shift = 0)
        {
            // The first argument is the cycle of entry 0 in the retention-time list, so with 1
            // cycle c reads entry c - 1, whose value is c / 10.
            ChromDataBuffer buffer = new ChromDataBuffer(1, Rts(shift), new IntRange(first, last));
            List<float> values = new List<float>();
            for (int cycle = first; cycle <= last; cycle++)
            {
                values.Add(abundance);
            }
            // The last argument is the cycle of list index 0, so values[0] lands on cycle first.
            buffer.AddChromDataSegment(values, 0, values.Count - 1, first);
            return buffer;
        }

        [Fact]
        public void SegmentsLandAtTheirCyclesAndSum()
        {
            // With entry 0 at cycle 100, the window 102..106 reads entries 2..6, giving 0.3
            // through 0.7.
            ChromDataBuffer buffer = new ChromDataBuffer(100, Rts(0), new IntRange(102, 106));
            Assert.Equal(new double[] { 0.3, 0.4, 0.5, 0.6, 0.7 }, buffer.XArray);
            Assert.False(buffer.HasData);
            Assert.Equal(0, buffer.Count);

            // abundances[1..2] belong to cycles 103 and 104.
            buffer.AddChromDataSegment(new List<float> { 9, 1, 2, 9 }, 1, 2, 102);
            // This overload takes one cycle per element, so indices 1..2 put 10 on cycle 104 and
            // 20 on cycle 106.
            buffer.AddChromDataSegment(new List<float> { 9, 10, 20 }, new List<int> { 0, 104, 106 }, 1, 2);

            Assert.True(buffer.HasData);
            Assert.Equal(5, buffer.Count);
            Assert.Equal(106, buffer.LastCycleNumber);
            // Cycle 102 has no data, 103 gets 1, 104 gets 2 + 10 = 12, 105 stays 0 and 106 gets
            // 20.
            Assert.Equal(new float[] { 0, 1, 12, 0, 20 }, buffer.YArray);
        }

        public static IEnumerable<object[]> Overlaps()
        {
            // Each row holds aFirst, aLast, bFirst, bLast.
            int[][] cases =
            {
                new[] { 3, 6, 3, 6 },                           // exact
                new[] { 3, 8, 3, 6 }, new[] { 3, 6, 3, 8 },     // start-aligned
                new[] { 3, 8, 5, 8 }, new[] { 5, 8, 3, 8 },     // end-aligned
                new[] { 3, 8, 5, 6 }, new[] { 3, 6, 5, 9 },     // right-shifted
                new[] { 5, 9, 3, 6 }, new[] { 5, 6, 3, 8 },     // left-shifted
                new[] { 3, 5, 9, 11 }, new[] { 9, 11, 3, 5 },   // far away
            };
            foreach (int[] c in cases)
            {
                yield return new object[] { c[0], c[1], c[2], c[3], true };
                yield return new object[] { c[0], c[1], c[2], c[3], false };
            }
        }

        [Theory]
        [MemberData(nameof(Overlaps))]
        public void MergeGivesEachCycleOnceSummedWithTheEarlierRt(int aFirst, int aLast, int bFirst, int bLast, bool bEarlier)
        {
            // Whichever buffer is meant to be earlier has every retention time 0.01 lower.
            double aShift = bEarlier ? 0 : 0.01;
            double bShift = bEarlier ? 0.01 : 0;
            ChromDataBuffer a = Buffer(aFirst, aLast, 1, aShift);
            ChromDataBuffer b = Buffer(bFirst, bLast, 10, bShift);

            a.AddDataSegment(b);

            List<double> x = new List<double>();
            List<float> y = new List<float>();
            for (int cycle = 1; cycle <= 20; cycle++)
            {
                bool inA = cycle >= aFirst && cycle <= aLast;
                bool inB = cycle >= bFirst && cycle <= bLast;
                if (inA || inB)
                {
                    double rtA = cycle / 10.0 - aShift;
                    double rtB = cycle / 10.0 - bShift;
                    // A cycle held by both buffers expects the lower retention time, e.g. 0.29
                    // rather than 0.3 for cycle 3.
                    x.Add(inA && inB ? System.Math.Min(rtA, rtB) : (inA ? rtA : rtB));
                    y.Add((inA ? 1 : 0) + (inB ? 10 : 0));
                }
            }
            Assert.Equal(x.ToArray(), a.XArray);
            Assert.Equal(y.ToArray(), a.YArray);
            Assert.Equal(y.Count, a.Count);
            // The ranges count as far away only when at least one uncovered cycle lies between
            // them, e.g. 3..5 and 9..11 (5 < 8), and then the test expects -1; otherwise it
            // expects the larger last cycle.
            bool farAway = aLast < bFirst - 1 || bLast < aFirst - 1;
            Assert.Equal(farAway ? -1 : System.Math.Max(aLast, bLast), a.LastCycleNumber);
        }

        [Fact]
        public void SparseBufferMergesOnceEitherWay()
        {
            // From a sparse buffer into a plain one.
            ChromDataBuffer a = Buffer(1, 3, 1);
            ChromDataBuffer b = Buffer(1, 3, 10);
            // b now covers cycles 1..3 and 8..10 with a gap between them.
            b.AddDataSegment(Buffer(8, 10, 5));
            a.AddDataSegment(b);
            Assert.Equal(new double[] { 0.1, 0.2, 0.3, 0.8, 0.9, 1.0 }, a.XArray);
            // Cycles 1..3 sum 1 + 10 = 11, while cycles 8..10 come only from b's second run.
            Assert.Equal(new float[] { 11, 11, 11, 5, 5, 5 }, a.YArray);

            // Into the now sparse buffer, with earlier RTs.
            a.AddDataSegment(Buffer(3, 4, 100, 0.01));
            // Cycle 3 takes the earlier 0.29 and sums 11 + 100 = 111; cycle 4 is new at 0.39 with
            // 100.
            Assert.Equal(new double[] { 0.1, 0.2, 0.29, 0.39, 0.8, 0.9, 1.0 }, a.XArray);
            Assert.Equal(new float[] { 11, 11, 111, 100, 5, 5, 5 }, a.YArray);
        }
    }
}
