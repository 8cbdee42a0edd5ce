/*
 * Exposes paired x (double) and y (float) data arrays, their count, whether any data is present,
 * and a sort operation.
 */
using Agilent.MassSpectrometry.DataAnalysis;

namespace Agilent.MassSpectrometry.DataAnalysis.Quantitative.CoreDataTypes
{
    public interface IChromSpecData
    {
        double[] XArray { get; }
        float[] YArray { get; }
        int Count { get; }

        bool HasData { get; }

        void Sort();
    }
}
