/*
 * Presents chromatogram data extracted under a filter as an MS and spectral chromatogram, adding
 * the time segments the caller supplies. Plot defaults are profile drawing with an abundance Y
 * label.
 */
using System;
using Agilent.MassSpectrometry.DataAnalysis;
using Agilent.MassSpectrometry.DataAnalysis.Quantitative.CoreDataTypes.Properties;

namespace Agilent.MassSpectrometry.DataAnalysis.Quantitative.CoreDataTypes
{
   public class QuantMSChromatogram : QuantChromatogram, IMSChromatogram, ISpectralChromatogram
   {
      /// <summary>
      /// Kept by reference; the TimeSegments getter returns this same collection.
      /// </summary>
      private RangeCollection m_timeSegments;
      public QuantMSChromatogram(IChromSpecData chromData, RangeCollection timeSegments, string dataSourcePath, IPSetExtractChrom chromFilter)
         : base(chromData, dataSourcePath, chromFilter)
      {
         m_timeSegments = timeSegments;
      }

      #region Required overrides
      protected override void InitPlotPreferences(IPlotPreferences prefs)
      {
         prefs.DrawingMode = DrawingMode.Profile;
         // The Y label is the enum member name of DataUnit.VsmAbundanceArbitrary turned into text,
         // not a resource string like the labels set in QuantSpectrum.
         prefs.YAxisLabel = DataUnit.VsmAbundanceArbitrary.ToString();
      }
      #endregion

      IMSChromatogram IMSChromatogram.Clone()
      {
         throw new NotImplementedException();
      }

      IMSChromDescription IMSChromatogram.Description
      {
         get { throw new NotImplementedException(); }
      }

      double IMSChromatogram.GetBasePeakMass(int indexPoint)
      {
         return 0;
      }

      RangeCollection IMSChromatogram.TimeSegments
      {
         get { return m_timeSegments; }
         set { throw new NotImplementedException(); }
      }

      ISpectralChromatogram ISpectralChromatogram.Clone()
      {
         throw new NotImplementedException();
      }

      ISpectralChromDescription ISpectralChromatogram.Description
      {
         // The base Description throws NotImplementedException, so this does too.
         get { return (ISpectralChromDescription)Description; }
      }

      bool ISpectralChromatogram.XValuesAreTime
      {
         get { throw new NotImplementedException(); }
         set { throw new NotImplementedException(); }
      }
      
   }  // class QuantMSChromatogram

   
}  // namespace Agilent.MassSpectrometry.DataAnalysis.Quantitative.CoreDataTypes
