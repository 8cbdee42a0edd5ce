/*
 * Describes x-y data by the one thing it stores: its data source. The data source is the only
 * working member. Every other IDescription, IConsistency, ICloneable and
 * IConvertibleValueContainer member throws NotSupportedException. As a result, the object cannot
 * be copied, serialised to XML, checked for consistency or converted to other units.
 */
using System;

using Agilent.MassSpectrometry.DataAnalysis;

namespace Agilent.MassSpectrometry.DataAnalysis.Quantitative.CoreDataTypes
{
    public class QuantXYDataDescription
        : IDescription
    {
        /// <summary>
        /// Backing field for IDescription.DataSource; it is null until a data source is assigned.
        /// </summary>
        private IDataSource m_dataSource;

        #region IDescription Members

        /// <summary>
        /// Copying fails through both this Clone and ICloneable.Clone below.
        /// </summary>
        IDescription Agilent.MassSpectrometry.DataAnalysis.IDescription.Clone()
        {
            throw new NotSupportedException();
        }

        CpdMiningAlgorithm Agilent.MassSpectrometry.DataAnalysis.IDescription.CpdMiningAlgorithm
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

        /// <summary>
        /// Stores and returns the data source exactly as given, with no validation.
        /// </summary>
        IDataSource Agilent.MassSpectrometry.DataAnalysis.IDescription.DataSource
        {
            get
            {
                return m_dataSource;
            }
            set
            {
                m_dataSource = value;
            }
        }

        /// <summary>
        /// Read-only, and any read throws NotSupportedException.
        /// </summary>
        double Agilent.MassSpectrometry.DataAnalysis.IDescription.DelayTime
        {
            get
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Writing this description as XML is not supported and throws.
        /// </summary>
        void Agilent.MassSpectrometry.DataAnalysis.IDescription.WriteXml(System.Xml.XmlWriter writer)
        {
            throw new NotSupportedException();
        }

        #endregion

        #region IConsistency Members

        /// <summary>
        /// All IConsistency members throw, including the CheckingSuspended setter.
        /// </summary>
        bool Agilent.MassSpectrometry.DataAnalysis.IConsistency.CheckingSuspended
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

        bool Agilent.MassSpectrometry.DataAnalysis.IConsistency.HasChanged
        {
            get
            {
                throw new NotSupportedException();
            }
        }

        void Agilent.MassSpectrometry.DataAnalysis.IConsistency.MakeConsistent()
        {
            throw new NotSupportedException();
        }

        #endregion

        #region ICloneable Members

        object System.ICloneable.Clone()
        {
            throw new NotSupportedException();
        }

        #endregion

        #region IConvertibleValueContainer Members

        /// <summary>
        /// Unit conversion and precision updates both throw rather than returning false.
        /// </summary>
        bool Agilent.MassSpectrometry.DataAnalysis.IConvertibleValueContainer.ConvertUnits(IPSetUnits units, IUnitsConverter converter)
        {
            throw new NotSupportedException();
        }

        bool Agilent.MassSpectrometry.DataAnalysis.IConvertibleValueContainer.UpdatePrecision()
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
