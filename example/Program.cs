/*
 * Builds a small MRM chromatogram and a product-ion spectrum from hand-made data, prints their
 * titles, points, limits and plot settings, then reads the scan details of a data file through a
 * caller-supplied scan-info object. RunScanInfo answers every scan query with fixed MRM,
 * positive-polarity values. Main fills two chromatogram buffers over one shared list of retention
 * times and merges the second into the first before the chromatogram is built on the merged
 * buffer. The chromatogram and the spectrum each take their title from the same PlotTitles
 * instance through InitTitle, which runs before their Title is printed.
 */
using System;
using System.Collections.Generic;
using Agilent.MassSpectrometry.DataAnalysis;
using Agilent.MassSpectrometry.DataAnalysis.Quantitative;
using Agilent.MassSpectrometry.DataAnalysis.Quantitative.CoreDataTypes;

namespace Example
{
    /// <summary>
    /// The caller's part: scan details of one small MRM run, as a data-file reader would hand
    /// them in.
    /// </summary>
    public class RunScanInfo : IQuantMSScanInfo
    {
        /// <summary>
        /// Maps the time at which each group of transitions starts to that group's
        /// precursor/product pairs. Both transition getters hand out this same instance, so a
        /// caller that edits the returned dictionary changes what later calls see.
        /// </summary>
        private Dictionary<double, List<Transition>> m_transitions = new Dictionary<double, List<Transition>>();

        public RunScanInfo()
        {
            // Keyed by the time each group of transitions starts, given out of order.
            m_transitions.Add(2.5, new List<Transition> { new Transition(400.2, 382.2) });
            // The key 2.5 is added before 0.5, so nothing here keeps the keys sorted. Both pairs
            // share precursor 300.5, with products 150.2 and 120.1. Dictionary.Add throws on a
            // repeated key, so each start time can appear only once.
            m_transitions.Add(0.5, new List<Transition> { new Transition(300.5, 150.2), new Transition(300.5, 120.1) });
        }

        /// <summary>
        /// These members return fixed MRM and positive-polarity values and ignore any scan type
        /// passed to them.
        /// </summary>
        public MSScanType ScanTypes { get { return MSScanType.MRM; } }
        public List<MSScanType> GetScanTypes() { return new List<MSScanType> { MSScanType.MRM }; }
        public IonPolarity Polarity { get { return IonPolarity.Positive; } }
        public IonPolarity GetPolarity(MSScanType scanType) { return IonPolarity.Positive; }
        public List<IonPolarity> GetPolarities(MSScanType scanType) { return new List<IonPolarity> { IonPolarity.Positive }; }
        /// <summary>
        /// Lists the precursor m/z of each transition group, 300.5 and 400.2.
        /// </summary>
        public List<double> GetSelectedMZs(MSScanType scanType) { return new List<double> { 300.5, 400.2 }; }
        /// <summary>
        /// Gives an empty list for any arguments.
        /// </summary>
        public List<double> GetMZs(MSScanType scanType, IonPolarity polarity, double selectedMZ) { return new List<double>(); }
        public Dictionary<double, List<Transition>> GetMRMTransitions() { return m_transitions; }
        /// <summary>
        /// Ignores its arguments and returns the same dictionary as GetMRMTransitions.
        /// </summary>
        public Dictionary<double, List<Transition>> GetTransitions(MSScanType scanType, IonPolarity polarity) { return m_transitions; }
        /// <summary>
        /// Matches the 0.1-minute step between successive retention times built in Main.
        /// </summary>
        public double AverageScanStep { get { return 0.1; } }
    }

    public static class Program
    {
        /// <summary>
        /// The file name "run1.d" passed to QuantFileInfo below is the last part of this path.
        /// </summary>
        private const string DataDirectory = "/data/run1.d";

        public static void Main()
        {
            // A single PlotTitles instance is shared by the chromatogram and spectrum InitTitle
            // calls.
            PlotTitles titles = new PlotTitles();
            List<double> rts = new List<double>();
            for (int cycle = 1; cycle <= 20; cycle++)
            {
                // Cycle n gets time 0.1·n, e.g. cycle 1 gives 0.1 and cycle 20 gives about 2.0,
                // within floating-point rounding.
                rts.Add(0.1 * cycle);
            }

            // Cycles 1..10: a peak loaded in two segments, the second only on some cycles.
            ChromDataBuffer buffer = new ChromDataBuffer(1, rts, new IntRange(1, 10));
            // Five intensities are passed here, and IntRange(1, 10) spans 10 cycles.
            buffer.AddChromDataSegment(new List<float> { 5, 20, 80, 40, 10 }, 0, 4, 1);
            // The three values pair one-to-one with the three cycle numbers 5, 8 and 10, so the
            // list lengths must agree.
            buffer.AddChromDataSegment(new List<float> { 3, 6, 9 }, new List<int> { 5, 8, 10 }, 0, 2);
            // Cycles 8..14 from a second segment, merged in.
            ChromDataBuffer later = new ChromDataBuffer(1, rts, new IntRange(8, 14));
            // Seven values, one for each cycle of IntRange(8, 14), whose NumberOfPoints is 14 − 8
            // + 1 = 7.
            later.AddChromDataSegment(new List<float> { 1, 2, 30, 60, 30, 2, 1 }, 0, 6, 8);
            buffer.AddDataSegment(later);

            QuantPSetExtractChrom chromFilter = new QuantPSetExtractChrom();
            IPSetExtractChrom filter = chromFilter;
            filter.ChromatogramType = ChromType.MRM_CHROM;
            filter.IonPolarityFilter = IonPolarity.Positive;
            // MinMaxRange keeps the order it is given, so Start is 300.5 and End is 150.2. These
            // are the precursor and first product of RunScanInfo's group at 0.5.
            filter.MzOfInterestFilter.Add(new MinMaxRange(300.5, 150.2));
            RangeCollection timeSegments = new RangeCollection();
            // 0.1 is cycle 1's time and 1.4 is about cycle 14's. Together the two merged buffers
            // cover cycles 1 through 14.
            timeSegments.Add(new MinMaxRange(0.1, 1.4));
            QuantMSChromatogram chrom = new QuantMSChromatogram(buffer, timeSegments, DataDirectory, chromFilter);
            chrom.InitTitle(titles, MSScanType.MRM, IonPolarity.Positive, DataDirectory, false);

            IXYData trace = chrom;
            Console.WriteLine("Chromatogram: " + trace.Title);
            for (int i = 0; i < chrom.Count; i++)
            {
                double x, y;
                ((IXYStore)chrom).GetPoint(i, out x, out y);
                Console.WriteLine("  {0:0.0}  {1}", x, y);
            }
            Console.WriteLine("  limits: x {0:0.0}..{1:0.0}, y {2}..{3}",
                trace.Limits.XMin, trace.Limits.XMax, trace.Limits.YMin, trace.Limits.YMax);
            // 0.64 falls between the times of cycles 6 (0.6) and 7 (0.7), so the printed index
            // shows which neighbour the lookup picks with ClosestType.NONE.
            Console.WriteLine("  index nearest 0.64: " + ((IFXStore)chrom).IndexAtX(0.64, ClosestType.NONE));
            QuantPlotPreferences chromPrefs = new QuantPlotPreferences();
            trace.InitializePlotPreferences(chromPrefs);
            Console.WriteLine("  plot: " + chromPrefs.DrawingMode + ", y axis " + chromPrefs.YAxisLabel);

            // A profile product-ion spectrum of m/z 300.5 at 0.5 to 0.6 min, with 10 to 30 V collision energy.
            ChromSpecData specData = new ChromSpecData(new double[] { 150.2, 120.1, 382.2 }, new float[] { 900, 400, 250 });
            // The masses above are not in ascending order (150.2 comes before 120.1). Sort is
            // called before the data is wrapped in a spectrum.
            specData.Sort();
            QuantPSetExtractSpectrum specFilter = new QuantPSetExtractSpectrum();
            IPSetExtractSpectrum sf = specFilter;
            sf.MSScanTypeFilter = MSScanType.ProductIon;
            sf.IonPolarityFilter = IonPolarity.Positive;
            sf.ScanRange = new RangeCollection();
            sf.ScanRange.Add(new MinMaxRange(0.5, 0.6));
            sf.MzOfInterestFilter = new RangeCollection();
            // A zero-width range at 300.5, the precursor shared by RunScanInfo's 0.5-minute group.
            sf.MzOfInterestFilter.Add(new MinMaxRange(300.5, 300.5));
            sf.CollisionEnergy = new MinMaxRange(10, 30);
            QuantMassSpectrum spectrum = new QuantMassSpectrum(specData, specFilter, DataDirectory, true);
            // 0.1 equals the step between retention times built above.
            spectrum.InitTitle(titles, DataDirectory, 0.1);
            QuantPlotPreferences specPrefs = new QuantPlotPreferences();
            ((IXYData)spectrum).InitializePlotPreferences(specPrefs);
            // This is a direct cast, so it throws InvalidCastException if Description is any type
            // other than MassSpecDescription.
            MassSpecDescription desc = (MassSpecDescription)((ISpectrum)spectrum).Description;
            Console.WriteLine("Spectrum: " + ((IXYData)spectrum).Title);
            Console.WriteLine("  axes: " + specPrefs.XAxisLabel + " (" + specPrefs.XAxisUnitLabel + ") vs " + specPrefs.YAxisLabel);
            Console.WriteLine("  description: {0} {1}, collision energy {2}, from {3}", desc.MSDetails.MSScanType,
                desc.MSDetails.IonPolarity, desc.MSDetails.CollisionEnergy, desc.DataSource.SourcePath);

            // The data file's scans, read through the caller's scan info.
            RunScanInfo scanInfo = new RunScanInfo();
            // Only the MRM scan type is registered, and it is backed by the same RunScanInfo whose
            // ScanTypes and Polarity are passed on the next line.
            List<QuantMSScanTypeInfo> types = new List<QuantMSScanTypeInfo> { new QuantMSScanTypeInfo(MSScanType.MRM, scanInfo) };
            IBDAFileInformation fileInfo = new QuantFileInfo("run1.d",
                new QuantMSScanFileInfo(scanInfo.ScanTypes, scanInfo.Polarity, types), default(SeparationTechnique), true, false);
            IBDAMSScanFileInformation scans = fileInfo.MSScanFileInformation;
            Console.WriteLine("File: " + fileInfo.DataFileName + ", MS level " + scans.MSLevel);
            // Each transition comes back as an IRange and is printed as Start -> End.
            foreach (IRange transition in scans.MRMTransitions)
            {
                Console.WriteLine("  MRM " + transition.Start + " -> " + transition.End);
            }
        }
    }
}
