/*
 * Mutable holder for a drawing mode and three axis labels, implementing IPlotPreferences, the
 * interface that the InitPlotPreferences overrides in this code write into. Setters store values
 * without checks, and the labels stay null until set.
 */
using Agilent.MassSpectrometry.DataAnalysis;

namespace Agilent.MassSpectrometry.DataAnalysis.Quantitative.CoreDataTypes
{
   public class QuantPlotPreferences : IPlotPreferences
   {
      private DrawingMode m_drawingMode;
      private string m_xAxisLabel;
      private string m_yAxisLabel;
      private string m_xAxisUnitLabel;

      public DrawingMode DrawingMode
      {
         get { return m_drawingMode; }
         set { m_drawingMode = value; }
      }

      public string XAxisLabel
      {
         get { return m_xAxisLabel; }
         set { m_xAxisLabel = value; }
      }
      public string YAxisLabel
      {
         get { return m_yAxisLabel; }
         set { m_yAxisLabel = value; }
      }
      public string XAxisUnitLabel
      {
         get { return m_xAxisUnitLabel; }
         set { m_xAxisUnitLabel = value; }
      }

   }  // class QuantPlotPreferences
}  // namespace Agilent.MassSpectrometry.DataAnalysis.Quantitative.CoreDataTypes
