// Stand-in for the outside data-analysis library, which no package registry serves: builds the
// plot titles of traces and spectra from what each method is given.
using System.IO;
using System.Text;

namespace Agilent.MassSpectrometry.DataAnalysis
{
    public class PlotTitles
    {
        public string GetChromTitle(IPSetExtractChrom filter, string dataDirectory, int pointCount)
        {
            StringBuilder title = new StringBuilder();
            title.Append(Sign(filter.IonPolarityFilter)).Append(filter.ChromatogramType);
            if (filter.ChromatogramType == ChromType.UV_CHROM)
            {
                title.Append(' ').Append(Format(filter.SignalWavelength));
            }
            else
            {
                title.Append(' ').Append(Format(filter.MzOfInterestFilter));
            }
            return title.Append(Trailer(dataDirectory, pointCount)).ToString();
        }

        public string GetTICTitle(MSScanType scanType, IonPolarity polarity, string dataDirectory, int pointCount)
        {
            return Sign(polarity) + "TIC " + scanType + Trailer(dataDirectory, pointCount);
        }

        public string GetSignalTitle(string deviceName, string signalName, string signalDescription, string dataDirectory)
        {
            return deviceName + " " + signalName + ": " + signalDescription + " " + FileName(dataDirectory);
        }

        public string GetEWCTitle(string deviceName, string signalName, DoubleRange signalRange,
                                  DoubleRange referenceRange, string dataDirectory)
        {
            return deviceName + " " + signalName + " EWC " + signalRange.Start + "-" + signalRange.End +
                   " Ref " + referenceRange.Start + "-" + referenceRange.End + " " + FileName(dataDirectory);
        }

        public string GetSpectrumTitle(IPSetExtractSpectrum filter, string dataDirectory, double scanStep)
        {
            return Sign(filter.IonPolarityFilter) + filter.MSScanTypeFilter + " " + Format(filter.ScanRange) + " " +
                   Format(filter.MzOfInterestFilter) + " " + FileName(dataDirectory) + " step " + scanStep;
        }

        private static string Sign(IonPolarity polarity)
        {
            switch (polarity)
            {
                case IonPolarity.Positive:
                    return "+ ";
                case IonPolarity.Negative:
                    return "- ";
                default:
                    return string.Empty;
            }
        }

        private static string Trailer(string dataDirectory, int pointCount)
        {
            return " " + FileName(dataDirectory) + " (" + pointCount + " points)";
        }

        private static string FileName(string dataDirectory)
        {
            return Path.GetFileName(dataDirectory.TrimEnd('/', '\\'));
        }

        private static string Format(IRange range)
        {
            return (range == null || range.IsEmpty()) ? "()" : "(" + range.Start + "-" + range.End + ")";
        }

        private static string Format(RangeCollection ranges)
        {
            StringBuilder text = new StringBuilder();
            for (int i = 0; ranges != null && i < ranges.Count; i++)
            {
                text.Append(Format(ranges[i]));
            }
            return text.ToString();
        }
    }
}
