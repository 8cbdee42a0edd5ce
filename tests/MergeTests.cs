using System.Collections.Generic;
using Agilent.MassSpectrometry.DataAnalysis;
using Agilent.MassSpectrometry.DataAnalysis.Quantitative.CoreDataTypes;
using Xunit;

namespace CoreDataTypes.Tests
{
    public class MergeTests
    {
        private static readonly List<double> s_rts = MakeRts();

        private static List<double> MakeRts()
        {
            List<double> rts = new List<double>();
            for (int cycle = 1; cycle <= 20; cycle++)
            {
                rts.Add(cycle / 10.0);
            }
            return rts;
        }

        private static ChromDataBuffer Buffer(int first, int last, float abundance)
        {
            ChromDataBuffer buffer = new ChromDataBuffer(1, s_rts, new IntRange(first, last));
            List<float> values = new List<float>();
            for (int cycle = first; cycle <= last; cycle++)
            {
                values.Add(abundance);
            }
            buffer.AddChromDataSegment(values, 0, values.Count - 1, first);
            return buffer;
        }

        [Fact]
        public void ChromDataBufferMergesASparseBufferOnce()
        {
            ChromDataBuffer a = Buffer(1, 3, 1);
            ChromDataBuffer b = Buffer(1, 3, 10);
            b.AddDataSegment(Buffer(8, 10, 5));

            a.AddDataSegment(b);

            Assert.Equal(new double[] { 0.1, 0.2, 0.3, 0.8, 0.9, 1.0 }, a.XArray);
            Assert.Equal(new float[] { 11, 11, 11, 5, 5, 5 }, a.YArray);
        }

        [Fact]
        public void ChromSpecDataMergesASparseSetOnce()
        {
            ChromSpecData s1 = new ChromSpecData(new double[] { 1, 2 }, new float[] { 1, 1 });
            ChromSpecData s2 = new ChromSpecData(new double[] { 2, 3 }, new float[] { 10, 10 });
            s2.AddDataSegment(new ChromSpecData(new double[] { 3, 4 }, new float[] { 5, 5 }));

            s1.AddDataSegment(s2);

            Assert.Equal(new double[] { 1, 2, 3, 4 }, s1.XArray);
            Assert.Equal(new float[] { 1, 11, 15, 5 }, s1.YArray);
        }
    }
}
