// Stand-in for the outside data-analysis library, which no package registry serves: the
// interfaces that the core data types implement or call, with only those members.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Xml;

namespace Agilent.MassSpectrometry.DataAnalysis
{
    public delegate void ParameterChangedEventHandler(object sender, EventArgs e);
    public delegate void ValidationSetEventHandler(object sender, EventArgs e);
    public delegate void ValueChangeEventHandler(object sender, EventArgs e);

    public interface IChromDescription { }
    public interface IMSChromDescription { }
    public interface ISpectralChromDescription { }
    public interface ISpecDescription { }
    public interface IMSActualsInfo { }
    public interface ICoreList<T> { }
    public interface IPSetUnits { }
    public interface IPSetPrecision { }
    public interface IUnitsAndPrecision { }
    public interface IPeakList { }
    public interface INoiseResult { }
    public interface INormalizationInfo { }
    public interface IResultList { }
    public interface IXYProcessingHistory { }
    public interface IAcqMetaData { }

    public interface IConsistency
    {
        bool CheckingSuspended { get; set; }
        bool HasChanged { get; }
        void MakeConsistent();
    }

    public interface IConvertibleValueContainer
    {
        bool ConvertUnits(IPSetUnits units, IUnitsConverter converter);
        bool UpdatePrecision();
    }

    public interface ICollectionElement
    {
        bool IsCollectionElementValid();
        void ReadXml(XmlReader reader);
        void WriteXml(XmlWriter writer);
    }

    public interface IParameter : ICollectionElement, ICloneable, IConvertibleValueContainer
    {
        bool Applicable { get; set; }
        new IParameter Clone();
        ConversionSupport ConversionSupport { get; set; }
        void CopyFrom(IParameter source);
        string DefaultValueString { get; }
        string DisplayName { get; set; }
        bool Equals(IParameter other);
        string ExtendedValueString { get; }
        long FeatureConfigTag { get; set; }
        string GetUnitString(bool abbreviate);
        bool IsReportable { get; set; }
        bool IsValid { get; set; }
        string LimitString(bool withType);
        LimitType MaximumLimitType { get; set; }
        LimitType MinimumLimitType { get; set; }
        string RecommendedFormat { get; set; }
        void SetToDefault();
        string UsageKey { get; set; }
        bool Validate();
        string ValidationMessage { get; set; }
        event ValidationSetEventHandler ValidationSetEvent;
        event ValueChangeEventHandler ValueChangedEvent;
        string ValueString { get; }
    }

    public interface IParameterSet : IParameter, IEnumerable
    {
        int Count { get; }
        event ParameterChangedEventHandler ParameterChangedEvent;
        bool UpdateForAppFeatureConfigChanges();
        IParameter this[string parameterUsageKey] { get; }
    }

    public interface IPSetExtractChrom
    {
        double AsymmetricMzWidthHigh { get; set; }
        double AsymmetricMzWidthLow { get; set; }
        IRange ChargeStateLimits { get; set; }
        ChromType ChromatogramType { get; set; }
        IPSetExtractChrom Clone();
        IRange CollisionEnergy { get; set; }
        string Description { get; }
        DesiredMSStorageType DesiredMSStorage { get; set; }
        string DeviceName { get; set; }
        int DeviceType { get; }
        bool DoCycleSum { get; set; }
        bool Equals(IPSetExtractChrom other);
        bool ExtractOneChromatogramPerScanSegment { get; set; }
        IBDAFileInformation FileInformation { get; set; }
        IRange FragmentorVoltage { get; set; }
        RangeCollection IncludeMassRanges { get; set; }
        bool Integrate { get; set; }
        IonPolarity IonPolarityFilter { get; set; }
        IonizationMode IonizationMode { get; set; }
        MSLevel MSLevelFilter { get; set; }
        MSScanType MSScanTypeFilter { get; set; }
        bool MultipleDevicesPresent { get; }
        RangeCollection MzOfInterestFilter { get; set; }
        long OrdinalNumber { get; set; }
        IRange ReferenceWavelength { get; set; }
        IRange ScanRange { get; set; }
        IRange ScanSegmentNumber { get; set; }
        string SignalDescription { get; set; }
        string SignalName { get; set; }
        IRange SignalWavelength { get; set; }
        bool SingleChromatogram { get; set; }
        SingleMzExpansionMode SingleMzExpansionMode { get; set; }
        double SingleMzWidth { get; set; }
        double SinglePpmWidth { get; set; }
        bool UseReference { get; set; }
        bool YValueInCounts { get; set; }
    }

    public interface IPSetExtractSpectrum
    {
        bool AverageSpectrum { get; set; }
        IPSetExtractSpectrum Clone();
        IRange CollisionEnergy { get; set; }
        DesiredMSStorageType DesiredMSStorage { get; set; }
        bool Equals(IPSetExtractSpectrum other);
        bool ExtractByCycle { get; set; }
        IRange FragmentorVoltage { get; set; }
        IonPolarity IonPolarityFilter { get; set; }
        IonizationMode IonizationMode { get; set; }
        MSLevel MSLevelFilter { get; set; }
        MSScanType MSScanTypeFilter { get; set; }
        IRange MassRange { get; set; }
        bool MassUnits { get; set; }
        RangeCollection MzOfInterestFilter { get; set; }
        long OrdinalNumber { get; set; }
        List<int> ScanIds { get; set; }
        long ScanMethodNumber { get; set; }
        RangeCollection ScanRange { get; set; }
        SpecType SpectrumType { get; set; }
        string UVDeviceName { get; set; }
    }

    public interface IPSetSignalToNoise
    {
        bool AutoNoiseRangeSelection { get; set; }
        IPSetSignalToNoise Clone();
        bool Equals(IPSetSignalToNoise other);
        double NoiseMultiplier { get; set; }
        RangeCollection NoiseRegions { get; set; }
        NoiseType NoiseTypeDefinition { get; set; }
        bool RunOnIntegration { get; set; }
        ResultAttribute SignalType { get; set; }
    }

    public interface IDataSource
    {
        DataSourceType DataSourceType { get; set; }
        string SourceName { get; }
        string SourcePath { get; set; }
        string SourceTitle { get; }
        void WriteXml(XmlWriter writer);
    }

    public interface IDescription : IConsistency, ICloneable, IConvertibleValueContainer
    {
        new IDescription Clone();
        CpdMiningAlgorithm CpdMiningAlgorithm { get; set; }
        IDataSource DataSource { get; set; }
        double DelayTime { get; }
        void WriteXml(XmlWriter writer);
    }

    public interface IMassSpecDescription : ISpecDescription
    {
        MSDetails MSDetails { get; set; }
    }

    public interface IDataUnits
    {
        IDataUnits Clone();
        DataUnit XUnit { get; set; }
        DataValueType XValueType { get; set; }
        DataUnit YUnit { get; set; }
        DataValueType YValueType { get; set; }
    }

    public interface IPlotPreferences
    {
        DrawingMode DrawingMode { get; set; }
        string XAxisLabel { get; set; }
        string YAxisLabel { get; set; }
        string XAxisUnitLabel { get; set; }
    }

    public interface IXYLimits : IConsistency, ICloneable
    {
        int Capacity { get; set; }
        new IXYLimits Clone();
        int Count { get; set; }
        double XMax { get; set; }
        double XMin { get; set; }
        double YMax { get; set; }
        double YMin { get; set; }
    }

    public interface IFXLimits : IXYLimits
    {
        new IFXLimits Clone();
        double MeasuredXMax { get; set; }
        double MeasuredXMin { get; set; }
        double XAtMaxY { get; set; }
    }

    public interface IUnitsConverter
    {
        void Convert(DataUnit currentUnit, DataUnit newUnit, RangeCollection theCollection);
        void Convert(DataUnit currentUnit, DataUnit newUnit, IRange theRange);
        void Convert(DataUnit oldUnit, DataUnit newUnit, long[] values);
        long Convert(DataUnit oldUnit, DataUnit newUnit, long value);
        void Convert(DataUnit oldUnit, DataUnit newUnit, int[] values);
        int Convert(DataUnit oldUnit, DataUnit newUnit, int value);
        void Convert(DataUnit oldUnit, DataUnit newUnit, double[] values);
        double Convert(DataUnit oldUnit, DataUnit newUnit, double value);
        void Interpolate(DataUnit oldUnit, DataUnit newUnit, IRange rangeValue);
        void Interpolate(DataUnit oldUnit, DataUnit newUnit, double[] values);
        double Interpolate(DataUnit oldUnit, DataUnit newUnit, double value);
    }

    public interface IFXStore
    {
        IFXStore Clone();
        RangeCollection ContiguousXRanges { get; }
        float DefaultYValue { get; set; }
        int IndexAtX(double x, ClosestType closeType);
        IFXLimits Limits { get; }
        UncertaintyType UncertaintyType { get; set; }
        double XUncertainty { get; set; }
        int YMaxIndex(int minPoint, int maxPoint);
        int YMinIndex(int minPoint, int maxPoint);
    }

    public interface IXYStore
    {
        IXYStore Clone();
        IDataUnits DataUnits { get; set; }
        double GetAccumulationTime(int index);
        void GetPoint(int index, out double x, out double y);
        double GetX(int index);
        double GetY(int index);
        int IndexOfMaximumY(double xMin, double xMax);
        IXYLimits Limits { get; }
        long PrecisionDigits { get; set; }
        DisplayPrecisionType PrecisionType { get; set; }
        XSamplingType XSamplingType { get; set; }
        IUnitsAndPrecision XUnitsAndPrecision { get; }
        IUnitsAndPrecision YUnitsAndPrecision { get; }
    }

    public interface IFXArrayStore
    {
        float[] GetAccumulationTimeArray();
        double[] GetXArray();
        float[] GetYArray();
        IRange MeasuredRange { get; set; }
        void RefreshLimits();
        void SetData(double xstart, double xstep, float[] yarray, IRange measuredRange);
        void SetData(double[] xarray, float[] yarray, float[] accumTimeArray, int pointCount, IRange measuredRange);
        void SetData(double[] xarray, float[] yarray, int pointCount, IRange measuredRange);
        void SetX(int index, double x);
        void SetY(int index, double y);
    }

    public interface IFXData
    {
        bool CheckDescriptionType(IDescription description);
        bool ClearResults();
        IFXData Clone();
        void CopyNormalizationInfoFrom(INormalizationInfo info);
        double DelayTime { get; set; }
        IDescription Description { get; }
        double FindBaselineAdjustedYMax(IRange range);
        IFXLimits Limits { get; }
        bool Manufactured { get; }
        INoiseResult NoiseResult { get; set; }
        INormalizationInfo NormalizationInfo { get; }
        IPeakList PeakList { get; set; }
        void RemoveCompoundInformation();
        IResultList ResultList { get; set; }
        double SamplingPeriod { get; set; }
        string Title2 { get; }
        void WriteFile(string filePath, string delimitor, bool appendData);
        void WriteXML(XmlWriter writer);
        bool XOfMaximumInRange(IRange range, out double xValue);
        IXYProcessingHistory XYProcessingHistory { get; set; }
        IFXStore XYStore { get; set; }
    }

    public interface IXYData
    {
        IAcqMetaData AcquisitionMetaData { get; }
        string Compoundlabel { get; set; }
        IXYData Clone();
        void ConvertToXUnit(IConvertibleValueContainer valueContainer);
        int Count { get; }
        IPSetPrecision CreatePSetPrecision();
        IPSetUnits CreatePSetUnits();
        IDataUnits DataUnits { get; set; }
        DrawingMode DefaultDrawingMode { get; set; }
        bool DefaultSuppressNegativeYValues { get; set; }
        void InitializePlotPreferences(IPlotPreferences prefs);
        IXYLimits Limits { get; }
        string Title { get; }
        void WriteFile(string filePath, string delimitor, bool appendData);
        void WriteXML(XmlWriter writer);
        IUnitsAndPrecision XUnitsAndPrecision { get; }
        IXYStore XYStore { get; set; }
        IUnitsAndPrecision YUnitsAndPrecision { get; }
    }

    public interface IChromatogram
    {
        IChromatogram Clone();
        IChromDescription Description { get; }
    }

    public interface IMSChromatogram
    {
        IMSChromatogram Clone();
        IMSChromDescription Description { get; }
        double GetBasePeakMass(int indexPoint);
        RangeCollection TimeSegments { get; set; }
    }

    public interface ISpectralChromatogram
    {
        ISpectralChromatogram Clone();
        ISpectralChromDescription Description { get; }
        bool XValuesAreTime { get; set; }
    }

    public interface ISpectrum
    {
        bool BkgrndIndicator { get; set; }
        ISpectrum Clone();
        ISpecDescription Description { get; }
        int PeakId { get; set; }
    }

    public interface IMassSpectrum
    {
        void AssertIsCompatible(IMassSpectrum candidate);
        IMassSpectrum Clone();
        IMassSpectrum CompatibleSpectrum(IMassSpectrum[] candidates);
        IMassSpecDescription Description { get; }
        bool IsProfile { get; }
        IMSActualsInfo MSActualsInfo { get; set; }
        List<double> SelectionIons { get; set; }
        double Threshold { get; set; }
    }

    public interface IBDAFileInformation
    {
        DateTime AcquisitionTime { get; }
        void Clear();
        IBDAFileInformation Clone();
        string DataFileName { get; }
        string GetDeviceName(DeviceType devType);
        DataTable GetDeviceTable(StoredDataType desiredType);
        DataTable GetSignalTable(string deviceNameOrdinalNumber, StoredDataType desiredType);
        IRange GetSpectrumXAxisLimit(string deviceNameOrdinalNumber);
        IRMStatus IRMStatus { get; }
        bool IsMSDataPresent();
        bool IsNonMSDataPresent();
        bool IsStoredDataTypePresent(string deviceNameOrdinalNumber, StoredDataType desiredType);
        bool IsUVSignalPresent(DeviceType devType, string signalName, ref string devName);
        bool IsUVSpectralDataPresent();
        IBDAMSScanFileInformation MSScanFileInformation { get; }
        MeasurementType MeasurementType { get; }
        SeparationTechnique SeparationTechnique { get; }
    }

    public interface IBDAMSScanFileInformation
    {
        IBDAMSScanFileInformation Clone();
        ICoreList<double> CollisionEnergies { get; }
        double[] CollisionEnergy { get; }
        bool Contains(MSScanType key);
        DeviceType DeviceType { get; }
        bool FileHasMassSpectralData { get; }
        double[] FragmentorVoltage { get; }
        ICoreList<double> FragmentorVoltages { get; }
        IBDAMSScanTypeInformation[] GetMSScanTypeInformation();
        IBDAMSScanTypeInformation GetMSScanTypeInformation(MSScanType scanType);
        IonizationMode IonModes { get; }
        IonPolarity IonPolarity { get; }
        bool IsFixedCycleLengthDataPresent();
        bool IsMultipleSpectraPerScanPresent();
        IRange[] MRMTransitions { get; }
        MSLevel MSLevel { get; }
        IRange MassRange { get; }
        double MzScanRangeMaximum { get; }
        double MzScanRangeMinimum { get; }
        double[] SIMIons { get; }
        int[] ScanMethodNumbers { get; }
        MSScanType ScanTypes { get; }
        int ScanTypesInformationCount { get; }
        MSStorageMode SpectraFormat { get; }
        long TotalScansPresent { get; }
    }

    public interface IBDAMSScanTypeInformation
    {
        IonPolarity IonPolarities { get; }
        MSScanType MSScanType { get; }
        double[] MzOfInterest { get; }
        IBDAMSScanTypeInformation Clone();
        bool Contains(double mzOfInterest);
    }
}
