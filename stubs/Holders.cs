// Stand-in for the outside data-analysis library, which no package registry serves: plain
// settable holders for units and spectrum descriptions.
namespace Agilent.MassSpectrometry.DataAnalysis
{
    public class DataUnits : IDataUnits
    {
        private DataUnit m_xUnit;
        private DataValueType m_xValueType;
        private DataUnit m_yUnit;
        private DataValueType m_yValueType;

        public DataUnit XUnit { get { return m_xUnit; } set { m_xUnit = value; } }
        public DataValueType XValueType { get { return m_xValueType; } set { m_xValueType = value; } }
        public DataUnit YUnit { get { return m_yUnit; } set { m_yUnit = value; } }
        public DataValueType YValueType { get { return m_yValueType; } set { m_yValueType = value; } }

        public IDataUnits Clone()
        {
            return (DataUnits)MemberwiseClone();
        }
    }

    public class MSDetails
    {
        private MSScanType m_msScanType;
        private IonPolarity m_ionPolarity;
        private RangeCollection m_mzOfInterest;
        private double m_collisionEnergy;

        public MSScanType MSScanType { get { return m_msScanType; } set { m_msScanType = value; } }
        public IonPolarity IonPolarity { get { return m_ionPolarity; } set { m_ionPolarity = value; } }
        public RangeCollection MZOfInterest { get { return m_mzOfInterest; } set { m_mzOfInterest = value; } }
        public double CollisionEnergy { get { return m_collisionEnergy; } set { m_collisionEnergy = value; } }
    }

    public class MassSpecDescription : IMassSpecDescription
    {
        private RangeCollection m_acqTimeRanges;
        private IDataSource m_dataSource;
        private MSDetails m_msDetails;

        public RangeCollection AcqTimeRanges { get { return m_acqTimeRanges; } set { m_acqTimeRanges = value; } }
        public IDataSource DataSource { get { return m_dataSource; } set { m_dataSource = value; } }
        public MSDetails MSDetails { get { return m_msDetails; } set { m_msDetails = value; } }
    }
}
