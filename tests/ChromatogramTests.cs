/*
 * Checks how the chromatogram wrapper answers its reading interfaces: point access, array copies,
 * limits, nearest-index lookup, unit conversion, titles and plot preferences. Trace wraps plain
 * x/y arrays with an empty time-segment collection, the fixed data path, and a default or given
 * extraction filter, so each test can build a small trace in one call. The title tests build the
 * expected string from the same PlotTitles object and the same arguments. They then compare it
 * with the title the chromatogram stores.
 */
using System;
using System.Collections.Generic;
using Agilent.MassSpectrometry.DataAnalysis;
using Agilent.MassSpectrometry.DataAnalysis.Quantitative.CoreDataTypes;
using Xunit;

namespace CoreDataTypes.Tests
{
    public class ChromatogramTests
    {
        private const string Path = "/data/run7.d";

        private static QuantMSChromatogram Trace(double[] x, float[] y, QuantPSetExtractChrom filter = null)
        {
            return new QuantMSChromatogram(new ChromSpecData(x, y), new RangeCollection(), Path,
                                           filter ?? new QuantPSetExtractChrom());
        }

        [Fact]
        public void TraceReadsBackItsPointsLimitsAndPreferences()
        {
            RangeCollection segments = new RangeCollection();
            segments.Add(new MinMaxRange(0.1, 0.3));
            ChromDataBuffer buffer = new ChromDataBuffer(1, new List<double> { 0.1, 0.2, 0.3 }, new IntRange(1, 3));
            buffer.AddChromDataSegment(new List<float> { 4, 9, 1 }, 0, 2, 1);
            QuantMSChromatogram chrom = new QuantMSChromatogram(buffer, segments, Path, new QuantPSetExtractChrom());

            Assert.Equal(3, chrom.Count);
            // Passing true returns a copy, so writing 42 into it leaves the stored x values as
            // they were.
            double[] copy = chrom.GetXArray(true);
            copy[0] = 42;
            Assert.Equal(new double[] { 0.1, 0.2, 0.3 }, chrom.GetXArray(false));
            Assert.Equal(new float[] { 4, 9, 1 }, chrom.GetYArray(true));
            double x, y;
            ((IXYStore)chrom).GetPoint(1, out x, out y);
            Assert.Equal(new[] { 0.2, 9 }, new[] { x, y });
            Assert.Equal(0.3, ((IXYStore)chrom).GetX(2));
            Assert.Equal(1, ((IXYStore)chrom).GetY(2));

            IXYData data = chrom;
            Assert.Equal(3, data.Limits.Count);
            // Limits give the minimum and maximum of the x and y values taken separately.
            Assert.Equal(new[] { 0.1, 0.3, 1, 9 }, new[] { data.Limits.XMin, data.Limits.XMax, data.Limits.YMin, data.Limits.YMax });
            // 0.26 is 0.04 from 0.3 but 0.06 from 0.2, so the nearest point is index 2.
            Assert.Equal(2, ((IFXStore)chrom).IndexAtX(0.26, ClosestType.NONE));
            Assert.Equal(DataUnit.SIGNAL_TIME, data.DataUnits.XUnit);
            Assert.Equal(Path, ((IFXData)chrom).Description.DataSource.SourcePath);
            Assert.Same(segments, ((IMSChromatogram)chrom).TimeSegments);

            QuantPlotPreferences prefs = new QuantPlotPreferences();
            data.InitializePlotPreferences(prefs);
            // The MS chromatogram asks for profile drawing and an abundance label.
            Assert.Equal(DrawingMode.Profile, prefs.DrawingMode);
            Assert.Equal("VsmAbundanceArbitrary", prefs.YAxisLabel);

            IXYData plain = new QuantChromatogram(buffer, Path, new QuantPSetExtractChrom());
            // The same preferences object is reused, so this call must overwrite both fields the
            // MS chromatogram set.
            plain.InitializePlotPreferences(prefs);
            Assert.Equal(DrawingMode.LINE_MODE, prefs.DrawingMode);
            Assert.Equal("COUNTS", prefs.YAxisLabel);
        }

        [Theory]
        [InlineData(new double[] { 1, 2, 4 }, 0.5, 0)]
        [InlineData(new double[] { 1, 2, 4 }, 9, 2)]
        [InlineData(new double[] { 1, 2, 4 }, 2.9, 1)]
        [InlineData(new double[] { 1, 2, 4 }, 3.1, 2)]
        [InlineData(new double[] { 1, 2, 4 }, 2, 1)]
        [InlineData(new double[] { 5 }, 1, 0)]
        [InlineData(new double[0], 1, -1)]
        public void IndexAtXFindsTheNearestPoint(double[] xs, double x, int expected)
        {
            IFXStore store = Trace(xs, new float[xs.Length]);
            Assert.Equal(expected, store.IndexAtX(x, ClosestType.NONE));
        }

        [Fact]
        public void IndexAtXRejectsOtherClosestTypes()
        {
            IFXStore store = Trace(new double[] { 1, 2 }, new float[2]);
            // Only ClosestType.NONE is handled, so LEFT is expected to throw.
            Assert.Throws<NotImplementedException>(() => store.IndexAtX(1.5, ClosestType.LEFT));
        }

        [Fact]
        public void LimitsSpanMixedValuesAndNeedEqualLengths()
        {
            IXYLimits limits = ((IXYData)Trace(new double[] { 3.0, 1.5, 7.2 }, new float[] { -2, 5, 0 })).Limits;
            Assert.Equal(new[] { 1.5, 7.2, -2, 5 }, new[] { limits.XMin, limits.XMax, limits.YMin, limits.YMax });
            // Unequal x and y lengths are expected to be rejected when the trace is built.
            Assert.Throws<ArgumentException>(() => Trace(new double[] { 1, 2 }, new float[] { 1 }));
        }

        [Theory]
        [InlineData(ChromType.MASS_CHROM, false)]
        [InlineData(ChromType.MRM_CHROM, true)]
        [InlineData(ChromType.UV_CHROM, false)]
        [InlineData(ChromType.TIC_CHROM, true)]
        [InlineData(ChromType.SIGNAL_CHROM, false)]
        [InlineData(ChromType.EXTRACTED_CHROM, true)]
        public void EachTypeGetsItsOwnTitle(ChromType type, bool smoothing)
        {
            QuantPSetExtractChrom filter = new QuantPSetExtractChrom();
            IPSetExtractChrom f = filter;
            f.ChromatogramType = type;
            f.IonPolarityFilter = IonPolarity.Negative;
            // The m/z range is given high value first; the default-branch expected title is built
            // from this same filter.
            f.MzOfInterestFilter.Add(new MinMaxRange(300.5, 150.2));
            QuantChromatogram chrom = Trace(new double[] { 1, 2 }, new float[] { 3, 4 }, filter);
            PlotTitles titles = new PlotTitles();
            DoubleRange signal = new DoubleRange(250, 260);
            DoubleRange reference = new DoubleRange(360, 370);

            string expected;
            // TIC, signal and extracted types each have their own PlotTitles method, and every
            // other type expects the filter-based chromatogram title.
            switch (type)
            {
                case ChromType.TIC_CHROM:
                    expected = titles.GetTICTitle(MSScanType.Scan, IonPolarity.Positive, Path, 2);
                    break;
                case ChromType.SIGNAL_CHROM:
                    expected = titles.GetSignalTitle("DAD1", "A", "Sig=254", Path);
                    break;
                case ChromType.EXTRACTED_CHROM:
                    expected = titles.GetEWCTitle("DAD1", "A", signal, reference, Path);
                    break;
                default:
                    expected = titles.GetChromTitle(filter, Path, 2);
                    break;
            }
            // Signal and extracted types take the device-based InitTitle overload, and the rest
            // take the scan-type overload.
            if (type == ChromType.SIGNAL_CHROM || type == ChromType.EXTRACTED_CHROM)
            {
                chrom.InitTitle(titles, "DAD1", "A", "Sig=254", signal, reference, Path, smoothing);
            }
            else
            {
                chrom.InitTitle(titles, MSScanType.Scan, IonPolarity.Positive, Path, smoothing);
            }
            // With smoothing, the title carries two spaces and "Smooth" after the plain title.
            Assert.Equal(smoothing ? expected + "  Smooth" : expected, ((IXYData)chrom).Title);
        }

        [Theory]
        [InlineData(DataUnit.SIGNAL_MINUTES, DataUnit.SIGNAL_TIME, 120, 2)]
        [InlineData(DataUnit.SIGNAL_TIME, DataUnit.SIGNAL_MINUTES, 2, 120)]
        [InlineData(DataUnit.COUNTS, DataUnit.COUNTS, 5, 5)]
        public void ConvertHandlesTimeUnits(DataUnit from, DataUnit to, double value, double expected)
        {
            IUnitsConverter converter = Trace(new double[] { 1 }, new float[] { 1 });
            Assert.Equal(expected, converter.Convert(from, to, value));
            Assert.Equal(QuantDataUnits.QuantChromUnits, ((IXYData)converter).DataUnits);
        }

        [Theory]
        [InlineData(DataUnit.SIGNAL_MINUTES, DataUnit.COUNTS)]
        [InlineData(DataUnit.SIGNAL_TIME, DataUnit.COUNTS)]
        [InlineData(DataUnit.COUNTS, DataUnit.SIGNAL_TIME)]
        public void ConvertRejectsOtherPairs(DataUnit from, DataUnit to)
        {
            IUnitsConverter converter = Trace(new double[] { 1 }, new float[] { 1 });
            Assert.Throws<NotImplementedException>(() => converter.Convert(from, to, 5.0));
        }
    }
}
