// Stand-in for the outside data-analysis library, which no package registry serves: the range
// types that the core data types read and that a caller builds, with value equality.
using System;
using System.Collections.Generic;

namespace Agilent.MassSpectrometry.DataAnalysis
{
    public interface IRange
    {
        double Start { get; }
        double End { get; }
        bool IsEmpty();
        IRange Clone();
    }

    /// <summary>
    /// A range kept exactly as given: Start is the first value and End the second, in any order.
    /// The parameterless form is empty.
    /// </summary>
    public class MinMaxRange : IRange
    {
        private double m_start;
        private double m_end;
        private bool m_empty;

        public MinMaxRange()
        {
            m_empty = true;
        }

        public MinMaxRange(double start, double end)
        {
            m_start = start;
            m_end = end;
        }

        public double Start { get { return m_start; } }
        public double End { get { return m_end; } }

        public bool IsEmpty()
        {
            return m_empty;
        }

        public IRange Clone()
        {
            return m_empty ? new MinMaxRange() : new MinMaxRange(m_start, m_end);
        }

        public override bool Equals(object obj)
        {
            IRange other = obj as IRange;
            if (other == null || other.IsEmpty() != m_empty)
            {
                return false;
            }
            return m_empty || (other.Start == m_start && other.End == m_end);
        }

        public override int GetHashCode()
        {
            return m_empty ? 0 : HashCode.Combine(m_start, m_end);
        }
    }

    /// <summary>
    /// A range given by its center and full width; it spans center - width/2 to center + width/2.
    /// </summary>
    public class CenterWidthRange : MinMaxRange
    {
        public CenterWidthRange(double center, double width)
            : base(center - width / 2.0, center + width / 2.0)
        {
        }
    }

    public class RangeCollection
    {
        private List<IRange> m_ranges = new List<IRange>();

        public int Count { get { return m_ranges.Count; } }

        public IRange this[int index] { get { return m_ranges[index]; } }

        public void Add(IRange range)
        {
            m_ranges.Add(range);
        }

        public void Clear()
        {
            m_ranges.Clear();
        }

        /// <summary>
        /// Each range is cloned, so the copy shares no range with this collection.
        /// </summary>
        public RangeCollection Clone()
        {
            RangeCollection copy = new RangeCollection();
            foreach (IRange range in m_ranges)
            {
                copy.Add(range.Clone());
            }
            return copy;
        }

        public override bool Equals(object obj)
        {
            RangeCollection other = obj as RangeCollection;
            if (other == null || other.Count != Count)
            {
                return false;
            }
            for (int i = 0; i < Count; i++)
            {
                if (!m_ranges[i].Equals(other.m_ranges[i]))
                {
                    return false;
                }
            }
            return true;
        }

        public override int GetHashCode()
        {
            return Count;
        }
    }

    /// <summary>
    /// An inclusive range of whole numbers, such as scan cycles.
    /// </summary>
    public class IntRange
    {
        private int m_min;
        private int m_max;

        public IntRange(int min, int max)
        {
            m_min = min;
            m_max = max;
        }

        public int Min { get { return m_min; } }
        public int Max { get { return m_max; } }
        public int NumberOfPoints { get { return m_max - m_min + 1; } }
    }

    public class DoubleRange
    {
        private double m_start;
        private double m_end;

        public DoubleRange(double start, double end)
        {
            m_start = start;
            m_end = end;
        }

        public double Start { get { return m_start; } }
        public double End { get { return m_end; } }
    }
}
