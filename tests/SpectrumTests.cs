/*
 * Checks the spectrum wrappers: the title built from the extraction filter, the profile flag, the
 * plot preferences for each spectrum kind, and the description built from the filter. It also
 * checks how the constructor handles a lone zero m/z-of-interest range. The Filter helper builds a
 * product-ion, negative-polarity filter with one scan range and whatever m/z ranges it is given.
 * The title and description are read back through the spectrum interfaces.
 */
using Agilent.MassSpectrometry.DataAnalysis;
using Agilent.MassSpectrometry.DataAnalysis.Quantitative.CoreDataTypes;
using Xunit;

namespace CoreDataTypes.Tests
{
    public class SpectrumTests
    {
        private const string Path = "/data/run7.d";

        private static ChromSpecData Data()
        {
            return new ChromSpecData(new double[] { 120.1, 150.2 }, new float[] { 400, 900 });
        }

        private static QuantPSetExtractSpectrum Filter(params IRange[] mzOfInterest)
        {
            QuantPSetExtractSpectrum filter = new QuantPSetExtractSpectrum();
            IPSetExtractSpectrum f = filter;
            f.MSScanTypeFilter = MSScanType.ProductIon;
            f.IonPolarityFilter = IonPolarity.Negative;
            f.ScanRange = new RangeCollection();
            f.ScanRange.Add(new MinMaxRange(0.5, 0.6));
            f.MzOfInterestFilter = new RangeCollection();
            foreach (IRange range in mzOfInterest)
            {
                f.MzOfInterestFilter.Add(range);
            }
            return filter;
        }

        [Fact]
        public void MassSpectrumCarriesItsFilterInTheDescription()
        {
            QuantPSetExtractSpectrum filter = Filter(new MinMaxRange(300.5, 300.5));
            ((IPSetExtractSpectrum)filter).CollisionEnergy = new MinMaxRange(10, 30);
            // The final true marks the spectrum as profile, which brings profile drawing; with
            // false, drawing is x-axis relative.
            QuantMassSpectrum spectrum = new QuantMassSpectrum(Data(), filter, Path, true);
            PlotTitles titles = new PlotTitles();
            spectrum.InitTitle(titles, Path, 0.25);

            Assert.Equal(titles.GetSpectrumTitle(filter, Path, 0.25), ((IXYData)spectrum).Title);
            Assert.True(((IMassSpectrum)spectrum).IsProfile);
            QuantPlotPreferences prefs = new QuantPlotPreferences();
            ((IXYData)spectrum).InitializePlotPreferences(prefs);
            Assert.Equal(DrawingMode.Profile, prefs.DrawingMode);
            Assert.Equal(new[] { "Mass-to-Charge", "m/z", "VsmAbundanceArbitrary" },
                         new[] { prefs.XAxisLabel, prefs.XAxisUnitLabel, prefs.YAxisLabel });

            MassSpecDescription desc = (MassSpecDescription)((ISpectrum)spectrum).Description;
            // The description holds the filter's own scan-range collection rather than a copy.
            Assert.Same(((IPSetExtractSpectrum)filter).ScanRange, desc.AcqTimeRanges);
            Assert.Equal(MSScanType.ProductIon, desc.MSDetails.MSScanType);
            Assert.Equal(IonPolarity.Negative, desc.MSDetails.IonPolarity);
            Assert.Equal(300.5, desc.MSDetails.MZOfInterest[0].Start);
            // Collision energy 10..30 is expected as its midpoint, (10 + 30) / 2 = 20.
            Assert.Equal(20, desc.MSDetails.CollisionEnergy);
            Assert.Equal(Path, desc.DataSource.SourcePath);
            // The default drawing mode stays x-axis relative even for a profile spectrum.
            Assert.Equal(DrawingMode.XAxisRelative, ((IXYData)spectrum).DefaultDrawingMode);
        }

        [Fact]
        public void PreferencesFollowTheSpectrumKind()
        {
            QuantPlotPreferences prefs = new QuantPlotPreferences();
            ((IXYData)new QuantMassSpectrum(Data(), Filter(), Path, false)).InitializePlotPreferences(prefs);
            Assert.Equal(DrawingMode.XAxisRelative, prefs.DrawingMode);

            ((IXYData)new QuantSpectrum(Data(), Filter(), Path)).InitializePlotPreferences(prefs);
            Assert.Equal(DrawingMode.LINE_MODE, prefs.DrawingMode);
            Assert.Equal(new[] { "Wavelength", "nm", "mAU" }, new[] { prefs.XAxisLabel, prefs.XAxisUnitLabel, prefs.YAxisLabel });
        }

        [Theory]
        [InlineData(new double[] { 0, 0 }, 0)]
        [InlineData(new double[] { 0, 0, 100, 200 }, 2)]
        [InlineData(new double[] { 0, 5 }, 1)]
        public void OnlyALoneZeroMzOfInterestIsCleared(double[] bounds, int expectedCount)
        {
            // Each pair of bounds becomes one range.
            IRange[] ranges = new IRange[bounds.Length / 2];
            for (int i = 0; i < ranges.Length; i++)
            {
                ranges[i] = new MinMaxRange(bounds[2 * i], bounds[2 * i + 1]);
            }
            QuantPSetExtractSpectrum filter = Filter(ranges);
            // Building the spectrum is expected to change the passed filter itself.
            new QuantSpectrum(Data(), filter, Path);
            // Only a single 0..0 range is removed (count 0). A 0..0 range next to another range
            // stays (count 2), and so does 0..5 (count 1).
            Assert.Equal(expectedCount, ((IPSetExtractSpectrum)filter).MzOfInterestFilter.Count);
        }

        [Fact]
        public void NoCollisionEnergyLeavesNoMidpoint()
        {
            MassSpecDescription desc = (MassSpecDescription)((ISpectrum)new QuantSpectrum(Data(), Filter(), Path)).Description;
            // With no collision energy set, the description is expected to report 0.
            Assert.Equal(0, desc.MSDetails.CollisionEnergy);
        }
    }
}
