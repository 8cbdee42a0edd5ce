/*
 * Computes and holds the count and the x and y bounds of a pair of data arrays. All of them are
 * computed in one pass when the object is built. Only the count and the four bounds can be read,
 * and all of them are read-only. Every setter, the measured-x members, XAtMaxY, Capacity and all
 * three Clone methods throw NotSupportedException, so an instance cannot be changed or copied
 * after construction.
 */
using System;

using Agilent.MassSpectrometry.DataAnalysis;

namespace Agilent.MassSpectrometry.DataAnalysis.Quantitative.CoreDataTypes
{
    public class QuantXYLimits : IFXLimits, IXYLimits
    {
        private int m_count;
        private double m_xMin;
        private double m_xMax;
        private float m_yMin; 
        private float m_yMax;

        /// <summary>
        /// Leaves the count and all four bounds at their default of 0.
        /// </summary>
        internal QuantXYLimits()
        {
        }

        internal QuantXYLimits(double[] x, float[] y)
        {
            // Null arrays or arrays of different lengths throw an ArgumentException with no
            // message, because each index pairs one x value with one y value.
            if ((x == null) || (y == null) || (x.Length != y.Length))
                throw new ArgumentException();

            this.m_count = x.Length;

            // With empty arrays the count is 0 and the bounds stay 0, rather than the MaxValue and
            // MinValue start values below.
            if (m_count > 0)
            {
                // The minimums start at MaxValue and the maximums at MinValue, so the first
                // element always replaces all four. double.MinValue is the most negative double,
                // so negative data is handled. For example, x {1.0, 3.0, 2.0} with y {5, 2, 8}
                // gives XMin 1, XMax 3, YMin 2 and YMax 8.
                double xMin = double.MaxValue;
                double xMax = double.MinValue;
                float yMin = float.MaxValue;
                float yMax = float.MinValue;

                double xval;
                float yval;

                for (int i = 0; i < this.m_count; i++)
                {
                    xval = x[i];
                    // A NaN value fails every comparison and is skipped. If every value is NaN,
                    // the start values are kept as the limits.
                    if (xval < xMin)
                        xMin = xval;
                    if (xval > xMax)
                        xMax = xval;

                    yval = y[i];
                    if (yval < yMin)
                        yMin = yval;
                    if (yval > yMax)
                        yMax = yval;
                }

                this.m_xMin = xMin;
                this.m_xMax = xMax;
                this.m_yMin = yMin;
                this.m_yMax = yMax;
            }
        }

        #region IFXLimits Members

        IFXLimits IFXLimits.Clone()
        {
            throw new NotSupportedException();
        }

        double IFXLimits.MeasuredXMax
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

        double IFXLimits.MeasuredXMin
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

        double IFXLimits.XAtMaxY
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

        #region IXYLimits Members

        int IXYLimits.Capacity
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

        IXYLimits IXYLimits.Clone()
        {
            throw new NotSupportedException();
        }

        int IXYLimits.Count
        {
            get
            {
                // The number of points counted at construction; assigning to it throws.
                return this.m_count;
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        double IXYLimits.XMax
        {
            get
            {
                return this.m_xMax;
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        double IXYLimits.XMin
        {
            get
            {
                return this.m_xMin;
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        double IXYLimits.YMax
        {
            get
            {
                // The stored float bound is widened to double on return.
                return this.m_yMax;
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        double IXYLimits.YMin
        {
            get
            {
                return this.m_yMin;
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        #endregion

        #region IConsistency Members

        /// <summary>
        /// None of the IConsistency members are supported, and each of them throws.
        /// </summary>
        bool Agilent.MassSpectrometry.DataAnalysis.IConsistency.CheckingSuspended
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

        bool Agilent.MassSpectrometry.DataAnalysis.IConsistency.HasChanged
        {
            get
            {
                throw new NotSupportedException();
            }
        }

        void Agilent.MassSpectrometry.DataAnalysis.IConsistency.MakeConsistent()
        {
            throw new NotSupportedException();
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Copying through ICloneable throws, like the IFXLimits and IXYLimits Clone methods.
        /// </summary>
        object System.ICloneable.Clone()
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
