/*
 * Describes one MS scan type of a file. It fetches the polarity and selected m/z values from an
 * IQuantMSScanInfo on first use and caches them. Clones share the same scan-info source but start
 * with empty caches.
 */
using System;
using System.Collections.Generic;
using Agilent.MassSpectrometry.DataAnalysis;
using Agilent.MassSpectrometry.DataAnalysis.Quantitative.CoreDataTypes.Properties;

namespace Agilent.MassSpectrometry.DataAnalysis.Quantitative.CoreDataTypes
{
   public class QuantMSScanTypeInfo : IBDAMSScanTypeInformation, ICloneable
   {
      private IQuantMSScanInfo m_scanInfo;
      private MSScanType m_scanType;
      /// <summary>
      /// IonPolarity.Both acts as the "not loaded" marker. While the value is Both the getter asks
      /// the source again, so a source that itself reports Both is queried on every read.
      /// </summary>
      private IonPolarity m_polarities;
      /// <summary>
      /// Null until SelectedMZs first loads it from the scan-info source.
      /// </summary>
      private List<double> m_selectedMZs;

      public QuantMSScanTypeInfo(MSScanType scanType, IQuantMSScanInfo scanInfo)
      {
         m_scanType = scanType;
         m_scanInfo = scanInfo;
         m_polarities = IonPolarity.Both;
         m_selectedMZs = null;
      }

      public IQuantMSScanInfo QuantScanInfo { get { return m_scanInfo; } }

      IonPolarity IBDAMSScanTypeInformation.IonPolarities
      {
         get
         {
            if (m_polarities == IonPolarity.Both)
            {
               m_polarities = m_scanInfo.GetPolarity(m_scanType);
            }
            return m_polarities;
         }
      }

      MSScanType IBDAMSScanTypeInformation.MSScanType
      {
         get { return m_scanType; }
      }

      double[] IBDAMSScanTypeInformation.MzOfInterest
      {
         // A new array is built on each call, so the cached list is not exposed.
         get { return SelectedMZs.ToArray(); }
      }

      /// <summary>
      /// Both Clone methods build a new instance from the scan type and source only, so the clone
      /// fetches polarity and m/z values again.
      /// </summary>
      public object Clone()
      {
         return new QuantMSScanTypeInfo(m_scanType, m_scanInfo);
      }

      IBDAMSScanTypeInformation IBDAMSScanTypeInformation.Clone()
      {
         return new QuantMSScanTypeInfo(m_scanType, m_scanInfo);
      }

      bool IBDAMSScanTypeInformation.Contains(double mzOfInterest)
      {
         // Uses exact double equality through List.Contains, with no tolerance, so an m/z that
         // differs in its last digit does not match.
         return SelectedMZs.Contains(mzOfInterest);
      }

      private List<double> SelectedMZs
      {
         get
         {
            if (m_selectedMZs == null)
            {
               m_selectedMZs = m_scanInfo.GetSelectedMZs(m_scanType);
            }
            return m_selectedMZs;
         }
      }
   }  // class QuantMSScanTypeInfo

   
}  // namespace Agilent.MassSpectrometry.DataAnalysis.Quantitative.CoreDataTypes
