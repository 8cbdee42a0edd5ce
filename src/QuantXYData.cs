/*
 * Holds one x/y trace in two parallel arrays, with x as double and y as float, and exposes them
 * through several plotting and data interfaces. The constructor takes the arrays from the
 * chromatogram data, builds limits from them, and creates a description whose data source carries
 * the file path. Derived classes set the title and supply plot preferences. Both XYStore
 * properties return the object itself, so interface reads of points, limits and arrays all land on
 * the same fields. Index lookup by x relies on the x values ascending, and unit conversion scales
 * between the two signal time units by 60.
 */
using System;
using System.Xml;

using Agilent.MassSpectrometry.DataAnalysis;

namespace Agilent.MassSpectrometry.DataAnalysis.Quantitative.CoreDataTypes {
    /// <summary>
    /// Abstract only for the InitPlotPreferences hook; QuantChromatogram derives from it.
    /// </summary>
    public abstract class QuantXYData : IFXData, IXYData, IUnitsConverter, IFXStore, IXYStore, IConsistency, ICloneable, IConvertibleValueContainer, IFXArrayStore {


        #region Private fields 
        /// <summary>
        /// X values, one per point, paired by index with m_yArray. IndexAtX binary-searches this
        /// array, so the values must ascend.
        /// </summary>
        private double[] m_xArray;
        /// <summary>
        /// Y values stored as float; GetY and GetPoint widen them to double on read.
        /// </summary>
        private float[] m_yArray;
        /// <summary>
        /// Built once in the constructor from the two arrays. It is returned by all three Limits
        /// properties and read for IXYData.Count.
        /// </summary>
        private IFXLimits m_limits;
        private IDescription m_desc;
        /// <summary>
        /// Null until a derived class calls SetTitle; read back through IXYData.Title.
        /// </summary>
        private String m_title;
        /// <summary>
        /// The peak list and noise result are plain slots, set and read through IFXData with no
        /// checks.
        /// </summary>
        private IPeakList m_peakList;
        private INoiseResult m_noiseResult;
        /// <summary>
        /// Starts as LINE_MODE; IXYData.DefaultDrawingMode reads and writes it.
        /// </summary>
        private DrawingMode m_defaultDrawingMode;
        #endregion

        #region Protected Methods
        /// <summary>
        /// Hook where derived classes set drawing mode and axis labels. It is reached only through
        /// IXYData.InitializePlotPreferences.
        /// </summary>
        protected abstract void InitPlotPreferences(IPlotPreferences plotPrefs);
        #endregion // Protected Methods

        #region Internal methods
        /// <param name="chromData">Chromatogram data containing data to create the traces</param>
        internal QuantXYData (IChromSpecData chromData, String dataSourcePath) {
            // The arrays chromData returns are stored as references, and no copy is made here.
            // GetPoint reads both arrays at one index, so y needs at least as many entries as x.
            m_xArray = chromData.XArray;
            m_yArray = chromData.YArray;
            m_limits = new QuantXYLimits(m_xArray, m_yArray);
            m_desc = new QuantXYDataDescription();
            // A fresh data source for each trace. Its path is set through the description, so
            // IFXData.Description exposes it.
            m_desc.DataSource = new QuantDataSource();
            m_desc.DataSource.SourcePath = dataSourcePath;
            this.m_defaultDrawingMode = DrawingMode.LINE_MODE;
        }
        #endregion // Internal methods

        #region IFXDataProvider and IXYData  Members
        public int Count { 
            get {
                // Point count taken from the x array length, whereas IXYData.Count reads it from
                // the limits object.
                return m_xArray.Length;
            }
        }

        /// <summary>
        /// With copy true, the caller gets an independent array of the same length. With false, it
        /// gets the stored array itself, so writing into it changes this trace's data for every
        /// reader.
        /// </summary>
        public double[] GetXArray(bool copy) {
            if (copy) {
                double[] copyArray = new double[m_xArray.Length];
                m_xArray.CopyTo(copyArray, 0);
                return copyArray;
            }
            else {
                return m_xArray;
            }
        }
        
        /// <summary>
        /// Same copy rule as GetXArray, applied to the y values.
        /// </summary>
        public float[] GetYArray(bool copy) {
            if (copy) {
                float[] copyArray = new float[m_yArray.Length];
                m_yArray.CopyTo(copyArray, 0);
                return copyArray;
            }
            else {
                return m_yArray;
            }
        }
        #endregion // IFXDataProvider and IXYData  Members

        #region internal methods
        /// <summary>
        /// Internal, so only code in the same assembly, such as QuantChromatogram.InitTitle, sets
        /// the title; null is accepted.
        /// </summary>
        internal void SetTitle (String title) {
            this.m_title = title;
        }
        #endregion // internal methods


        #region IChromatogramData and IXYData  Members

        IFXStore IFXStore.Clone() {
            throw new NotImplementedException();
        }

        RangeCollection IFXStore.ContiguousXRanges {
            get { throw new NotImplementedException(); }
        }

        float IFXStore.DefaultYValue {
            get {
                throw new NotImplementedException();
            }
            set {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Returns the index of the stored x nearest to x, or -1 when the array is empty. Values
        /// below or above the range clamp to the first or last index, and a single point always
        /// gives 0.
        /// </summary>
        int IFXStore.IndexAtX(double x, ClosestType closeType) {
            int retVal = -1;
            if (closeType == ClosestType.NONE) {
                if (m_xArray.Length > 0) {
                    if (m_xArray.Length == 1) {
                        retVal = 0;
                    }
                    else {
                        if (x < m_xArray[0]) {
                            retVal = 0;
                        }
                        else if (x > m_xArray[m_xArray.Length - 1]) {
                            retVal = m_xArray.Length - 1;
                        } 
                        else {
                            // Requires m_xArray sorted ascending. A miss returns the bitwise
                            // complement of the insertion point, which is the index of the first
                            // larger value.
                            retVal = Array.BinarySearch(this.m_xArray,x);
                            if (retVal < 0) {
                                // Because x lies within the range, the insertion point is at least
                                // 1, so retVal - 1 is a valid index below.
                                retVal = ~retVal;
                                if (retVal >= m_xArray.Length) {
                                    retVal = m_xArray.Length - 1;
                                }
                                else if (x - m_xArray[retVal - 1] < m_xArray[retVal] - x) {
                                    --retVal;
                                }
                            }
                        }
                    }
                }
            }
            else {
                throw new NotImplementedException();
            }
            return retVal;
         }

        /// <summary>
        /// The same limits object is returned by IXYStore.Limits and IFXData.Limits.
        /// </summary>
        IFXLimits IFXStore.Limits {
            get { return this.m_limits; }
        }

        UncertaintyType IFXStore.UncertaintyType {
            get {
                throw new NotImplementedException();
            }
            set {
                throw new NotImplementedException();
            }
        }

        double IFXStore.XUncertainty {
            get {
                throw new NotImplementedException();
            }
            set {
                throw new NotImplementedException();
            }
        }

        int IFXStore.YMaxIndex(int minPoint, int maxPoint) {
            throw new NotImplementedException();
        }

        int IFXStore.YMinIndex(int minPoint, int maxPoint) {
            throw new NotImplementedException();
        }

        IXYStore IXYStore.Clone() {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Builds a new DataUnits on every read with only XUnit set. IXYData.DataUnits differs: it
        /// returns the shared QuantChromUnits object.
        /// </summary>
        IDataUnits IXYStore.DataUnits {
            get {
                DataUnits retVal = new DataUnits();
                retVal.XUnit = DataUnit.SIGNAL_TIME;
                return retVal;
            }
            set {
                throw new NotImplementedException();
            }
        }

        double IXYStore.GetAccumulationTime(int index) {
            throw new NotImplementedException();
        }

        /// <summary>
        /// No bounds check of its own, so an index outside either array throws
        /// IndexOutOfRangeException from the array access. The y value widens from float to double.
        /// </summary>
        void IXYStore.GetPoint(int index, out double x, out double y) {
            x = m_xArray[index];
            y = m_yArray[index];
        }

        /// <summary>
        /// Direct index into the x array, following the same range rule as GetPoint.
        /// </summary>
        double IXYStore.GetX(int index) {
            return m_xArray[index];
        }

        double IXYStore.GetY(int index) {
            return m_yArray[index];
        }

        int IXYStore.IndexOfMaximumY(double xMin, double xMax) {
            throw new NotImplementedException();
        }

        IXYLimits IXYStore.Limits {
            get { return this.m_limits; }
        }

        long IXYStore.PrecisionDigits {
            get {
                throw new NotImplementedException();
            }
            set {
                throw new NotImplementedException();
            }
        }

        DisplayPrecisionType IXYStore.PrecisionType {
            get {
                throw new NotImplementedException();
            }
            set {
                throw new NotImplementedException();
            }
        }

        XSamplingType IXYStore.XSamplingType {
            get {
                throw new NotImplementedException();
            }
            set {
                throw new NotImplementedException();
            }
        }

        IUnitsAndPrecision IXYStore.XUnitsAndPrecision {
            get { throw new NotImplementedException(); }
        }

        IUnitsAndPrecision IXYStore.YUnitsAndPrecision {
            get { throw new NotImplementedException(); }
        }
        #endregion // IChromatogramData and IXYData  Members

        #region IFXData Members

        bool IFXData.CheckDescriptionType(IDescription description) {
            throw new NotImplementedException();
        }

        bool IFXData.ClearResults() {
            throw new NotImplementedException();
        }

        IFXData IFXData.Clone() {
            throw new NotImplementedException();
        }

        void IFXData.CopyNormalizationInfoFrom(INormalizationInfo info) {
            throw new NotImplementedException();
        }

        double IFXData.DelayTime {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Description built in the constructor; its DataSource holds the path given there.
        /// </summary>
        IDescription IFXData.Description {
            get { return this.m_desc; }
        }

        double IFXData.FindBaselineAdjustedYMax(IRange range) {
            throw new NotImplementedException();
        }

        IFXLimits IFXData.Limits {
            get { return this.m_limits; }
        }

        bool IFXData.Manufactured {
            get { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Stored as given, with null allowed; this getter is the only reader in this class.
        /// </summary>
        INoiseResult IFXData.NoiseResult {
            get { return this.m_noiseResult;} 
            set {m_noiseResult = value;}
        }

        INormalizationInfo IFXData.NormalizationInfo {
            get { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Same plain storage as NoiseResult, with null allowed.
        /// </summary>
        IPeakList IFXData.PeakList {
            get { return this.m_peakList;} 
            set {m_peakList = value;}
        }

        void IFXData.RemoveCompoundInformation() {
            throw new NotImplementedException();
        }

        IResultList IFXData.ResultList {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        double IFXData.SamplingPeriod {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        string IFXData.Title2 {
            get { throw new NotImplementedException(); }
        }

        void IFXData.WriteFile(string filePath, string delimitor, bool appendData) {
            throw new NotImplementedException();
        }

        void IFXData.WriteXML(XmlWriter writer) {
            throw new NotImplementedException();
        }

        bool IFXData.XOfMaximumInRange(IRange range, out double xValue) {
            throw new NotImplementedException();
        }

        IXYProcessingHistory IFXData.XYProcessingHistory {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Returns the object itself, so store calls go to this class's explicit IFXStore members
        /// over the same arrays.
        /// </summary>
        IFXStore IFXData.XYStore {
            get { return this; }
            set { throw new NotImplementedException(); }
        }

        #endregion

        #region IXYData Members

        IAcqMetaData IXYData.AcquisitionMetaData {
            get { throw new NotImplementedException(); }
        }

        string IXYData.Compoundlabel {
            get {
                throw new NotImplementedException();
            }
            set {
                throw new NotImplementedException();
            }
        }

        IXYData IXYData.Clone() {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Empty body, so the container passed in is left as it was.
        /// </summary>
        void IXYData.ConvertToXUnit(IConvertibleValueContainer valueContainer) {
        }

        /// <summary>
        /// Count is taken from the limits object rather than from the x array as the public Count
        /// does.
        /// </summary>
        int IXYData.Count {
            get { return this.m_limits.Count; }
        }

        IPSetPrecision IXYData.CreatePSetPrecision() {
            throw new NotImplementedException();
        }

        IPSetUnits IXYData.CreatePSetUnits() {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Always the single shared QuantChromUnits instance, so every trace hands out the same
        /// object.
        /// </summary>
        IDataUnits IXYData.DataUnits {
            get { return QuantDataUnits.QuantChromUnits; }
            set {
                throw new NotImplementedException();
            }
        }

        DrawingMode IXYData.DefaultDrawingMode {
            get { return this.m_defaultDrawingMode; }
            set {this.m_defaultDrawingMode = value;}
        }

        bool IXYData.DefaultSuppressNegativeYValues {
            get {
                throw new NotImplementedException();
            }
            set {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Forwards to the abstract hook, so the derived class decides drawing mode and y axis
        /// label.
        /// </summary>
        void IXYData.InitializePlotPreferences(IPlotPreferences prefs) {
            InitPlotPreferences(prefs);
        }

        IXYLimits IXYData.Limits {
            get { return this.m_limits; }
        }

        /// <summary>
        /// Null until SetTitle has been called.
        /// </summary>
        string IXYData.Title {
            get { return this.m_title; }
        }

        void IXYData.WriteFile(string filePath, string delimitor, bool appendData) {
            throw new NotImplementedException();
        }

        void IXYData.WriteXML(XmlWriter writer) {
            throw new NotImplementedException();
        }

        IUnitsAndPrecision IXYData.XUnitsAndPrecision {
            get { throw new NotImplementedException();}
        }

        /// <summary>
        /// Like IFXData.XYStore, returns the object itself and serves IXYStore calls from the same
        /// fields.
        /// </summary>
        IXYStore IXYData.XYStore {
            get { return this; }
            set {
                throw new NotImplementedException();
            }
        }

        IUnitsAndPrecision IXYData.YUnitsAndPrecision {
            get { throw new NotImplementedException(); }
        }
        #endregion // IXYData Members

        #region IConsistency Members

        bool IConsistency.CheckingSuspended {
            get {
                throw new NotImplementedException();
            }
            set {
                throw new NotImplementedException();
            }
        }

        bool IConsistency.HasChanged {
            get { throw new NotImplementedException(); }
        }

        void IConsistency.MakeConsistent() {
            throw new NotImplementedException();
        }

        #endregion

        #region ICloneable Members

        object ICloneable.Clone() {
            throw new NotImplementedException();
        }

        #endregion

        #region IConvertibleValueContainer Members

        bool IConvertibleValueContainer.ConvertUnits(IPSetUnits units, IUnitsConverter converter) {
            throw new NotImplementedException();
        }

        bool IConvertibleValueContainer.UpdatePrecision() {
            throw new NotImplementedException();
        }

        #endregion

        #region IUnitsConverter Members

        void IUnitsConverter.Convert(DataUnit currentUnit, DataUnit newUnit, RangeCollection theCollection) {
            throw new NotImplementedException();
        }

        void IUnitsConverter.Convert(DataUnit currentUnit, DataUnit newUnit, IRange theRange) {
            throw new NotImplementedException();
        }

        void IUnitsConverter.Convert(DataUnit oldUnit, DataUnit newUnit, long[] values) {
            throw new NotImplementedException();
        }

        long IUnitsConverter.Convert(DataUnit oldUnit, DataUnit newUnit, long value) {
            throw new NotImplementedException();
        }

        void IUnitsConverter.Convert(DataUnit oldUnit, DataUnit newUnit, int[] values) {
            throw new NotImplementedException();
        }

        int IUnitsConverter.Convert(DataUnit oldUnit, DataUnit newUnit, int value) {
            throw new NotImplementedException();
        }

        void IUnitsConverter.Convert(DataUnit oldUnit, DataUnit newUnit, double[] values) {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Equal units return the value untouched. SIGNAL_MINUTES to SIGNAL_TIME divides by 60, so
        /// 120 becomes 2. SIGNAL_TIME to SIGNAL_MINUTES multiplies by 60, so 2 becomes 120, making
        /// the two branches inverses of each other.
        /// </summary>
        double IUnitsConverter.Convert(DataUnit oldUnit, DataUnit newUnit, double value) {
            if (oldUnit != newUnit) {
                switch (oldUnit) {
                    case DataUnit.SIGNAL_MINUTES :
                        if (newUnit == DataUnit.SIGNAL_TIME) {
                            return value/60.0;
                        } 
                        else {
                            throw new NotImplementedException();
                        }
                    case DataUnit.SIGNAL_TIME:
                        if (newUnit == DataUnit.SIGNAL_MINUTES) {
                            return value*60.0;
                        } 
                        else {
                            throw new NotImplementedException();
                        }
                    default:
                        throw new NotImplementedException();
                }
            }
            return value;
        }

        void IUnitsConverter.Interpolate(DataUnit oldUnit, DataUnit newUnit, IRange rangeValue) {
            throw new NotImplementedException();
        }

        void IUnitsConverter.Interpolate(DataUnit oldUnit, DataUnit newUnit, double[] values) {
            throw new NotImplementedException();
        }

        double IUnitsConverter.Interpolate(DataUnit oldUnit, DataUnit newUnit, double value) {
            throw new NotImplementedException();
        }

        #endregion

        #region IFXArrayStore Members

        float[] IFXArrayStore.GetAccumulationTimeArray() {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Hands out the stored x array itself with no copy, as GetXArray(false) does, so writes by
        /// the caller change this trace.
        /// </summary>
        double[] IFXArrayStore.GetXArray() {
            return this.m_xArray;
        }

        /// <summary>
        /// Hands out the stored y array with no copy, matching GetYArray(false).
        /// </summary>
        float[] IFXArrayStore.GetYArray() {
            return this.m_yArray;
        }

        IRange IFXArrayStore.MeasuredRange {
            get {
                throw new NotImplementedException();
            }
            set {
                throw new NotImplementedException();
            }
        }

        void IFXArrayStore.RefreshLimits() {
            throw new NotImplementedException();
        }

        void IFXArrayStore.SetData(double xstart, double xstep, float[] yarray, IRange measuredRange) {
            throw new NotImplementedException();
        }

        void IFXArrayStore.SetData(double[] xarray, float[] yarray, float[] accumTimeArray, int pointCount, IRange measuredRange) {
            throw new NotImplementedException();
        }

        void IFXArrayStore.SetData(double[] xarray, float[] yarray, int pointCount, IRange measuredRange) {
            throw new NotImplementedException();
        }

        void IFXArrayStore.SetX(int index, double x) {
            throw new NotImplementedException();
        }

        void IFXArrayStore.SetY(int index, double y) {
            throw new NotImplementedException();
        }

        #endregion
    }
}
