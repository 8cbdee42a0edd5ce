/*
 * Checks the objects that describe a run's scans: scan types, polarity, m/z of interest, MRM
 * transitions and MS level. RunScanInfo answers each query with fixed negative-polarity MRM values
 * and counts its GetPolarity calls, so a test can see when the polarity is read. ScanFile wraps it
 * in a file-level object holding entries for the Scan and MRM types. The tests read everything
 * back through the IBDA interfaces.
 */
using System.Collections.Generic;
using Agilent.MassSpectrometry.DataAnalysis;
using Agilent.MassSpectrometry.DataAnalysis.Quantitative;
using Agilent.MassSpectrometry.DataAnalysis.Quantitative.CoreDataTypes;
using Xunit;

namespace CoreDataTypes.Tests
{
    /// <summary>
    /// The caller's scan details of one small run, counting how often the polarity is asked for.
    /// </summary>
    public class RunScanInfo : IQuantMSScanInfo
    {
        /// <summary>
        /// Only GetPolarity raises this count.
        /// </summary>
        public int PolarityCalls;
        /// <summary>
        /// Both transition getters return this same dictionary, so entries a test adds show up in
        /// either.
        /// </summary>
        public Dictionary<double, List<Transition>> Transitions = new Dictionary<double, List<Transition>>();

        public MSScanType ScanTypes { get { return MSScanType.MRM; } }
        public List<MSScanType> GetScanTypes() { return new List<MSScanType> { MSScanType.MRM }; }
        public IonPolarity Polarity { get { return IonPolarity.Negative; } }
        public IonPolarity GetPolarity(MSScanType scanType) { PolarityCalls++; return IonPolarity.Negative; }
        public List<IonPolarity> GetPolarities(MSScanType scanType) { return new List<IonPolarity> { IonPolarity.Negative }; }
        public List<double> GetSelectedMZs(MSScanType scanType) { return new List<double> { 300.5, 400.2 }; }
        public List<double> GetMZs(MSScanType scanType, IonPolarity polarity, double selectedMZ) { return new List<double>(); }
        public Dictionary<double, List<Transition>> GetMRMTransitions() { return Transitions; }
        public Dictionary<double, List<Transition>> GetTransitions(MSScanType scanType, IonPolarity polarity) { return Transitions; }
        public double AverageScanStep { get { return 0.1; } }
    }

    public class FileInfoTests
    {
        private static QuantMSScanFileInfo ScanFile(MSScanType scanTypes, RunScanInfo info)
        {
            List<QuantMSScanTypeInfo> types = new List<QuantMSScanTypeInfo>
            {
                new QuantMSScanTypeInfo(MSScanType.Scan, info),
                new QuantMSScanTypeInfo(MSScanType.MRM, info),
            };
            return new QuantMSScanFileInfo(scanTypes, IonPolarity.Negative, types);
        }

        [Fact]
        public void FileInfoDescribesTheRunsScans()
        {
            RunScanInfo info = new RunScanInfo();
            info.Transitions.Add(2.5, new List<Transition> { new Transition(400.2, 382.2) });
            // The 2.5 key is added first, yet the test expects the 0.5 key's transitions to come
            // out first.
            info.Transitions.Add(0.5, new List<Transition> { new Transition(300.5, 150.2), new Transition(300.5, 120.1) });
            IBDAFileInformation file = new QuantFileInfo("run7.d", ScanFile(MSScanType.Scan | MSScanType.MRM, info),
                                                         default(SeparationTechnique), true, false);

            Assert.Equal("run7.d", file.DataFileName);
            Assert.True(file.IsMSDataPresent());
            Assert.False(file.IsNonMSDataPresent());
            IBDAMSScanFileInformation scans = file.MSScanFileInformation;
            Assert.Equal(MSScanType.Scan | MSScanType.MRM, scans.ScanTypes);
            Assert.Equal(IonPolarity.Negative, scans.IonPolarity);
            // ScanFile always supplies exactly two type entries.
            Assert.Equal(2, scans.GetMSScanTypeInformation().Length);

            IBDAMSScanTypeInformation mrm = scans.GetMSScanTypeInformation(MSScanType.MRM);
            Assert.Equal(MSScanType.MRM, mrm.MSScanType);
            // These values come from GetSelectedMZs.
            Assert.Equal(new[] { 300.5, 400.2 }, mrm.MzOfInterest);
            Assert.True(mrm.Contains(400.2));
            // SelectedIon has no entry in the list, so the lookup is expected to give null.
            Assert.Null(scans.GetMSScanTypeInformation(MSScanType.SelectedIon));

            List<double> pairs = new List<double>();
            foreach (IRange transition in scans.MRMTransitions)
            {
                // Each transition is read as a range whose start is its first value and whose end
                // is its second.
                pairs.Add(transition.Start);
                pairs.Add(transition.End);
            }
            Assert.Equal(new[] { 300.5, 150.2, 300.5, 120.1, 400.2, 382.2 }, pairs);
        }

        [Fact]
        public void PolarityIsFetchedOnceWhenFirstRead()
        {
            RunScanInfo info = new RunScanInfo();
            IBDAMSScanTypeInformation typeInfo = new QuantMSScanTypeInfo(MSScanType.MRM, info);
            // Building the type info must not read the polarity yet.
            Assert.Equal(0, info.PolarityCalls);
            Assert.Equal(IonPolarity.Negative, typeInfo.IonPolarities);
            Assert.Equal(IonPolarity.Negative, typeInfo.IonPolarities);
            // Two reads make a single call, so the value is fetched on first use and then kept.
            Assert.Equal(1, info.PolarityCalls);
        }

        [Theory]
        [InlineData(MSScanType.Scan | MSScanType.SelectedIon, MSLevel.MS)]
        [InlineData(MSScanType.MRM | MSScanType.ProductIon, MSLevel.MSMS)]
        [InlineData(MSScanType.Scan | MSScanType.MRM, MSLevel.All)]
        public void MSLevelFollowsTheFilesScanTypes(MSScanType scanTypes, MSLevel expected)
        {
            Assert.Equal(expected, ((IBDAMSScanFileInformation)ScanFile(scanTypes, new RunScanInfo())).MSLevel);
        }
    }
}
