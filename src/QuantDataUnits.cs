/*
 * Supplies fixed axis units and value types for quantitation chromatograms. The constructor is
 * private, so QuantChromUnits is the only instance the class creates. QuantXYData returns it from
 * IXYData.DataUnits, and callers read its four values through the explicit IDataUnits getters.
 */
using System;

namespace Agilent.MassSpectrometry.DataAnalysis.Quantitative.CoreDataTypes {
	public class QuantDataUnits : IDataUnits, IConsistency, ICloneable {
		#region Private fields
		DataUnit m_xUnit, m_yUnit;
		DataValueType m_xType, m_yType;
		#endregion

		/// <summary>
		/// Time on the x axis in SIGNAL_TIME units and absolute abundance on the y axis, held in
		/// one object shared by every caller.
		/// </summary>
		public static QuantDataUnits QuantChromUnits = 
			new QuantDataUnits(DataUnit.SIGNAL_TIME, DataValueType.TIME, DataUnit.ABSOLUTE_ABUNDANCE, DataValueType.ABUNDANCE);


		#region Constructors
		/// <summary>
		/// Private, so the four values can only be fixed here when the shared instance is created.
		/// </summary>
		private QuantDataUnits (DataUnit xUnit, DataValueType xType, DataUnit yUnit, DataValueType yType) {
			m_xUnit = xUnit;
			m_xType = xType;
			m_yUnit = yUnit;
			m_yType = yType;
		}
		#endregion

		#region IDataUnits Members

		IDataUnits IDataUnits.Clone() {
			throw new NotImplementedException();
		}

		/// <summary>
		/// Each getter returns the value fixed at construction, so every reader sees the same
		/// units.
		/// </summary>
		DataUnit IDataUnits.XUnit {
			get { return m_xUnit;}
			set {
				throw new NotImplementedException();
			}
		}

		DataValueType IDataUnits.XValueType {
			get { return m_xType;}
			set {
				throw new NotImplementedException();
			}
		}

		DataUnit IDataUnits.YUnit {
			get { return m_yUnit;}
			set {
				throw new NotImplementedException();
			}
		}


		DataValueType IDataUnits.YValueType {
			get { return m_yType;}
			set {
				throw new NotImplementedException();
			}
		}

		#endregion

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
	}
}
