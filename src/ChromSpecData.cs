/*
 * Holds a chromatogram or spectrum as parallel X (double) and Y (float) arrays, and changes to a
 * sorted dictionary keyed by X the first time a non-empty segment is merged in. AddDataSegment
 * converts this object's own arrays on that first merge, then adds each incoming point, summing Y
 * wherever X values are exactly equal. After the switch the arrays are null, and XArray and YArray
 * build new arrays in ascending X order from the dictionary on every read. Sort only reorders the
 * array form.
 */
using System;
using System.Collections.Generic;
using Agilent.MassSpectrometry.DataAnalysis.Quantitative.CoreDataTypes.Properties;

namespace Agilent.MassSpectrometry.DataAnalysis.Quantitative.CoreDataTypes
{
    public class ChromSpecData : IChromSpecData
    {
        /// <summary>
        /// this defines the X axis, the number of data points, and is easily Log-ed (base 10).
        /// Note: this is not RetentionTimeAxis, since hysogram TOF needs to track wavelength 
        /// groups too
        /// </summary>
        private double[] m_xArray;

        /// <summary>
        /// this will be mutated by all sorts of lazy filters (normalize, axis smoothing, 
        /// baseline substraction)
        /// </summary>
        private float[] m_yArray;

        // temporary data structure during merging
        private SortedDictionary<double, float> m_xyData;

        public ChromSpecData(double[] xArray, float[] yArray)
        {
            m_xArray = xArray;
            m_yArray = yArray;
        }

        public ChromSpecData(List<double> xList, List<float> yList)
        {
            m_xArray = xList.ToArray();
            m_yArray = yList.ToArray();
        }
      
        /// <summary>
        /// This form leaves both arrays null, so Count reads the dictionary and Sort does nothing.
        /// </summary>
        public ChromSpecData(Dictionary<double, float> xyData)
        {
            m_xyData = new SortedDictionary<double, float>(xyData);
        }
      
        public ChromSpecData()
        {
            // Empty arrays give Count 0, so HasData is false and AddDataSegment skips this object
            // when it is passed in as moreData.
            m_xArray = new double[0];
            m_yArray = new float[0];          
        }

        public double[] XArray
        {
            get
            {
              // Before any merge the stored array itself is returned; after a merge each read
              // copies the sorted keys into a new array, so edits to the returned array are not
              // kept.
              if (m_xyData == null)
              {
                // Just return the array
                return m_xArray;
              }
              else
              {
                // Sparse merged, so recreate the result array
                return new List<double>(m_xyData.Keys).ToArray();
              }
            } 
        }

        public float[] YArray
        {
            get
            {
                if (m_xyData == null)
                {
                    return m_yArray;
                }
                else
                {
                    return new List<float>(m_xyData.Values).ToArray();
                }
            } 
        }
  
        public int Count 
        {
          get 
          {
            // A null X array marks the dictionary form, which follows a merge or the dictionary
            // constructor.
            if (m_xArray == null) 
            {
              return m_xyData.Count;
            }
            else
            {
              return m_xArray.Length;
            }
          } 
        }
        
        public bool HasData { get { return (Count > 0); } }

        public void Sort()
        {
          if (m_xyData == null)
          {
            // Array.Sort keyed on m_xArray moves m_yArray entries in step, so each X stays paired
            // with its Y.
            Array.Sort(m_xArray, m_yArray);
          }
        }

        // Add the existing segment
        public void AddDataSegment(ChromSpecData moreData)
        {
            // Null or empty segments are skipped, so merging one never converts this object to
            // dictionary form.
            if (moreData != null && moreData.Count > 0)
            {
                AddSparseDataSegment(moreData);
            }
        }

      
        private void AddSparseDataSegment(ChromSpecData moreData)
        {
            if (m_xyData == null)
            {
                // The conversion runs once; later merges add straight into the existing
                // dictionary.
                SwitchToSortedDictionary(moreData);
            }
            double rt;
            float aby;
            // moreData may be in array form or in dictionary form with null arrays; both branches
            // apply the same summing rule.
            if (moreData.m_xArray != null)
            {
                int n = moreData.m_xArray.Length;
                for (int i = 0; i < n; i++)
                {
                    rt = moreData.m_xArray[i];
                    aby = moreData.m_yArray[i];
                    if (!m_xyData.ContainsKey(rt))
                    {
                        m_xyData.Add(rt, aby);
                    }
                    else
                    {
                        // An exact X match sums abundances, e.g. stored 1.5→10 plus incoming 1.5→4
                        // gives 1.5→14, while an X of 1.5000001 would become a separate point.
                        m_xyData[rt] = m_xyData[rt] + aby;
                    }
                }
            }
            else
            {
                foreach(var it in moreData.m_xyData)
                {
                    rt = it.Key;
                    aby = it.Value;
                    if (!m_xyData.ContainsKey(rt))
                    {
                        m_xyData.Add(rt, aby);
                    }
                    else
                    {
                        m_xyData[rt] = m_xyData[rt] + aby;
                    }
                }
            }
        }

        /// <summary>
        /// Turns this object's arrays into a sorted dictionary, summing the Y of any repeated X.
        /// moreData is merged afterwards; here it only sizes the dictionary.
        /// </summary>
        private void SwitchToSortedDictionary(ChromSpecData moreData)
        {
          // n only sizes the temporary Dictionary that seeds the sorted one; that seed is empty,
          // so the sorted dictionary starts with no entries.
          int n = Math.Min(m_xArray.Length, m_yArray.Length);
          if (moreData != null && moreData.m_xArray != null)
          {
              n = Math.Max(n, moreData.m_xArray.Length);
          }

          m_xyData = new SortedDictionary<double, float>(new Dictionary<double, float>(n));

          for (int i = 0; i < m_xArray.Length; i++)
          {
            double rt = m_xArray[i];
            if (!m_xyData.ContainsKey(rt))
            {
                m_xyData.Add(rt, m_yArray[i]);
            }
            else
            {
                // Repeated X values inside this object's own arrays are summed, the same as during
                // a merge.
                m_xyData[rt] = m_xyData[rt] + m_yArray[i];
            }
          }
          // Null arrays mark the dictionary form; Count, XArray, YArray and Sort all branch on
          // this.
          m_xArray = null;
          m_yArray = null;
        }
    }
}
