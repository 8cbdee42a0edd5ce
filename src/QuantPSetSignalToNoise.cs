/*
 * Holds signal-to-noise parameters: a noise type, a noise multiplier and a collection of noise
 * regions. These are reached through explicit IPSetSignalToNoise members. AutoNoiseRangeSelection
 * always reads false, while RunOnIntegration and SignalType throw on every access. Clone and
 * Equals cover the three stored values, and CloneImpl routes base cloning through the interface
 * Clone.
 */
using System;

using Agilent.MassSpectrometry.DataAnalysis;

namespace Agilent.MassSpectrometry.DataAnalysis.Quantitative.CoreDataTypes
{
	public class QuantPSetSignalToNoise : QuantPSet, IPSetSignalToNoise
	{
        RangeCollection m_noiseRegions;
        NoiseType m_noiseType;
        double m_noiseMultiplier;

		#region IPSetSignalToNoise Members

        /// <summary>
        /// Reading always gives false; assigning any value throws NotSupportedException.
        /// </summary>
        bool IPSetSignalToNoise.AutoNoiseRangeSelection
        {
            get
            {
                return false;
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Noise regions are cloned, so the copy does not share them with the source; unset (null)
        /// regions stay null.
        /// </summary>
        IPSetSignalToNoise IPSetSignalToNoise.Clone()
        {
            QuantPSetSignalToNoise clone= new QuantPSetSignalToNoise();

            clone.m_noiseType= m_noiseType;
            clone.m_noiseMultiplier= m_noiseMultiplier;
            clone.m_noiseRegions= (m_noiseRegions==null) ? null : m_noiseRegions.Clone();

            return clone;
        }

        /// <summary>
        /// The multiplier is compared with exact double equality. Noise regions are compared
        /// through object.Equals, so two unset (null) regions count as equal.
        /// </summary>
        bool IPSetSignalToNoise.Equals(IPSetSignalToNoise other)
        {
            // Unlike the extract-spectrum set, there is no type check here. Any IPSetSignalToNoise
            // implementation with the same three values compares equal.
            return (
                other.NoiseTypeDefinition== m_noiseType &&
                other.NoiseMultiplier== m_noiseMultiplier &&
                object.Equals(other.NoiseRegions, m_noiseRegions)
                );
        }

        double IPSetSignalToNoise.NoiseMultiplier
        {
            get
            {
                return m_noiseMultiplier;
            }
            set
            {
                m_noiseMultiplier= value;
            }
        }

        RangeCollection IPSetSignalToNoise.NoiseRegions
        {
            get
            {
                return m_noiseRegions;
            }
            set
            {
                m_noiseRegions= value;
            }
        }

        NoiseType IPSetSignalToNoise.NoiseTypeDefinition
        {
            get
            {
                return m_noiseType;
            }
            set
            {
                m_noiseType= value;
            }
        }

        /// <summary>
        /// Not stored; both accessors throw NotSupportedException.
        /// </summary>
        bool IPSetSignalToNoise.RunOnIntegration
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

        /// <summary>
        /// Not stored; both accessors throw NotSupportedException.
        /// </summary>
        ResultAttribute IPSetSignalToNoise.SignalType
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

        /// <summary>
        /// Base-class cloning uses the interface Clone, so the noise regions are copied rather than
        /// shared.
        /// </summary>
        protected override object CloneImpl()
        {
            return ((IPSetSignalToNoise) this).Clone();
        }
}
}
