using System;
using System.Collections.Generic;
using System.Linq;


/* This class same kind of data structure as "ChromSpecData", except this class separates the
 * X and Y data streams for optimization (some algorithms can operate on the contiguous memory)
 */
namespace Agilent.MassSpectrometry.DataAnalysis.Quantitative.CoreDataTypes
{
  /// <summary>
  /// Holds X and Y as separate arrays indexed by scan cycle, where element i belongs to cycle
  /// m_firstCycleNumber + i. Once merging turns sparse, both arrays are set to null and the data
  /// lives in two dictionaries keyed by cycle number.
  /// </summary>
  public class ChromDataBuffer : IChromSpecData
  {
    /// <summary>
    /// this defines the X axis, the number of data points, and is easily Log-ed (base 10).
    /// This holds the retention times (RT), asychrounous with the datafile cycle number.
    /// </summary>
    private double[] m_xArray;

    /// <summary>
    /// this will be mutated by all sorts of lazy filters (normalize, axis smoothing, 
    /// baseline substraction)
    /// This holds the abundances.
    /// </summary>
    private float[] m_yArray;

    // Use only when there are multiple segments
    private int m_firstCycleNumber; // post merge for not-aligned segments

    // temporary data structure during merging
    private SortedDictionary<int, double> m_xData;
    private SortedDictionary<int, float> m_yData;
    private bool m_multiSegment;

    // Construct a full sized buffer
    public ChromDataBuffer(int firstCycleNumber, List<double> rt, IntRange cycleNumberRange)
    {
      // The buffer covers exactly the cycles in cycleNumberRange. For example, with
      // firstCycleNumber 100 and a range of 105..109, five RTs are copied from rt[5] onward and
      // the buffer starts at cycle 105.
      int n = cycleNumberRange.NumberOfPoints;
      m_xArray = new double[n];
      rt.CopyTo(cycleNumberRange.Min - firstCycleNumber, m_xArray, 0, n);
      m_firstCycleNumber = cycleNumberRange.Min;
    }

    public double[] XArray
    {
      get
      {
        // When the buffer is sparse, a new array is built on every get. The values come out in
        // cycle order because the dictionary is sorted, so changing an element of the result does
        // not change the buffer.
        if (m_xData == null)
        {
          // Just return the array -- This is the normal non-precursor specific path  
          // This path will hit full scan and non-DIA targeted (n-MRM) datasets.
          //
          return m_xArray;
        }
        else
        {
          // Sparse merged, so recreate the result array
          // This path maps to IDA data
          //
          return new List<double>(m_xData.Values).ToArray();
        }
      }
    }

    public float[] YArray
    {
      get
      {
        if (m_yData == null)
        {
          return m_yArray; // may be null
        }
        else
        {
          return new List<float>(m_yData.Values).ToArray();
        }
      }
    }


    /// <summary>
    /// The count follows the Y data, so a buffer that holds only the RT map, with no segment added
    /// yet, reports 0.
    /// </summary>
    public int Count
    {
      get
      {
        if (m_yArray != null)
        {
          return m_yArray.Length;
        }
        if (m_yData != null)
        {
          return m_yData.Count;
        }
        return 0;
      }
    }

    public bool HasData { get { return ((m_yArray != null) || (m_yData != null)); } }

    public void Sort()
    {
      // Obsolete method left for compatability reasons
    }

    // Initial data load adds segments that must be aligned. i.e. no reindexing.
    // Used when n-MRM data (has 1:1) correspondence of XArray[i] to firstCycleNumber+i, 
    //
    public void AddChromDataSegment(List<float> abundances,
                                    int startIndex, int endIndex,
                                    int startingCycleNumber)
    {
      // start is the slot in m_yArray that receives abundances[startIndex]. For example, with
      // startingCycleNumber 200, startIndex 3 and m_firstCycleNumber 201, start is 2.
      int start = startingCycleNumber + startIndex - m_firstCycleNumber;
      // The first segment is copied in directly. Later segments are added onto the existing
      // abundances, so segments that cover the same cycles sum.
      if (m_yArray == null) // first call avoid the add
      {
        m_yArray = new float[m_xArray.Length];
        Int32 cnt = endIndex - startIndex + 1;

        // This is equivalent to elementwise = m_yArray[(start+..)] = abundances[(startIndex+..)]
        //
        abundances.CopyTo(startIndex, m_yArray, start, cnt);
      }
      else // subsequent calls 
      {
        var j = start;
        for (var i = startIndex; i <= endIndex; i++, j++)
        {
          m_yArray[j] = m_yArray[j] + abundances[i];
        }
      }
    }


    // Used for full scan, AIF and SIR data
    // Nearly n-MRM data if ABF data file and (scanmode = 1) and ((fullscanlut == null) or (fullscanlut.Lenght == 0))
    //
    public void AddChromDataSegment(List<float> abundances,
                                    List<int> cycleNumbers,
                                    int startIndex, int endIndex)
    {
      if (m_yArray == null) // first call avoid the add
      {
        m_yArray = new float[m_xArray.Length];

        for (var i = startIndex; i <= endIndex; i++)
        {
          // Each abundance goes to the slot for its own cycle number, so this overload accepts
          // cycles with gaps, provided every cycle lies inside the buffer's range.
          var index = cycleNumbers[i] - m_firstCycleNumber;
          m_yArray[index] = abundances[i];
        }
      }
      else // subsequent calls 
      {
        for (var i = startIndex; i <= endIndex; i++)
        {
          var index = cycleNumbers[i] - m_firstCycleNumber;
          m_yArray[index] = m_yArray[index] + abundances[i];
        }
      }
    }

    // Add the existing segment
    public void AddDataSegment(ChromDataBuffer seg)
    {
      if (seg != null && seg.Count > 0)
      {
        if (m_yArray == null && m_xArray != null)
        { // This is the first segment to add and buffer was constructed with a time map
          // so just need the y array
          m_yArray = new float[m_xArray.Length];
        }

        // Two plain array buffers take the cheaper aligned-array merge. Once either side has
        // merged unevenly, both must go through the dictionary.
        if (!m_multiSegment && !seg.m_multiSegment)
        {
          AddContiguousDataSegment(seg);
        }
        else
        {
          AddSparseDataSegment(seg);
        }
      }
    }

    /// <summary>
    /// Last cycle number in the segment
    /// </summary>
    public int LastCycleNumber
    {
      get
      {
        return(m_xArray != null) ? m_firstCycleNumber + m_xArray.Length - 1 : -1;
      }
    }


    private void AddContiguousDataSegment(ChromDataBuffer seg)
    {
      // This is set up front so that every path except an exact match marks the buffer as merged.
      // The next merge will then use the sparse path.
      m_multiSegment = true; // This caller doesn't know it is merging segments

      var endCycle = LastCycleNumber;
      var startOffset = seg.m_firstCycleNumber - m_firstCycleNumber;
      // endOffset is positive when this buffer reaches past seg's last cycle, and negative when
      // seg reaches further. For example, if this buffer covers cycles 10..19 and seg covers
      // 12..17, startOffset is 2 and endOffset is 2.
      var endOffset = endCycle - seg.LastCycleNumber;

      if (startOffset == 0 && endOffset == 0)
      {
        // Segments match exactly
        AddAlignedSegment(seg);
        m_multiSegment = false; // Leave the data as contiguous
      }
      else if (startOffset == 0)
      {
        AddStartAlignedSegment(seg, endOffset);
      }
      else if (endOffset == 0)
      {
        AddEndAlignedSegment(seg, startOffset);
      }
      else if (startOffset > 0 && startOffset < m_xArray.Length)
      {
        AddRightShiftedMisAlignedSegment(seg, startOffset, endOffset);
      }
      else if (startOffset < 0 && -startOffset < seg.m_xArray.Length)
      {
        AddLeftShiftedMisAlignedSegment(seg, startOffset, endOffset);
      }
      else // Special case where second segment is way past the end of the current segment
      {
        AddSparseDataSegment(seg);
      }

    }

    private void AddAlignedSegment(ChromDataBuffer seg)
    {
      for (var i = 0; i < m_yArray.Length; i++)
      {
        m_yArray[i] += seg.m_yArray[i];
      }

      // The merged trace keeps the earlier retention times. At each aligned point the smaller RT
      // wins, judged by comparing the first points only.
      if (m_xArray[0] > seg.m_xArray[0])
      {
        m_xArray = seg.m_xArray;
      }
    }

    private void AddStartAlignedSegment(ChromDataBuffer seg, int endOffset)
    {
      if (endOffset > 0)
      {
        for (var i = 0; i < seg.m_yArray.Length; i++)
        {
          m_yArray[i] += seg.m_yArray[i];
        }
        // When seg's first RT is earlier, seg's RTs overwrite the front of this buffer's RTs; the
        // tail beyond seg keeps its own RTs.
        if (m_xArray[0] > seg.m_xArray[0])
        {
          Array.Copy(seg.m_xArray, 0, m_xArray, 0, seg.m_xArray.Length);
        }
      }
      else
      {
        // Swap segments
        for (var i = 0; i < m_yArray.Length; i++)
        {
          seg.m_yArray[i] += m_yArray[i];
        }
        m_yArray = seg.m_yArray;

        if (m_xArray[0] < seg.m_xArray[0])
        {
          Array.Copy(m_xArray, 0, seg.m_xArray, 0, m_xArray.Length);          
        }
        m_xArray = seg.m_xArray;
      }
    }

    private void AddEndAlignedSegment(ChromDataBuffer seg, int startOffset)
    {
      if (startOffset > 0)
      {
        int j = 0;
        for (var i = startOffset; i < m_yArray.Length; i++)
        {
          m_yArray[i] += seg.m_yArray[j];
          j++;
        }
        if (m_xArray[startOffset] > seg.m_xArray[0])
        {
          Array.Copy(seg.m_xArray, 0, m_xArray, startOffset, seg.m_xArray.Length);
        }
      }
      else
      {
        // Swap segments
        startOffset = -startOffset;
        int j = 0;
        for (var i = startOffset; i < seg.m_yArray.Length; i++)
        {
          seg.m_yArray[i] += m_yArray[j];
          j++;
        }
        m_yArray = seg.m_yArray;

        if (m_xArray[0] < seg.m_xArray[startOffset])
        {
          Array.Copy(m_xArray, 0, seg.m_xArray, startOffset, m_xArray.Length);          
        }
        m_xArray = seg.m_xArray;

        // seg starts earlier, so the merged buffer takes seg's first cycle number to keep the
        // index-to-cycle mapping correct.
        m_firstCycleNumber = seg.m_firstCycleNumber;
      }
    }

    private void AddRightShiftedMisAlignedSegment(ChromDataBuffer seg, int startOffset, int endOffset)
    {
      if (endOffset > 0)
      {
        int j = 0;
        for (var i = startOffset; j < seg.m_yArray.Length; j++,i++)
        {
          m_yArray[i] += seg.m_yArray[j];
        }
        if (m_xArray[startOffset] > seg.m_xArray[0])
        {
          Array.Copy(seg.m_xArray, 0, m_xArray, startOffset, seg.m_xArray.Length);          
        }
      }
      else
      {
        var n1 = m_xArray.Length;
        // endOffset is negative here, so n grows the buffer to reach seg's last cycle. For
        // example, if this buffer covers 10..19 and seg covers 15..24, n1 is 10, endOffset is -5
        // and n is 15.
        var n = n1 - endOffset;
        Array.Resize(ref m_yArray, n);
        var j = 0;
        for (var i = startOffset; j < seg.m_yArray.Length; j++,i++)
        {
          m_yArray[i] += seg.m_yArray[j];
        }
        if (m_xArray[startOffset] < seg.m_xArray[0])
        {
          Array.Resize(ref m_xArray, n);
          // This buffer's RTs are earlier, so it keeps them and appends only seg's last -endOffset
          // RTs past the old end.
          Array.Copy(seg.m_xArray, seg.m_xArray.Length + endOffset, m_xArray, n1, -endOffset);          
        }
        else
        {
          // seg's RTs are earlier, so the result keeps this buffer's RTs before startOffset and
          // takes seg's RTs from there on.
          var newX = new double[n];
          Array.Copy(m_xArray, 0, newX, 0, startOffset);
          Array.Copy(seg.m_xArray, 0, newX, startOffset, seg.m_xArray.Length);
          m_xArray = newX;
        }
      }
    }

    private void AddLeftShiftedMisAlignedSegment(ChromDataBuffer seg, int startOffset, int endOffset)
    {
      if (endOffset > 0)
      {
        // seg starts -startOffset cycles earlier and this buffer extends endOffset cycles past
        // seg's end. seg's Y array is grown and reused as the result.
        startOffset = -startOffset;
        var n1 = seg.m_xArray.Length;
        var n = n1 + endOffset;
        Array.Resize(ref seg.m_yArray, n);
        var j = 0;
        for (var i = startOffset; j < m_yArray.Length; j++, i++)
        {
          seg.m_yArray[i] += m_yArray[j];
        }
        m_yArray = seg.m_yArray;

        if (seg.m_xArray[startOffset] < m_xArray[0])
        {
          Array.Resize(ref seg.m_xArray, n);
          // seg's RTs are earlier, so seg's RTs are kept and this buffer's last endOffset RTs are
          // appended.
          Array.Copy(m_xArray, m_xArray.Length - endOffset, seg.m_xArray, n1, endOffset);
          m_xArray = seg.m_xArray;
        }
        else
        {
          var newX = new double[n1 + endOffset];
          Array.Copy(seg.m_xArray, 0, newX, 0, startOffset);
          Array.Copy(m_xArray, 0, newX, startOffset, m_xArray.Length);
          m_xArray = newX;
        }
      }
      else
      {
        // Swap segments
        startOffset = -startOffset;
        int j = 0;
        for (var i = startOffset; j < m_yArray.Length; j++, i++)
        {
          seg.m_yArray[i] += m_yArray[j];
        }
        m_yArray = seg.m_yArray;

        if (m_xArray[0] < seg.m_xArray[startOffset])
        {
          Array.Copy(m_xArray, 0, seg.m_xArray, startOffset, m_xArray.Length);          
        }
        m_xArray = seg.m_xArray;
      }

      // Every left-shifted result starts at seg's first cycle.
      m_firstCycleNumber = seg.m_firstCycleNumber;
    }

    // Ugh  -- force to a dictionary for sparse merging data.
    private void AddSparseDataSegment(ChromDataBuffer seg)
    {
      // The first sparse merge converts this buffer's own arrays before seg is merged key by key.
      if (m_xData == null)
      {
        SwitchToSortedDictionary(seg);        
      }
      
      if (seg.m_xArray != null)
      {
        var n = seg.m_xArray.Length;
        var j = 0;
        double rt, csrt;
        float aby;

        // i walks the cycle numbers in step with j. Abundances at a cycle already present are
        // summed and the earlier RT is kept.
        for (var i = seg.m_firstCycleNumber; j < n; j++, i++)
        {
          rt = seg.m_xArray[j];
          aby = seg.m_yArray[j];
          if (m_xData.TryGetValue(i, out csrt))
          {
            m_yData[i] = m_yData[i] + aby;
            if (rt < csrt)
            {
              m_xData[i] = rt;
            }
          }
          else
          {
            m_xData.Add(i, rt);
            m_yData.Add(i, aby);
          }
        }
      }
      else // should check for a null reference
      {
        foreach (var i in seg.m_xData.Keys)
        {
          var rt = seg.m_xData[i];
          var aby = seg.m_yData[i];
          double csrt;
          if (m_xData.TryGetValue(i, out csrt))
          {
            m_yData[i] = m_yData[i] + aby;
            if (rt < csrt)
            {
              m_xData[i] = rt;
            }
          }
          else
          {
            m_xData.Add(i, rt);
            m_yData.Add(i, aby);
          }
        }
      }
    }

    private void SwitchToSortedDictionary(ChromDataBuffer moreData)
    {
      // The dictionaries start from this buffer's own points; the merge that follows adds moreData.
      var n = Math.Min(m_xArray.Length, m_yArray.Length);
      if (moreData != null && moreData.m_xArray != null)
      {
        // n only presizes the temporary Dictionary. It has no effect on the contents.
        n = Math.Max(n, moreData.m_xArray.Length);
      }
      m_xData = new SortedDictionary<int, double>(new Dictionary<int, double>(n));
      m_yData = new SortedDictionary<int, float>(new Dictionary<int, float>(n));

      var j = 0;
      for (var i = m_firstCycleNumber; j < m_xArray.Length; i++, j++)
      {
        if (!m_xData.ContainsKey(i))
        {
          m_xData.Add(i, m_xArray[j]);
          m_yData.Add(i, m_yArray[j]);
        }
        else
        {
          m_yData[i] = m_yData[i] + m_yArray[j];
        }
      }
      
      // The arrays are dropped so that XArray, YArray, Count and HasData all read from the
      // dictionaries from this point on.
      m_xArray = null;
      m_yArray = null;
      m_multiSegment = true; // so that the next AddDataSegment takes the sparse path again
    }
  }
}
