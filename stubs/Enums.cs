// Stand-in for the outside data-analysis library, which no package registry serves: the
// enumerations that the core data types use, and the scan-type to MS-level mapping.
namespace Agilent.MassSpectrometry.DataAnalysis
{
    /// <summary>
    /// Scan kinds as bit flags, so a file-wide value can hold several kinds at once.
    /// </summary>
    [System.Flags]
    public enum MSScanType
    {
        Unspecified = 0,
        NoMS = 0,
        Scan = 0x1,
        SelectedIon = 0x2,
        HighResolutionScan = 0x4,
        TotalIon = 0x8,
        MRM = 0x10,
        MultipleReaction = MRM,
        ProductIon = 0x20,
        PrecursorIon = 0x40,
        NeutralLoss = 0x80,
        NeutralGain = 0x100,
        AllMS = Scan | SelectedIon | HighResolutionScan | TotalIon,
        AllMSN = MultipleReaction | ProductIon | PrecursorIon | NeutralLoss | NeutralGain,
        All = AllMS | AllMSN
    }

    public enum IonPolarity { Positive, Negative, Both, Mixed, Unassigned }

    public enum MSLevel { All, MS, MSMS }

    /// <summary>
    /// Which MS levels a set of scan kinds holds.
    /// </summary>
    [System.Flags]
    public enum ScanType { None = 0, MS = 0x1, MSMS = 0x2 }

    public static class Enums
    {
        public static ScanType ToScanType(MSScanType scanTypes)
        {
            ScanType result = ScanType.None;
            if ((scanTypes & MSScanType.AllMS) != 0)
            {
                result |= ScanType.MS;
            }
            if ((scanTypes & MSScanType.AllMSN) != 0)
            {
                result |= ScanType.MSMS;
            }
            return result;
        }

        /// <summary>
        /// Only MS1 kinds give the MS level, only MS/MS kinds the MS/MS level, anything else All.
        /// </summary>
        public static MSLevel ToMSLevel(ScanType scanType)
        {
            switch (scanType)
            {
                case ScanType.MS:
                    return MSLevel.MS;
                case ScanType.MSMS:
                    return MSLevel.MSMS;
                default:
                    return MSLevel.All;
            }
        }
    }

    public enum ChromType
    {
        TIC_CHROM,
        TotalIon = TIC_CHROM,
        MASS_CHROM,
        MRM_CHROM,
        UV_CHROM,
        SIGNAL_CHROM,
        EXTRACTED_CHROM,
        WAVELENGTH_CHROM
    }

    public enum DataUnit { SIGNAL_TIME, SIGNAL_MINUTES, ABSOLUTE_ABUNDANCE, COUNTS, VsmAbundanceArbitrary }

    public enum DrawingMode { LINE_MODE, Profile, XAxisRelative }

    public enum ClosestType { NONE, LEFT }

    public enum IonizationMode { Unspecified }
    public enum DesiredMSStorageType { SpecAndPeak }
    public enum SingleMzExpansionMode { PPM }
    public enum DataValueType { TIME, ABUNDANCE }
    public enum SpecType { }
    public enum NoiseType { }
    public enum ResultAttribute { }
    public enum DataSourceType { }
    public enum CpdMiningAlgorithm { }
    public enum DeviceType { }
    public enum StoredDataType { }
    public enum IRMStatus { }
    public enum MeasurementType { }
    public enum SeparationTechnique { }
    public enum MSStorageMode { }
    public enum UncertaintyType { }
    public enum DisplayPrecisionType { }
    public enum XSamplingType { }
    public enum ConversionSupport { }
    public enum LimitType { }
}
