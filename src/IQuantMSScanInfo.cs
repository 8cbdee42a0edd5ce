/*
 * Queries the scan types, ion polarities and m/z values present in a data set. A caller narrows
 * step by step: from scan type to polarity to a selected m/z and then to the m/z values under it.
 * Transitions are returned grouped in dictionaries keyed by a double, either for MRM scans or for
 * a given scan type and polarity. An average scan step is also reported.
 */
using System.Collections.Generic;

using Agilent.MassSpectrometry.DataAnalysis;


namespace Agilent.MassSpectrometry.DataAnalysis.Quantitative.CoreDataTypes
{
    public interface IQuantMSScanInfo
    {
        MSScanType ScanTypes { get; }
        List<MSScanType> GetScanTypes();

        IonPolarity Polarity { get; }
        IonPolarity GetPolarity(MSScanType scanType);
        List<IonPolarity> GetPolarities(MSScanType scanType);

        List<double> GetSelectedMZs(MSScanType scanType);
        List<double> GetMZs(MSScanType scanType, IonPolarity polarity, double selectedMZ);

        Dictionary<double, List<Transition>> GetMRMTransitions();
        Dictionary<double, List<Transition>> GetTransitions(MSScanType scanType, IonPolarity polarity);

        double AverageScanStep { get; }
    }
}
