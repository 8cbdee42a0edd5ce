/*
 * Tests how Transition derives its scan type, water-loss flag and key from m/z inputs, and which
 * constructor inputs it rejects.
 */
using System;
using Agilent.MassSpectrometry.DataAnalysis;
using Agilent.MassSpectrometry.DataAnalysis.Quantitative;
using Xunit;

namespace CoreDataTypes.Tests
{
    public class TransitionTests
    {
        [Fact]
        public void ValidPairsBuildWithTheirKey()
        {
            // The drop of 18 from 100 to 82 counts as water loss, and the minus sign in the key
            // marks negative polarity.
            Transition mrm = new Transition(IonPolarity.Negative, 100.0, 82.0);
            Assert.Equal(MSScanType.MultipleReaction, mrm.ScanType);
            Assert.True(mrm.IsLossOfWater);
            Assert.Equal("MultipleReaction-100->82", mrm.Key);

            // A single m/z gives a positive selected-ion transition whose product m/z equals it.
            Transition sim = new Transition(250.5);
            Assert.Equal(MSScanType.SelectedIon, sim.ScanType);
            Assert.Equal(250.5, sim.ProductMz);
            Assert.False(sim.IsLossOfWater);
            Assert.Equal(Transition.GetKey(MSScanType.SelectedIon, IonPolarity.Positive, 250.5, 250.5), sim.Key);
            // Only the prefix is checked, so how the number is formatted after 250 is left open.
            Assert.StartsWith("SelectedIon+250", sim.Key);
        }

        /// <summary>
        /// Each row breaks one rule: mixed polarity, a full-scan type, a zero product m/z, or
        /// unequal m/z values for selected-ion.
        /// </summary>
        [Theory]
        [InlineData(MSScanType.MultipleReaction, IonPolarity.Mixed, 100.0, 82.0)]
        [InlineData(MSScanType.Scan, IonPolarity.Positive, 100.0, 82.0)]
        [InlineData(MSScanType.MultipleReaction, IonPolarity.Positive, 100.0, 0.0)]
        [InlineData(MSScanType.SelectedIon, IonPolarity.Positive, 100.0, 100.5)]
        public void BadInputsAreRejected(MSScanType scanType, IonPolarity polarity, double selectedMz, double mz)
        {
            Assert.Throws<ApplicationException>(() => new Transition(scanType, polarity, selectedMz, mz));
        }
    }
}
