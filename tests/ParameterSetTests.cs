/*
 * Checks clone and equality for the extraction and signal-to-noise parameter sets. A clone must
 * equal its source, share no range object with it, and become unequal once any single field
 * changes. Both the typed Clone and the IParameter Clone are exercised. The change lists reach the
 * theories as actions applied only to the clone. Forwarder wraps a real object behind a
 * DispatchProxy, so Equals can be tested against another implementation of the interface that
 * holds the same values.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Agilent.MassSpectrometry.DataAnalysis;
using Agilent.MassSpectrometry.DataAnalysis.Quantitative.CoreDataTypes;
using Xunit;

namespace CoreDataTypes.Tests
{
    public class ParameterSetTests
    {
        [Fact]
        public void ChromClonesEqualTheirSourceAndShareNoRange()
        {
            QuantPSetExtractChrom source = new QuantPSetExtractChrom();
            IPSetExtractChrom s = source;
            // The defaults are a TIC type, charge states 1 to 3 and a signal wavelength of 230 to
            // 270.
            Assert.Equal(ChromType.TIC_CHROM, s.ChromatogramType);
            Assert.Equal(new[] { 1.0, 3.0, 230, 270 },
                         new[] { s.ChargeStateLimits.Start, s.ChargeStateLimits.End, s.SignalWavelength.Start, s.SignalWavelength.End });
            s.MzOfInterestFilter.Add(new MinMaxRange(100, 101));
            // Smoothing lives on the concrete class, so this checks that clones carry it too.
            source.Smoothing = true;

            IPSetExtractChrom clone = s.Clone();
            Assert.True(s.Equals(clone));
            Assert.True(((QuantPSetExtractChrom)clone).Smoothing);
            Assert.True(((QuantPSetExtractChrom)((IParameter)source).Clone()).Smoothing);
            Assert.True(s.Equals((IPSetExtractChrom)((IParameter)source).Clone()));
            // The ranges are copied rather than shared, so clearing the clone's m/z list leaves
            // the source's single entry in place.
            Assert.NotSame(s.ChargeStateLimits, clone.ChargeStateLimits);
            Assert.NotSame(s.MzOfInterestFilter[0], clone.MzOfInterestFilter[0]);
            clone.MzOfInterestFilter.Clear();
            Assert.Equal(1, s.MzOfInterestFilter.Count);
        }

        public static IEnumerable<object[]> ChromChanges()
        {
            // Each action changes one field. NeedTitle and Smoothing are reached through the
            // concrete class and the rest through the interface.
            yield return new object[] { (Action<QuantPSetExtractChrom>)(p => ((IPSetExtractChrom)p).SingleMzWidth = 0.25) };
            yield return new object[] { (Action<QuantPSetExtractChrom>)(p => ((IPSetExtractChrom)p).ChromatogramType = ChromType.MRM_CHROM) };
            yield return new object[] { (Action<QuantPSetExtractChrom>)(p => ((IPSetExtractChrom)p).ScanRange = new MinMaxRange(1, 2)) };
            yield return new object[] { (Action<QuantPSetExtractChrom>)(p => ((IPSetExtractChrom)p).IncludeMassRanges.Add(new MinMaxRange(1, 2))) };
            yield return new object[] { (Action<QuantPSetExtractChrom>)(p => ((IPSetExtractChrom)p).SignalName = "B") };
            yield return new object[] { (Action<QuantPSetExtractChrom>)(p => p.NeedTitle = false) };
            yield return new object[] { (Action<QuantPSetExtractChrom>)(p => p.Smoothing = true) };
        }

        [Theory]
        [MemberData(nameof(ChromChanges))]
        public void AChangedChromFieldMakesThemDiffer(Action<QuantPSetExtractChrom> change)
        {
            QuantPSetExtractChrom source = new QuantPSetExtractChrom();
            QuantPSetExtractChrom clone = (QuantPSetExtractChrom)((IPSetExtractChrom)source).Clone();
            change(clone);
            Assert.False(((IPSetExtractChrom)source).Equals(clone));
        }

        private static QuantPSetExtractSpectrum Spectrum()
        {
            // Sets every field the spectrum change list alters, plus the ranges checked for
            // separate copies.
            QuantPSetExtractSpectrum p = new QuantPSetExtractSpectrum();
            IPSetExtractSpectrum s = p;
            s.CollisionEnergy = new MinMaxRange(10, 30);
            s.FragmentorVoltage = new MinMaxRange(100, 100);
            s.MassRange = new MinMaxRange(50, 500);
            s.MzOfInterestFilter = new RangeCollection();
            s.MzOfInterestFilter.Add(new MinMaxRange(300.5, 300.5));
            s.ScanRange = new RangeCollection();
            s.ScanRange.Add(new MinMaxRange(0.5, 0.6));
            p.ReferenceWavelength = new CenterWidthRange(360, 100);
            p.SignalWavelength = new CenterWidthRange(254, 4);
            p.DeviceName = "DAD1";
            s.AverageSpectrum = true;
            return p;
        }

        public static IEnumerable<object[]> SpectrumChanges()
        {
            yield return new object[] { (Action<QuantPSetExtractSpectrum>)(p => ((IPSetExtractSpectrum)p).IonPolarityFilter = IonPolarity.Negative) };
            yield return new object[] { (Action<QuantPSetExtractSpectrum>)(p => ((IPSetExtractSpectrum)p).MassRange = new MinMaxRange(50, 600)) };
            yield return new object[] { (Action<QuantPSetExtractSpectrum>)(p => ((IPSetExtractSpectrum)p).ScanRange.Add(new MinMaxRange(1, 2))) };
            yield return new object[] { (Action<QuantPSetExtractSpectrum>)(p => p.SignalWavelength = new CenterWidthRange(254, 8)) };
            yield return new object[] { (Action<QuantPSetExtractSpectrum>)(p => p.DeviceName = "DAD2") };
            yield return new object[] { (Action<QuantPSetExtractSpectrum>)(p => ((IPSetExtractSpectrum)p).AverageSpectrum = false) };
        }

        [Theory]
        [MemberData(nameof(SpectrumChanges))]
        public void SpectrumClonesEqualTheirSourceUntilAFieldChanges(Action<QuantPSetExtractSpectrum> change)
        {
            IPSetExtractSpectrum source = Spectrum();
            QuantPSetExtractSpectrum clone = (QuantPSetExtractSpectrum)source.Clone();
            // An unchanged clone must compare equal before the change is applied.
            Assert.True(source.Equals(clone));
            Assert.True(((IPSetExtractSpectrum)clone).AverageSpectrum);
            Assert.True(((IPSetExtractSpectrum)((IParameter)source).Clone()).AverageSpectrum);
            // Collision energy and scan ranges must be new objects in the clone.
            Assert.NotSame(source.CollisionEnergy, ((IPSetExtractSpectrum)clone).CollisionEnergy);
            Assert.NotSame(source.ScanRange[0], ((IPSetExtractSpectrum)clone).ScanRange[0]);

            // Only the clone changes, so any difference comes from this one field.
            change(clone);
            Assert.False(source.Equals(clone));
        }

        /// <summary>
        /// Another implementation of an interface, forwarding each call to a real object.
        /// </summary>
        public class Forwarder<T> : DispatchProxy
        {
            /// <summary>
            /// The object each proxied call is forwarded to.
            /// </summary>
            private object m_target;

            public static T Around(T target)
            {
                // DispatchProxy.Create takes no arguments, so the target is set on the new proxy
                // after it is created.
                T proxy = DispatchProxy.Create<T, Forwarder<T>>();
                ((Forwarder<T>)(object)proxy).m_target = target;
                return proxy;
            }

            protected override object Invoke(MethodInfo method, object[] args)
            {
                // Calls the same method by reflection on the target and returns its result.
                return method.Invoke(m_target, args);
            }
        }

        [Fact]
        public void EqualsAnswersForUnsetRangesAndOtherImplementations()
        {
            IPSetExtractSpectrum blank = new QuantPSetExtractSpectrum();
            // A blank set with unset ranges must still equal its own clone.
            Assert.True(blank.Equals(blank.Clone()));
            Assert.False(((IPSetExtractSpectrum)Spectrum()).Equals(blank));
            // The proxy reports the same values as blank, yet the test expects it to be unequal,
            // so equality depends on the concrete type as well as the values.
            Assert.False(blank.Equals(Forwarder<IPSetExtractSpectrum>.Around(blank)));

            IPSetExtractChrom chrom = new QuantPSetExtractChrom();
            Assert.False(chrom.Equals(Forwarder<IPSetExtractChrom>.Around(chrom)));

            IPSetSignalToNoise noise = new QuantPSetSignalToNoise();
            // The default signal-to-noise set must also equal its clone.
            Assert.True(noise.Equals(noise.Clone()));
        }

        [Fact]
        public void SignalToNoiseClonesEqualTheirSourceUntilAFieldChanges()
        {
            QuantPSetSignalToNoise source = new QuantPSetSignalToNoise();
            IPSetSignalToNoise s = source;
            s.NoiseMultiplier = 3;
            s.NoiseRegions = new RangeCollection();
            s.NoiseRegions.Add(new MinMaxRange(0.1, 0.4));

            IPSetSignalToNoise clone = s.Clone();
            Assert.True(s.Equals(clone));
            Assert.True(s.Equals((IPSetSignalToNoise)((IParameter)source).Clone()));
            // The noise regions are copied rather than shared.
            Assert.NotSame(s.NoiseRegions[0], clone.NoiseRegions[0]);

            clone.NoiseRegions.Add(new MinMaxRange(1, 2));
            Assert.Equal(1, s.NoiseRegions.Count);
            // Adding to the clone's region list leaves the source with 1 region and makes the two
            // unequal.
            Assert.False(s.Equals(clone));
            IPSetSignalToNoise other = s.Clone();
            other.NoiseMultiplier = 5;
            // The multiplier alone is enough to make them differ.
            Assert.False(s.Equals(other));
        }
    }
}
