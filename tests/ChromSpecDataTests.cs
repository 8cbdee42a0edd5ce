/*
 * Checks that x/y point data sorts ascending by x, and that merging adds the y values of points
 * with equal x and keeps x ascending, including merges of empty data and of data already combined
 * from several segments.
 */
using System.Collections.Generic;
using Agilent.MassSpectrometry.DataAnalysis.Quantitative.CoreDataTypes;
using Xunit;

namespace CoreDataTypes.Tests
{
    public class ChromSpecDataTests
    {
        [Fact]
        public void PointsWithEqualXSumAndComeOutAscending()
        {
            ChromSpecData data = new ChromSpecData(new List<double> { 3, 1, 2 }, new List<float> { 30, 10, 20 });
            data.Sort();
            Assert.Equal(new double[] { 1, 2, 3 }, data.XArray);
            Assert.Equal(new float[] { 10, 20, 30 }, data.YArray);

            // Of these points only x = 2 already exists, so its y becomes 20 + 2 = 22, and 0.5 and
            // 5 are inserted in order.
            data.AddDataSegment(new ChromSpecData(new Dictionary<double, float> { { 5, 50 }, { 2, 2 }, { 0.5, 5 } }));
            data.AddDataSegment(new ChromSpecData());

            Assert.Equal(new double[] { 0.5, 1, 2, 3, 5 }, data.XArray);
            Assert.Equal(new float[] { 5, 10, 22, 30, 50 }, data.YArray);
            Assert.Equal(5, data.Count);
        }

        [Fact]
        public void SparseDataMergesOnceEitherWay()
        {
            // From a sparse set into a plain one.
            ChromSpecData s1 = new ChromSpecData(new double[] { 1, 2 }, new float[] { 1, 1 });
            ChromSpecData s2 = new ChromSpecData(new double[] { 2, 3 }, new float[] { 10, 10 });
            s2.AddDataSegment(new ChromSpecData(new double[] { 3, 4 }, new float[] { 5, 5 }));
            s1.AddDataSegment(s2);
            Assert.Equal(new double[] { 1, 2, 3, 4 }, s1.XArray);
            // s2 already holds 2:10, 3:15 and 4:5, so s1's x = 2 becomes 1 + 10 = 11.
            Assert.Equal(new float[] { 1, 11, 15, 5 }, s1.YArray);

            // Into the now sparse set.
            s1.AddDataSegment(new ChromSpecData(new double[] { 4, 6 }, new float[] { 100, 100 }));
            // x = 4 sums 5 + 100 = 105, and x = 6 is appended.
            Assert.Equal(new double[] { 1, 2, 3, 4, 6 }, s1.XArray);
            Assert.Equal(new float[] { 1, 11, 15, 105, 100 }, s1.YArray);
        }
    }
}
