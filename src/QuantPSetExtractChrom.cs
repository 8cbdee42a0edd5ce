/*
 * Holds the settings for extracting a chromatogram as plain fields behind the IPSetExtractChrom
 * interface, on top of the QuantPSet base, which rejects the generic parameter members. The
 * constructor gives every interface field a default, and each property reads or writes its field
 * directly with no checks, so any value, including null, is accepted. Clone builds a fresh
 * instance and copies every field, cloning ranges and range collections, and Equals compares every
 * field with the other set. CloneImpl sends the base IParameter.Clone to that same Clone, so both
 * cloning paths give identical copies. Description, DeviceType and FileInformation throw
 * NotSupportedException.
 */
using System;

namespace Agilent.MassSpectrometry.DataAnalysis.Quantitative.CoreDataTypes
{
    [Serializable()]
    public class QuantPSetExtractChrom :
                        Agilent.MassSpectrometry.DataAnalysis.Quantitative.CoreDataTypes.QuantPSet,
                        Agilent.MassSpectrometry.DataAnalysis.IPSetExtractChrom
    {
        #region>>--  constructor  ---
        /// <summary>
        /// Every field except m_smoothing gets an explicit value here; m_smoothing keeps the
        /// language default, false. Ranges and collections start as new, separate objects, so no
        /// two instances share them. Clone uses this constructor only to get a blank object and
        /// then overwrites every field, so changing a default here affects new sets but not clones.
        /// </summary>
        public QuantPSetExtractChrom()
        {
            m_asymmetricMzWidthHigh = 0.7;
            m_asymmetricMzWidthLow = 0.3;
            m_chargeStateLimits = new MinMaxRange(1.0, 3.0);
            m_chromatogramType = ChromType.TotalIon;
            m_collisionEnergy = new MinMaxRange();
            m_desiredMSStorage = DesiredMSStorageType.SpecAndPeak;
            // The device name starts empty, not null. Equals compares names with the string ==
            // operator, so an empty name and a null name count as different.
            m_deviceName = string.Empty;
            m_doCycleSum = true;
            m_extractOneChromatogramPerScanSegment = false;
            m_fragmentorVoltage = new MinMaxRange();
            m_includeMassRanges = new RangeCollection();
            m_integrate = false;
            m_ionPolarityFilter = IonPolarity.Unassigned;
            m_ionizationMode = IonizationMode.Unspecified;
            m_msLevelFilter = MSLevel.All;
            m_msScanTypeFilter = MSScanType.All;
            // MultipleDevicesPresent has no setter, and only this constructor and Clone write the
            // field, so it stays false for every instance of this class.
            m_multipleDevicesPresent = false;
            m_mzOfInterestFilter = new RangeCollection();
            m_ordinalNumber = 1;
            // Both wavelength ranges start with the same two values but as two separate objects,
            // so editing one leaves the other untouched.
            m_referenceWavelength = new CenterWidthRange(250.0, 40.0);
            m_scanRange = new MinMaxRange();
            m_scanSegmentNumber = new MinMaxRange();
            m_signalDescription = string.Empty;
            m_signalName = string.Empty;
            m_signalWavelength = new CenterWidthRange(250.0, 40.0);
            m_singleChromatogram = false;
            // The ppm width and the m/z width are both kept whatever the expansion mode is;
            // changing the mode does not clear or convert either width.
            m_singleMzExpansionMode = SingleMzExpansionMode.PPM;
            m_singleMzWidth = 0.5;
            m_singlePpmWidth = 100.0;
            m_useReference = false;
            m_yValueInCounts = true;
            m_needTitle = true;
        }
        #endregion
        
        /// <summary>
        /// Starts true in the constructor. NeedTitle is a public member outside IPSetExtractChrom,
        /// so unlike the interface settings it can be used without a cast to the interface.
        /// </summary>
        bool m_needTitle;
        public bool NeedTitle
        {
            set { m_needTitle = value; }
            get { return m_needTitle; }
        }

        /// <summary>
        /// Smoothing is a public member outside IPSetExtractChrom; like NeedTitle it is copied by
        /// Clone and compared by Equals.
        /// </summary>
        bool m_smoothing;
        public bool Smoothing
        {
            get { return m_smoothing; }
            set { m_smoothing = value; }
        }

        /// <summary>
        /// These are the backing fields for the IPSetExtractChrom properties. Each is written only
        /// by the constructor, Clone and, where one exists, its property setter.
        /// </summary>
        private double m_asymmetricMzWidthHigh;
        private double m_asymmetricMzWidthLow;
        private IRange m_chargeStateLimits;
        private ChromType m_chromatogramType;
        private IRange m_collisionEnergy;
        private DesiredMSStorageType m_desiredMSStorage;
        private string m_deviceName;
        private bool m_doCycleSum;
        private bool m_extractOneChromatogramPerScanSegment;
        private IRange m_fragmentorVoltage;
        private RangeCollection m_includeMassRanges;
        private bool m_integrate;
        private IonPolarity m_ionPolarityFilter;
        private IonizationMode m_ionizationMode;
        private MSLevel m_msLevelFilter;
        private MSScanType m_msScanTypeFilter;
        private bool m_multipleDevicesPresent;
        private RangeCollection m_mzOfInterestFilter;
        private long m_ordinalNumber;
        private IRange m_referenceWavelength;
        private IRange m_scanRange;
        private IRange m_scanSegmentNumber;
        private string m_signalDescription;
        private string m_signalName;
        private IRange m_signalWavelength;
        private bool m_singleChromatogram;
        private SingleMzExpansionMode m_singleMzExpansionMode;
        private double m_singleMzWidth;
        private double m_singlePpmWidth;
        private bool m_useReference;
        private bool m_yValueInCounts;

        /// <summary>
        /// The interface properties are implemented explicitly, so they can be reached only through
        /// an IPSetExtractChrom reference; code holding a QuantPSetExtractChrom must cast first, as
        /// CloneImpl does.
        /// </summary>
        double IPSetExtractChrom.AsymmetricMzWidthHigh
        {
            get { return m_asymmetricMzWidthHigh; }
            set { m_asymmetricMzWidthHigh = value; }
        }

        double IPSetExtractChrom.AsymmetricMzWidthLow
        {
            get { return m_asymmetricMzWidthLow; }
            set { m_asymmetricMzWidthLow = value; }
        }

        /// <summary>
        /// The setter keeps the caller's object rather than a copy, so later edits to that object
        /// also change this set. Null is stored as given, and Clone carries it over as null.
        /// </summary>
        IRange IPSetExtractChrom.ChargeStateLimits
        {
            get { return m_chargeStateLimits; }
            set { m_chargeStateLimits = value; }
        }

        ChromType IPSetExtractChrom.ChromatogramType
        {
            get { return m_chromatogramType; }
            set { m_chromatogramType = value; }
        }

        /// <summary>
        /// Starts from a new instance and overwrites all thirty-one interface fields plus NeedTitle
        /// and Smoothing, so no constructor default survives. Each non-null range or range
        /// collection is replaced by the result of its own Clone instead of sharing the reference,
        /// and a null one stays null. Strings are copied by reference, which is enough because
        /// strings cannot be changed.
        /// </summary>
        IPSetExtractChrom IPSetExtractChrom.Clone()
        {
            QuantPSetExtractChrom o = new QuantPSetExtractChrom();
            o.m_asymmetricMzWidthHigh = m_asymmetricMzWidthHigh;
            o.m_asymmetricMzWidthLow = m_asymmetricMzWidthLow;
            o.m_chargeStateLimits = m_chargeStateLimits == null ? null : m_chargeStateLimits.Clone();
            o.m_chromatogramType = m_chromatogramType;
            o.m_collisionEnergy = m_collisionEnergy == null ? null : m_collisionEnergy.Clone();
            o.m_desiredMSStorage = m_desiredMSStorage;
            o.m_deviceName = m_deviceName;
            o.m_doCycleSum = m_doCycleSum;
            o.m_extractOneChromatogramPerScanSegment = m_extractOneChromatogramPerScanSegment;
            o.m_fragmentorVoltage = m_fragmentorVoltage == null ? null : m_fragmentorVoltage.Clone();
            o.m_includeMassRanges = m_includeMassRanges == null ? null : m_includeMassRanges.Clone();
            o.m_integrate = m_integrate;
            o.m_ionPolarityFilter = m_ionPolarityFilter;
            o.m_ionizationMode = m_ionizationMode;
            o.m_msLevelFilter = m_msLevelFilter;
            o.m_msScanTypeFilter = m_msScanTypeFilter;
            o.m_multipleDevicesPresent = m_multipleDevicesPresent;
            o.m_mzOfInterestFilter = m_mzOfInterestFilter == null ? null : m_mzOfInterestFilter.Clone();
            o.m_ordinalNumber = m_ordinalNumber;
            o.m_referenceWavelength = m_referenceWavelength == null ? null : m_referenceWavelength.Clone();
            o.m_scanRange = m_scanRange == null ? null : m_scanRange.Clone();
            o.m_scanSegmentNumber = m_scanSegmentNumber == null ? null : m_scanSegmentNumber.Clone();
            o.m_signalDescription = m_signalDescription;
            o.m_signalName = m_signalName;
            o.m_signalWavelength = m_signalWavelength == null ? null : m_signalWavelength.Clone();
            o.m_singleChromatogram = m_singleChromatogram;
            o.m_singleMzExpansionMode = m_singleMzExpansionMode;
            o.m_singleMzWidth = m_singleMzWidth;
            o.m_singlePpmWidth = m_singlePpmWidth;
            o.m_useReference = m_useReference;
            o.m_yValueInCounts = m_yValueInCounts;
            // NeedTitle and Smoothing are copied through their public properties rather than their
            // fields; the result is the same because both properties only read and write their
            // fields.
            o.NeedTitle = this.NeedTitle;
            o.Smoothing = this.Smoothing;
            return o;
        }

        IRange IPSetExtractChrom.CollisionEnergy
        {
            get { return m_collisionEnergy; }
            set { m_collisionEnergy = value; }
        }

        /// <summary>
        /// Description throws, and Equals and Clone leave it out, as they also leave out DeviceType
        /// and FileInformation.
        /// </summary>
        string IPSetExtractChrom.Description
        {
            get { throw new NotSupportedException(); }
        }

        DesiredMSStorageType IPSetExtractChrom.DesiredMSStorage
        {
            get { return m_desiredMSStorage; }
            set { m_desiredMSStorage = value; }
        }

        string IPSetExtractChrom.DeviceName
        {
            get { return m_deviceName; }
            set { m_deviceName = value; }
        }

        int IPSetExtractChrom.DeviceType
        {
            get { throw new NotSupportedException(); }
        }

        bool IPSetExtractChrom.DoCycleSum
        {
            get { return m_doCycleSum; }
            set { m_doCycleSum = value; }
        }

        /// <summary>
        /// Field-by-field comparison. Preconditions: other is not null and every range and
        /// collection member of other is not null. NeedTitle and Smoothing are read from other as a
        /// QuantPSetExtractChrom, so any other implementation compares unequal. Range members
        /// are compared through their own Equals, so a range equal in value but held in another
        /// object counts as equal only if that Equals compares values. Doubles are compared
        /// exactly, so 0.5 and a computed 0.49999 differ.
        /// </summary>
        bool IPSetExtractChrom.Equals(IPSetExtractChrom other)
        {
            // The && chain stops at the first mismatch, so a difference in an early field skips
            // the remaining checks. The type test comes after every interface field, so an
            // instance of another class has all its interface members read before it is rejected,
            // and otherChrom is used only after that test has passed. Each range comparison calls
            // Equals on the other set's object with this set's field as the argument, so the other
            // set's range class decides the result.
            return (other.AsymmetricMzWidthHigh == this.m_asymmetricMzWidthHigh) &&
                            (other.AsymmetricMzWidthLow == this.m_asymmetricMzWidthLow) &&
                            (other.ChargeStateLimits.Equals(this.m_chargeStateLimits)) &&
                            (other.ChromatogramType == this.m_chromatogramType) &&
                            (other.CollisionEnergy.Equals(this.m_collisionEnergy)) &&
                            (other.DesiredMSStorage == this.m_desiredMSStorage) &&
                            (other.DeviceName == this.m_deviceName) &&
                            (other.DoCycleSum == this.m_doCycleSum) &&
                            (other.ExtractOneChromatogramPerScanSegment == this.m_extractOneChromatogramPerScanSegment) &&
                            (other.FragmentorVoltage.Equals(this.m_fragmentorVoltage)) &&
                            (other.IncludeMassRanges.Equals(this.m_includeMassRanges)) &&
                            (other.Integrate == this.m_integrate) &&
                            (other.IonPolarityFilter == this.m_ionPolarityFilter) &&
                            (other.IonizationMode == this.m_ionizationMode) &&
                            (other.MSLevelFilter == this.m_msLevelFilter) &&
                            (other.MSScanTypeFilter == this.m_msScanTypeFilter) &&
                            (other.MultipleDevicesPresent == this.m_multipleDevicesPresent) &&
                            (other.MzOfInterestFilter.Equals(this.m_mzOfInterestFilter)) &&
                            (other.OrdinalNumber == this.m_ordinalNumber) &&
                            (other.ReferenceWavelength.Equals(this.m_referenceWavelength)) &&
                            (other.ScanRange.Equals(this.m_scanRange)) &&
                            (other.ScanSegmentNumber.Equals(this.m_scanSegmentNumber)) &&
                            (other.SignalDescription == this.m_signalDescription) &&
                            (other.SignalName == this.m_signalName) &&
                            (other.SignalWavelength.Equals(this.m_signalWavelength)) &&
                            (other.SingleChromatogram == this.m_singleChromatogram) &&
                            (other.SingleMzExpansionMode == this.m_singleMzExpansionMode) &&
                            (other.SingleMzWidth == this.m_singleMzWidth) &&
                            (other.SinglePpmWidth == this.m_singlePpmWidth) &&
                            (other.UseReference == this.m_useReference) &&
                            (other.YValueInCounts == this.m_yValueInCounts) &&
                            (other is QuantPSetExtractChrom otherChrom) &&
                            (otherChrom.NeedTitle == this.NeedTitle) &&
                            (otherChrom.Smoothing == this.Smoothing);
        }

        bool IPSetExtractChrom.ExtractOneChromatogramPerScanSegment
        {
            get { return m_extractOneChromatogramPerScanSegment; }
            set { m_extractOneChromatogramPerScanSegment = value; }
        }

        IBDAFileInformation IPSetExtractChrom.FileInformation
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        IRange IPSetExtractChrom.FragmentorVoltage
        {
            get { return m_fragmentorVoltage; }
            set { m_fragmentorVoltage = value; }
        }

        /// <summary>
        /// This follows the same ownership rule as ChargeStateLimits: the collection itself is
        /// stored, not a copy.
        /// </summary>
        RangeCollection IPSetExtractChrom.IncludeMassRanges
        {
            get { return m_includeMassRanges; }
            set { m_includeMassRanges = value; }
        }

        bool IPSetExtractChrom.Integrate
        {
            get { return m_integrate; }
            set { m_integrate = value; }
        }

        IonPolarity IPSetExtractChrom.IonPolarityFilter
        {
            get { return m_ionPolarityFilter; }
            set { m_ionPolarityFilter = value; }
        }

        IonizationMode IPSetExtractChrom.IonizationMode
        {
            get { return m_ionizationMode; }
            set { m_ionizationMode = value; }
        }

        MSLevel IPSetExtractChrom.MSLevelFilter
        {
            get { return m_msLevelFilter; }
            set { m_msLevelFilter = value; }
        }

        MSScanType IPSetExtractChrom.MSScanTypeFilter
        {
            get { return m_msScanTypeFilter; }
            set { m_msScanTypeFilter = value; }
        }

        /// <summary>
        /// The property is read-only through the interface, so no caller can set it.
        /// </summary>
        bool IPSetExtractChrom.MultipleDevicesPresent
        {
            get { return m_multipleDevicesPresent; }
        }

        RangeCollection IPSetExtractChrom.MzOfInterestFilter
        {
            get { return m_mzOfInterestFilter; }
            set { m_mzOfInterestFilter = value; }
        }

        /// <summary>
        /// Starts at 1 in the constructor; any long is accepted, including zero and negative
        /// values.
        /// </summary>
        long IPSetExtractChrom.OrdinalNumber
        {
            get { return m_ordinalNumber; }
            set { m_ordinalNumber = value; }
        }

        IRange IPSetExtractChrom.ReferenceWavelength
        {
            get { return m_referenceWavelength; }
            set { m_referenceWavelength = value; }
        }

        /// <summary>
        /// ScanRange, ScanSegmentNumber and the other ranges built with no arguments take their
        /// starting bounds from the parameterless MinMaxRange constructor.
        /// </summary>
        IRange IPSetExtractChrom.ScanRange
        {
            get { return m_scanRange; }
            set { m_scanRange = value; }
        }

        IRange IPSetExtractChrom.ScanSegmentNumber
        {
            get { return m_scanSegmentNumber; }
            set { m_scanSegmentNumber = value; }
        }

        string IPSetExtractChrom.SignalDescription
        {
            get { return m_signalDescription; }
            set { m_signalDescription = value; }
        }

        string IPSetExtractChrom.SignalName
        {
            get { return m_signalName; }
            set { m_signalName = value; }
        }

        IRange IPSetExtractChrom.SignalWavelength
        {
            get { return m_signalWavelength; }
            set { m_signalWavelength = value; }
        }

        bool IPSetExtractChrom.SingleChromatogram
        {
            get { return m_singleChromatogram; }
            set { m_singleChromatogram = value; }
        }

        SingleMzExpansionMode IPSetExtractChrom.SingleMzExpansionMode
        {
            get { return m_singleMzExpansionMode; }
            set { m_singleMzExpansionMode = value; }
        }

        double IPSetExtractChrom.SingleMzWidth
        {
            get { return m_singleMzWidth; }
            set { m_singleMzWidth = value; }
        }

        double IPSetExtractChrom.SinglePpmWidth
        {
            get { return m_singlePpmWidth; }
            set { m_singlePpmWidth = value; }
        }

        bool IPSetExtractChrom.UseReference
        {
            get { return m_useReference; }
            set { m_useReference = value; }
        }

        /// <summary>
        /// Starts true. Like every setter here, this one only stores the value and raises no event;
        /// the base event members drop their handlers anyway.
        /// </summary>
        bool IPSetExtractChrom.YValueInCounts
        {
            get { return m_yValueInCounts; }
            set { m_yValueInCounts = value; }
        }

        /// <summary>
        /// Fills in the abstract hook of the base class. The cast is needed because the interface
        /// Clone is explicit and cannot be called on this directly. The result is a
        /// QuantPSetExtractChrom, which passes the IParameter conversion in the base.
        /// </summary>
        protected override object CloneImpl()
        {
            return ((IPSetExtractChrom)this).Clone();
        }
    }
}
