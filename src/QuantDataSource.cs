/*
 * Holds the path a trace was read from. QuantXYData creates one per trace and sets its path
 * through the IDataSource interface. All members are explicit interface implementations, so
 * callers reach them only through an interface reference.
 */
using System;
using System.Xml;

namespace Agilent.MassSpectrometry.DataAnalysis.Quantitative.CoreDataTypes {
	public class QuantDataSource : IDataSource, IConsistency, ICloneable {
		#region Private fields
		private String m_sourcePath;
		#endregion
		#region IDataSource Members

		DataSourceType IDataSource.DataSourceType {
			get {
				throw new NotImplementedException();
			}
			set {
				throw new NotImplementedException();
			}
		}

		String IDataSource.SourceName {
			get { throw new NotImplementedException(); }
		}


		/// <summary>
		/// The only stored state. Get and set go straight to the field with no checks, so null or
		/// empty paths pass through unchanged.
		/// </summary>
		String IDataSource.SourcePath {
			get { return this.m_sourcePath; }
			set { this.m_sourcePath = value; }
		}

		string IDataSource.SourceTitle {
			get { throw new NotImplementedException(); }
		}

		void IDataSource.WriteXml(XmlWriter writer) {
			throw new NotImplementedException();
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
		
		void IConsistency.MakeConsistent() {}

		#endregion

		#region ICloneable Members

		object ICloneable.Clone() {
			throw new NotImplementedException();
		}

		#endregion
	}
}
