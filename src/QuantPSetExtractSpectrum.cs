/*
 * Holds the parameter set for extracting a spectrum: spectrum type, range filters, polarity and
 * scan-type filters, storage type, device and wavelength settings, and several flags. Most
 * settings are reached only through explicit IPSetExtractSpectrum members backed by the private
 * fields. DeviceName, the wavelength ranges, SignalName, UseReference and NeedTitle are ordinary
 * public properties instead. Several interface members have no backing field; they throw
 * NotSupportedException on every get and set, and Clone and Equals never touch them. CloneImpl
 * sends base-class cloning through the interface Clone, so both paths build the same copy.
 */
using System;
using System.Collections.Generic;

using Agilent.MassSpectrometry.DataAnalysis;


namespace Agilent.MassSpectrometry.DataAnalysis.Quantitative.CoreDataTypes
{
	public class QuantPSetExtractSpectrum
        : QuantPSet
        , IPSetExtractSpectrum
	{
        /// <summary>
        /// Every field below is copied by Clone and compared by Equals.
        /// </summary>
        private SpecType m_spectrumType;
        private IRange m_collisionEnergy;
        private DesiredMSStorageType m_desiredMSStorage;
        private string m_deviceName;
        private IRange m_fragmentorVoltage;
        private IRange m_massRange;
        private IonPolarity m_ionPolarityFilter;
        private MSScanType m_msScanTypeFilter;
        private RangeCollection m_mzOfInterestFilter;
        private long m_ordinalNumber;
	    private IRange m_referenceWavelength;
        private RangeCollection m_scanRange;
        private string m_signalName;
        private IRange m_signalWavelength;
        private bool m_useReference;
        private bool m_averageSpectrum;
        private bool m_needTitle;

		/// <summary>
		/// Public rather than an interface member, so Equals must cast other to this class to read
		/// it.
		/// </summary>
		public string DeviceName
		{
			get
			{
				return m_deviceName;
			}
			set
			{
				m_deviceName = value;
			}
		}

		public IRange ReferenceWavelength
		{
			get
			{
				return m_referenceWavelength;
			}
			set
			{
				m_referenceWavelength = value;
			}
		}

		public string SignalName
		{
			get
			{
				return m_signalName;
			}
			set
			{
				m_signalName = value;
			}
		}

		public IRange SignalWavelength
		{
			get
			{
				return m_signalWavelength;
			}
			set
			{
				m_signalWavelength = value;
			}
		}

		public bool UseReference
		{
			get
			{
				return m_useReference;
			}
			set
			{
				m_useReference = value;
			}
		}

		/// <summary>
		/// Copied by Clone and compared by Equals like the other flags.
		/// </summary>
		public bool NeedTitle
		{
			get
			{
				return m_needTitle;
			}
			set
			{
				m_needTitle = value;
			}
		}

		#region IPSetExtractSpectrum Members

        /// <summary>
        /// Copied by Clone and compared by Equals like the other flags.
        /// </summary>
        bool IPSetExtractSpectrum.AverageSpectrum
        {
            get
            {
                return m_averageSpectrum;
            }
            set
            {
                m_averageSpectrum = value;
            }
        }

        /// <summary>
        /// Value fields are copied directly. Each range or range collection is copied through its
        /// own Clone, so the copy and the source do not share range objects. Unset (null) ranges
        /// stay null.
        /// </summary>
        IPSetExtractSpectrum IPSetExtractSpectrum.Clone()
        {
            // Starts from the parameterless constructor and sets each field on the copy.
            QuantPSetExtractSpectrum clone= new QuantPSetExtractSpectrum();

            clone.m_spectrumType= m_spectrumType;
            clone.m_collisionEnergy= (this.m_collisionEnergy==null) ? null : this.m_collisionEnergy.Clone();
            clone.m_desiredMSStorage = m_desiredMSStorage;
            clone.m_deviceName= m_deviceName;
            clone.m_fragmentorVoltage = (this.m_fragmentorVoltage==null) ? null : this.m_fragmentorVoltage.Clone();
            clone.m_massRange = (this.m_massRange==null) ? null : this.m_massRange.Clone();
            clone.m_ionPolarityFilter = m_ionPolarityFilter;
            clone.m_msScanTypeFilter = m_msScanTypeFilter;
            clone.m_mzOfInterestFilter = (this.m_mzOfInterestFilter==null) ? null : this.m_mzOfInterestFilter.Clone();
            clone.m_ordinalNumber = m_ordinalNumber;
            clone.m_referenceWavelength = (this.m_referenceWavelength==null) ? null : this.m_referenceWavelength.Clone();
            clone.m_scanRange = (this.m_scanRange==null) ? null : this.m_scanRange.Clone();
            clone.m_signalName= m_signalName;
            clone.m_signalWavelength = (this.m_signalWavelength==null) ? null : this.m_signalWavelength.Clone();
            clone.m_useReference= m_useReference;
            clone.m_averageSpectrum= m_averageSpectrum;
            // Set through the property, with the same effect as assigning m_needTitle.
            clone.NeedTitle= this.NeedTitle;

            return clone;
        }

        IRange IPSetExtractSpectrum.CollisionEnergy
        {
            get
            {
                return m_collisionEnergy;
            }
            set
            {
                m_collisionEnergy = value;
            }
        }

        DesiredMSStorageType IPSetExtractSpectrum.DesiredMSStorage
        {
            get
            {
                return m_desiredMSStorage;
            }
            set
            {
                m_desiredMSStorage = value;
            }
        }

        /// <summary>
        /// Reads the device, wavelength, reference and title members from other as a
        /// QuantPSetExtractSpectrum, so any other implementation compares unequal. Ranges are
        /// compared through object.Equals, so two unset (null) ranges count as equal.
        /// </summary>
        bool IPSetExtractSpectrum.Equals(IPSetExtractSpectrum other)
        {
            // The as-cast gives null both for a null argument and for any other implementation.
            // Because otherP != null is tested first, such cases return false before any member of
            // other is read.
            QuantPSetExtractSpectrum otherP= other as QuantPSetExtractSpectrum;

            return (
                otherP != null &&
                other.SpectrumType == this.m_spectrumType &&
                object.Equals(other.CollisionEnergy, this.m_collisionEnergy) &&
                other.DesiredMSStorage == this.m_desiredMSStorage &&
                otherP.DeviceName == this.m_deviceName &&
                object.Equals(other.FragmentorVoltage, this.m_fragmentorVoltage) &&
                object.Equals(other.MassRange, this.m_massRange) &&
                other.IonPolarityFilter == this.m_ionPolarityFilter &&
                other.MSScanTypeFilter == this.m_msScanTypeFilter &&
                object.Equals(other.MzOfInterestFilter, this.m_mzOfInterestFilter) &&
                other.OrdinalNumber == this.m_ordinalNumber &&
                object.Equals(otherP.ReferenceWavelength, this.m_referenceWavelength) &&
                object.Equals(other.ScanRange, this.m_scanRange) &&
                otherP.SignalName== this.m_signalName &&
                object.Equals(otherP.SignalWavelength, this.m_signalWavelength) &&
                otherP.UseReference== this.m_useReference &&
                otherP.NeedTitle == this.NeedTitle &&
                other.AverageSpectrum == this.m_averageSpectrum
                );
        }

        /// <summary>
        /// Has no backing field; any read or write throws NotSupportedException.
        /// </summary>
        bool IPSetExtractSpectrum.ExtractByCycle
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

        IRange IPSetExtractSpectrum.FragmentorVoltage
        {
            get
            {
                return m_fragmentorVoltage;
            }
            set
            {
                m_fragmentorVoltage = value;
            }
        }

        IonPolarity IPSetExtractSpectrum.IonPolarityFilter
        {
            get
            {
                return m_ionPolarityFilter;
            }
            set
            {
                m_ionPolarityFilter = value;
            }
        }

        /// <summary>
        /// Like ExtractByCycle, this member is not stored and always throws, so no caller can rely
        /// on it here.
        /// </summary>
        IonizationMode IPSetExtractSpectrum.IonizationMode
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
        /// Not stored; both accessors throw NotSupportedException.
        /// </summary>
        MSLevel IPSetExtractSpectrum.MSLevelFilter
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
        /// Stored as given and compared with == in Equals.
        /// </summary>
        MSScanType IPSetExtractSpectrum.MSScanTypeFilter
        {
            get
            {
                return m_msScanTypeFilter;
            }
            set
            {
                m_msScanTypeFilter = value;
            }
        }

        IRange IPSetExtractSpectrum.MassRange
        {
            get
            {
                return m_massRange;
            }
            set
            {
                m_massRange = value;
            }
        }

        /// <summary>
        /// Not stored; both accessors throw NotSupportedException.
        /// </summary>
        bool IPSetExtractSpectrum.MassUnits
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
        /// The setter keeps the collection it is given. Only Clone makes a separate copy, through
        /// RangeCollection.Clone.
        /// </summary>
        RangeCollection IPSetExtractSpectrum.MzOfInterestFilter
        {
            get
            {
                return m_mzOfInterestFilter;
            }
            set
            {
                m_mzOfInterestFilter = value;
            }
        }

        /// <summary>
        /// Compared exactly in Equals. Clone copies it unchanged, so two clones share the same
        /// ordinal number.
        /// </summary>
        long IPSetExtractSpectrum.OrdinalNumber
        {
            get
            {
                return m_ordinalNumber;
            }
            set
            {
                m_ordinalNumber = value;
            }
        }

        /// <summary>
        /// Not stored; reading or assigning the list throws NotSupportedException.
        /// </summary>
        List<int> IPSetExtractSpectrum.ScanIds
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
        /// Not stored; both accessors throw NotSupportedException.
        /// </summary>
        long IPSetExtractSpectrum.ScanMethodNumber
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

        RangeCollection IPSetExtractSpectrum.ScanRange
        {
            get
            {
                return m_scanRange;
            }
            set
            {
                m_scanRange = value;
            }
        }

        SpecType IPSetExtractSpectrum.SpectrumType
        {
            get
            {
                return m_spectrumType;
            }
            set
            {
                m_spectrumType = value;
            }
        }

        /// <summary>
        /// Not stored. UV device selection here goes through the public DeviceName property
        /// instead.
        /// </summary>
        string IPSetExtractSpectrum.UVDeviceName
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

        #endregion

        /// <summary>
        /// Base-class cloning is routed to the interface Clone, so both paths produce identical
        /// field-by-field copies.
        /// </summary>
        protected override object CloneImpl()
        {
            return (( IPSetExtractSpectrum ) this).Clone();
        }

	}
}
