/*
 * Summarizes a file's MS scans as an overall scan-type flag set, a polarity and a list of
 * per-scan-type entries, and answers IBDAMSScanFileInformation queries from them. Lookups by scan
 * type search the list in order. MRM transitions are gathered from the first entry whose scan type
 * includes the MRM flag and are then cached. MSLevel is derived from the overall scan type through
 * the Enums conversions.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Agilent.MassSpectrometry.DataAnalysis;
using Agilent.MassSpectrometry.DataAnalysis.Quantitative.CoreDataTypes.Properties;

namespace Agilent.MassSpectrometry.DataAnalysis.Quantitative.CoreDataTypes
{
   public class QuantMSScanFileInfo : IBDAMSScanFileInformation, ICloneable, IEnumerable
   {
      private MSScanType m_scanType;
      private IonPolarity m_polarity;
      /// <summary>
      /// Held by reference from the constructor. The lookup and MRM code read it in list order, so
      /// that order decides which entry is used when scan types repeat.
      /// </summary>
      private List<QuantMSScanTypeInfo> m_scanTypeInfo;
      /// <summary>
      /// Null means not yet computed, and MRMTransitions fills it on first read. After that,
      /// changes to the scan-type list are not reflected.
      /// </summary>
      private IRange[] m_mrmTransitions;

      /// <summary>
      /// Defaults to no MS scans, both polarities and an empty scan-type list.
      /// </summary>
      public QuantMSScanFileInfo() : this(MSScanType.NoMS, IonPolarity.Both, new List<QuantMSScanTypeInfo>()) { }

      public QuantMSScanFileInfo(MSScanType scanType, IonPolarity polarity, List<QuantMSScanTypeInfo> scanTypeInfo)
      {
         m_scanType = scanType;
         m_polarity = polarity;
         m_scanTypeInfo = scanTypeInfo;
         m_mrmTransitions = null;
      }

      IBDAMSScanFileInformation IBDAMSScanFileInformation.Clone()
      {
         throw new NotImplementedException();
      }

      ICoreList<double> IBDAMSScanFileInformation.CollisionEnergies
      {
         get { throw new NotImplementedException(); }
      }

      double[] IBDAMSScanFileInformation.CollisionEnergy
      {
         get { throw new NotImplementedException(); }
      }

      bool IBDAMSScanFileInformation.Contains(MSScanType key)
      {
         throw new NotImplementedException();
      }

      DeviceType IBDAMSScanFileInformation.DeviceType
      {
         get { throw new NotImplementedException(); }
      }

      bool IBDAMSScanFileInformation.FileHasMassSpectralData
      {
         get { throw new NotImplementedException(); }
      }

      double[] IBDAMSScanFileInformation.FragmentorVoltage
      {
         get { throw new NotImplementedException(); }
      }

      ICoreList<double> IBDAMSScanFileInformation.FragmentorVoltages
      {
         get { throw new NotImplementedException(); }
      }

      /// <summary>
      /// ToArray gives a new array on each call, so callers cannot change the list through it,
      /// though the entries are the same objects.
      /// </summary>
      IBDAMSScanTypeInformation[] IBDAMSScanFileInformation.GetMSScanTypeInformation()
      {
         return m_scanTypeInfo.ToArray();
      }

      /// <summary>
      /// Matches by exact equality, so a combined flag value only finds an entry stored with that
      /// same combination. The first match in list order wins, and null comes back when nothing
      /// matches or the list is empty.
      /// </summary>
      IBDAMSScanTypeInformation IBDAMSScanFileInformation.GetMSScanTypeInformation(MSScanType scanType)
      {
         foreach (IBDAMSScanTypeInformation scanTypeInfo in m_scanTypeInfo)
         {
            if (scanTypeInfo.MSScanType == scanType)
            {
               return scanTypeInfo;
            }
         }
         return null;
      }

      IonizationMode IBDAMSScanFileInformation.IonModes
      {
         get { throw new NotImplementedException(); }
      }

      IonPolarity IBDAMSScanFileInformation.IonPolarity
      {
         get { return m_polarity; }
      }

      bool IBDAMSScanFileInformation.IsFixedCycleLengthDataPresent()
      {
         throw new NotImplementedException();
      }

      bool IBDAMSScanFileInformation.IsMultipleSpectraPerScanPresent()
      {
         throw new NotImplementedException();
      }

      IRange[] IBDAMSScanFileInformation.MRMTransitions
      {
         get
         {
            // An empty array is non-null, so it is cached as well and the scan is not repeated
            // when there is no MRM entry.
            if (m_mrmTransitions == null)
            {
               m_mrmTransitions = GetMRMTransitions();
            }
            return m_mrmTransitions;
         }
      }

      MSLevel IBDAMSScanFileInformation.MSLevel
      {
         get
         {
            // Converts the MSScanType flags to ScanType first, then maps that ScanType to an MS
            // level.
            ScanType scanType = Enums.ToScanType(m_scanType);
            return Enums.ToMSLevel(scanType);
         }
      }

      IRange IBDAMSScanFileInformation.MassRange
      {
         get { throw new NotImplementedException(); }
      }

      double IBDAMSScanFileInformation.MzScanRangeMaximum
      {
         get { throw new NotImplementedException(); }
      }

      double IBDAMSScanFileInformation.MzScanRangeMinimum
      {
         get { throw new NotImplementedException(); }
      }

      double[] IBDAMSScanFileInformation.SIMIons
      {
         get { throw new NotImplementedException(); }
      }

      int[] IBDAMSScanFileInformation.ScanMethodNumbers
      {
         get { throw new NotImplementedException(); }
      }

      MSScanType IBDAMSScanFileInformation.ScanTypes
      {
         get { return m_scanType; }
      }

      int IBDAMSScanFileInformation.ScanTypesInformationCount
      {
         get { throw new NotImplementedException(); }
      }

      MSStorageMode IBDAMSScanFileInformation.SpectraFormat
      {
         get { throw new NotImplementedException(); }
      }

      long IBDAMSScanFileInformation.TotalScansPresent
      {
         get { throw new NotImplementedException(); }
      }

      object ICloneable.Clone()
      {
         throw new NotImplementedException();
      }

      IEnumerator IEnumerable.GetEnumerator()
      {
         throw new NotImplementedException();
      }

      /// <summary>
      /// Builds the transition ranges from the first MRM entry's scan info. It returns an empty
      /// array when no entry has the MRM flag.
      /// </summary>
      private IRange[] GetMRMTransitions()
      {
         List<IRange> mrmTransList = new List<IRange>();
         foreach (IBDAMSScanTypeInformation scanTypeInfo in m_scanTypeInfo)
         {
            // Bitwise test: an entry qualifies whenever its flags include MRM, even when combined
            // with other scan types.
            if ((scanTypeInfo.MSScanType & MSScanType.MRM) > 0)
            {
               // The list holds only QuantMSScanTypeInfo, so this cast back from the interface
               // succeeds for any non-null entry.
               QuantMSScanTypeInfo q1ScanTypeInfo = scanTypeInfo as QuantMSScanTypeInfo;
               // Copying into a SortedDictionary orders the groups by their double key, ascending.
               // For example, keys 5.2 and 1.8 put the 1.8 group's transitions first, whatever
               // order the source dictionary used.
               SortedDictionary<double, List<Transition>>
                  mrmTransDict = new SortedDictionary<double, List<Transition>>(q1ScanTypeInfo.QuantScanInfo.GetMRMTransitions());
               List<Transition> mrmTransitions = new List<Transition>();
               foreach (double time in mrmTransDict.Keys)
               {
                  mrmTransitions.AddRange(mrmTransDict[time]);
               }
               foreach (Transition trans in mrmTransitions)
               {
                  // Each range is built from the precursor and product m/z in that order, so it
                  // pairs two m/z values rather than spanning one interval.
                  mrmTransList.Add(new MinMaxRange(trans.PrecursorMz, trans.ProductMz));
               }
               // Stops after the first MRM entry, so transitions from any later MRM entries are
               // not included.
               break;
            }
         }
         return mrmTransList.ToArray();
      }

   }  // class QuantMSScanFileInfo
}  // namespace Agilent.MassSpectrometry.DataAnalysis.Quantitative.CoreDataTypes
