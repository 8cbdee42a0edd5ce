/*
 * Presents extracted XY data as spectra. QuantSpectrum plots milli-absorbance against wavelength,
 * and QuantMassSpectrum reuses it to plot abundance against m/z, choosing Profile or XAxisRelative
 * drawing from a flag. Both keep the extraction filter, which supplies the plot title and the
 * description that QuantSpectrum builds on request. At construction, a filter whose only m/z range
 * runs from zero to zero has that range cleared, so it never reaches the description as an m/z of
 * interest.
 */
using System;
using Agilent.MassSpectrometry.DataAnalysis;
using Agilent.MassSpectrometry.DataAnalysis.Quantitative.CoreDataTypes.Properties;

namespace Agilent.MassSpectrometry.DataAnalysis.Quantitative.CoreDataTypes
{
   #region QuantSpectrum

   public class QuantSpectrum : QuantXYData, ISpectrum
   {
      private IPSetExtractSpectrum m_specFilter;

      /// <summary>
      /// filter must be non-null, because RemoveZeroDefaultMzOfInterest reads it right after the
      /// base constructor runs.
      /// </summary>
      public QuantSpectrum(IChromSpecData specData, IPSetExtractSpectrum filter, string dataSourcePath)
         : base(specData, dataSourcePath)
      {
         m_specFilter = filter;
         RemoveZeroDefaultMzOfInterest();
      }

      public IPSetExtractSpectrum SpecFilter
      {
         get { return m_specFilter; }
      }

      public void InitTitle(PlotTitles titles, string dataDirectory, double scanStep)
      {
         // Title text comes from PlotTitles, using the filter, data directory and scan step.
         SetTitle(titles.GetSpectrumTitle(SpecFilter, dataDirectory, scanStep));
      }

      #region Required overrides

      protected override void InitPlotPreferences(IPlotPreferences prefs)
      {
         // Uses whatever DefaultDrawingMode holds at this point. Reading Description sets it to
         // XAxisRelative, so the result can depend on whether Description was read first.
         prefs.DrawingMode = ((IXYData)this).DefaultDrawingMode;
         prefs.YAxisLabel = Resources.MilliAbsorbanceUnits;
         prefs.XAxisLabel = Resources.WavelengthAxisLabel;
         prefs.XAxisUnitLabel = Resources.WavelengthUnitsLabel;
      }

      #endregion

      /// <summary>
      /// Remove zero-valued default range of IPSetExtractSpectrum.MzOfInterestFilter
      /// if in single mode.
      /// </summary>
      private void RemoveZeroDefaultMzOfInterest()
      {
         // Clear acts on the collection this property returned. For example, a single range 0–0 is
         // emptied, while a single range 0–500, or two ranges of any values, are left alone.
         RangeCollection ranges = m_specFilter.MzOfInterestFilter;
         if (ranges != null && ranges.Count == 1)
         {
            IRange range = ranges[0];
            if (range.Start == 0 && range.End == 0)
            {
               ranges.Clear();
            }
         }
      }

      bool ISpectrum.BkgrndIndicator
      {
         get { throw new NotImplementedException(); }
         set { throw new NotImplementedException(); }
      }

      ISpectrum ISpectrum.Clone()
      {
         throw new NotImplementedException();
      }

      ISpecDescription ISpectrum.Description
      {
         get
         {
            // A new description is built on every read. Acquisition time ranges, scan type,
            // polarity and m/z of interest come straight from the filter.
            MassSpecDescription desc = new MassSpecDescription();
            desc.AcqTimeRanges = m_specFilter.ScanRange;
            desc.DataSource = new QuantDataSource();
            // The source path is taken from this object's IFXData description, not stored in this
            // class.
            desc.DataSource.SourcePath = ((IFXData)this).Description.DataSource.SourcePath;
            IMassSpecDescription msSpecDesc = desc;
            MSDetails details = new MSDetails();
            details.MSScanType = m_specFilter.MSScanTypeFilter;
            details.IonPolarity = m_specFilter.IonPolarityFilter;
            details.MZOfInterest = m_specFilter.MzOfInterestFilter;
            IRange ceRange = m_specFilter.CollisionEnergy;
            // A null or empty range leaves CollisionEnergy at its default. Otherwise the midpoint
            // is stored; for example, 10–30 gives 20.
            if (ceRange != null && !ceRange.IsEmpty())
            {
               details.CollisionEnergy = 0.5 * (ceRange.Start + ceRange.End);  // it's a range, just placeholder
            }
            msSpecDesc.MSDetails = details;
            IXYData xyData = this;
            // Side effect: each read of Description switches the default drawing mode to
            // XAxisRelative.
            xyData.DefaultDrawingMode = DrawingMode.XAxisRelative;
            return desc;
         }
      }
      
      int ISpectrum.PeakId
      {
         get
         {
            throw new NotImplementedException();
         }
         set
         {
            throw new NotImplementedException();
         }
      }

      
   }  // class QuantSpectrum

   #endregion  // class QuantSpectrum

   #region QuantMassSpectrum

   public class QuantMassSpectrum : QuantSpectrum, IMassSpectrum
   {
      /// <summary>
      /// Chooses Profile or XAxisRelative drawing and is reported by IsProfile.
      /// </summary>
      private bool m_isProfileData;

      public QuantMassSpectrum(IChromSpecData specData, IPSetExtractSpectrum filter, 
         string dataSourcePath, bool isProfileData) 
         : base(specData, filter, dataSourcePath)
      {
         m_isProfileData = isProfileData;
      }

      /// <summary>
      /// Declared without override or new, this hides QuantSpectrum.InitTitle. The bodies are the
      /// same, so either call produces the same title.
      /// </summary>
      public void InitTitle(PlotTitles titles, string dataDirectory, double scanStep)
      {
         SetTitle(titles.GetSpectrumTitle(SpecFilter, dataDirectory, scanStep));
      }

      protected override void InitPlotPreferences(IPlotPreferences prefs)
      {
         // Replaces the milli-absorbance and wavelength labels that QuantSpectrum sets with
         // abundance and m/z labels.
         prefs.DrawingMode = m_isProfileData ? DrawingMode.Profile : DrawingMode.XAxisRelative;
         prefs.YAxisLabel = DataUnit.VsmAbundanceArbitrary.ToString();
         prefs.XAxisLabel = Resources.MassToChargeAxisLabel;
         prefs.XAxisUnitLabel = Resources.MassToChargeUnitsLabel;
      }

      void IMassSpectrum.AssertIsCompatible(IMassSpectrum candidate)
      {
         throw new NotImplementedException();
      }

      IMassSpectrum IMassSpectrum.Clone()
      {
         throw new NotImplementedException();
      }

      IMassSpectrum IMassSpectrum.CompatibleSpectrum(IMassSpectrum[] candidates)
      {
         throw new NotImplementedException();
      }

      IMassSpecDescription IMassSpectrum.Description
      {
         get { throw new NotImplementedException(); }
      }

      bool IMassSpectrum.IsProfile
      {
         get { return m_isProfileData; }
      }

      IMSActualsInfo IMassSpectrum.MSActualsInfo
      {
         get
         {
            throw new System.NotImplementedException();
         }
         set
         {
            throw new System.NotImplementedException();
         }
      }

      System.Collections.Generic.List<double> IMassSpectrum.SelectionIons
      {
         get
         {
            throw new System.NotImplementedException();
         }
         set
         {
            throw new System.NotImplementedException();
         }
      }

      double IMassSpectrum.Threshold
      {
         get
         {
            throw new System.NotImplementedException();
         }
         set
         {
            throw new System.NotImplementedException();
         }
      }

   }  // class QuantMassSpectrum

   #endregion  // class QuantMassSpectrum
}  // namespace Agilent.MassSpectrometry.DataAnalysis.Quantitative.CoreDataTypes
