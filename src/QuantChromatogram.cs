/*
 * Wraps chromatogram data for plotting. The base class holds the x/y arrays, limits and source
 * path, and this class adds the extraction filter and builds a display title from it. A caller
 * constructs the object, then calls one of the two InitTitle overloads. Each overload picks the
 * title text by the filter's chromatogram type and stores it through the base SetTitle. Plot setup
 * then goes through the overridden preference hook.
 */
using System;

using Agilent.MassSpectrometry.DataAnalysis;


namespace Agilent.MassSpectrometry.DataAnalysis.Quantitative.CoreDataTypes {
    public class QuantChromatogram : QuantXYData, IChromatogram {
        /// <summary>
        /// Filter passed in at construction and never replaced. Both InitTitle overloads switch on
        /// its ChromatogramType, so it must be non-null before either is called.
        /// </summary>
        private IPSetExtractChrom m_chromFilter;
        public QuantChromatogram (IChromSpecData chromData, String dataSourcePath, IPSetExtractChrom chromFilter) 
        : base (chromData, dataSourcePath) {
            this.m_chromFilter = chromFilter;
        }

        /// <summary>
        /// Adding string "Smooth" if it is a smoothed path
        /// </summary>
        public void InitTitle (PlotTitles titles, MSScanType scanType, IonPolarity polarity, String dataDirectory, bool smoothing) {
            // The title stays null when the type matches no case below. With smoothing on,
            // concatenating null with the suffix gives just "  Smooth".
            String title = null;
            switch (m_chromFilter.ChromatogramType) {
                case ChromType.MASS_CHROM :
                case ChromType.MRM_CHROM :
                case ChromType.UV_CHROM :
                    // Passes the base class point count, which is the x array length, along with
                    // the filter and directory.
                    title = titles.GetChromTitle(this.m_chromFilter,dataDirectory,Count);
                    break;
                case ChromType.TIC_CHROM :
                    title = titles.GetTICTitle(scanType,polarity,dataDirectory,Count);
                    break;
            }
            if (smoothing) { 
                title = title + "  Smooth";
            }
            this.SetTitle(title);
        }

        /// <summary>
        /// Adding string "Smooth" if it is a smoothed path
        /// </summary>
        public void InitTitle (PlotTitles titles, String deviceName, String signalName, String signalDescription, 
                               DoubleRange signalRange, DoubleRange referenceRange, String dataDirectory, bool smoothing) 
        {
            // This overload covers only the device signal types. Mass, MRM, UV and TIC filters
            // match no case here and leave the title null.
            String title = null;
            switch (m_chromFilter.ChromatogramType) {
                case ChromType.SIGNAL_CHROM:
                    title = titles.GetSignalTitle(deviceName, signalName, signalDescription, dataDirectory);
                    break;
                case ChromType.EXTRACTED_CHROM:
                    title = titles.GetEWCTitle(deviceName, signalName, signalRange, referenceRange, dataDirectory);
                    break;
                case ChromType.WAVELENGTH_CHROM:
                    title = "TODO: TWC title";
                    break;
            }
            if (smoothing) { 
                title = title + "  Smooth";
            }
            this.SetTitle(title);
        }

        /// <summary>
        /// Reached through the base class's IXYData.InitializePlotPreferences. It sets line drawing
        /// and uses the name of DataUnit.COUNTS as the y axis label.
        /// </summary>
        protected override void InitPlotPreferences(IPlotPreferences prefs) {
            prefs.DrawingMode = DrawingMode.LINE_MODE;
            prefs.YAxisLabel = DataUnit.COUNTS.ToString();
        }


        public IPSetExtractChrom ChromFilter {
            get {return this.m_chromFilter;}
        }

        #region IChromatogram Members


	    internal IChromDescription Description {
		    get 
		    {
			    throw new NotImplementedException();
		    }
		    set 
		    {
			    throw new NotImplementedException();
		    }
	    }



	    IChromatogram IChromatogram.Clone()
	    {
		    throw new NotImplementedException();
	    }

	    IChromDescription IChromatogram.Description
	    {
		    get { throw new NotImplementedException(); }
	    }
	    #endregion
    }
}
