/*
 * Provides an abstract base for quantitative parameter sets that satisfies the large IParameterSet
 * contract while supporting almost none of it. Every member reached through the interfaces throws
 * NotSupportedException, except IParameter.Clone and the three events. IParameter.Clone delegates
 * to the abstract CloneImpl, so cloning is the only thing a derived class must supply here. The
 * events accept handlers and drop them, so subscribing never throws, but no handler is ever called
 * through this class.
 */
namespace Agilent.MassSpectrometry.DataAnalysis.Quantitative.CoreDataTypes
{
    using System;
    using System.Xml;
    using System.Collections;
    using System.ComponentModel;
    using Agilent.MassSpectrometry.DataAnalysis;

    /// <summary>
    /// SerializableAttribute is not inherited, so each derived class needs its own attribute to be
    /// serialized by the runtime. All interface members are implemented explicitly, so they can be
    /// reached only through an interface-typed reference.
    /// </summary>
    [Serializable]
    public abstract class QuantPSet : IParameterSet
    {
        /// <summary>
        /// Derived classes return a full copy of themselves here. IParameter.Clone converts the
        /// result with as, so an object that does not implement IParameter would reach callers as
        /// null instead of raising an error; a QuantPSet subclass returning an instance of itself
        /// always passes that conversion.
        /// </summary>
        protected abstract object CloneImpl();
        #region IParameterSet Members

        #region >> Not Implemented

        /// <summary>
        /// Count throws, as do the indexer and GetEnumerator below, so a QuantPSet cannot be
        /// inspected as a collection of parameters through IParameterSet.
        /// </summary>
        int IParameterSet.Count
        {
            get { throw new NotSupportedException(); }
        }

        /// <summary>
        /// Add and remove are empty: subscribing or unsubscribing succeeds, but the handler is not
        /// stored and so is never invoked. The same holds for ValidationSetEvent and
        /// ValueChangedEvent further down.
        /// </summary>
        event Agilent.MassSpectrometry.DataAnalysis.ParameterChangedEventHandler IParameterSet.ParameterChangedEvent
        {
            add { }
            remove { }
        }

        bool IParameterSet.UpdateForAppFeatureConfigChanges()
        {
            throw new NotSupportedException();
        }

        IParameter IParameterSet.this[string parameterUsageKey]
        {
            get { throw new NotSupportedException(); }
        }

        #region IParameter Members

        bool IParameter.Applicable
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
        /// This is the only working member of IParameter; going through CloneImpl keeps the copy's
        /// derived type.
        /// </summary>
        IParameter IParameter.Clone()
        {
            return this.CloneImpl() as IParameter;
        }

        Agilent.MassSpectrometry.DataAnalysis.ConversionSupport IParameter.ConversionSupport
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
        /// CopyFrom throws, so a set cannot be filled from another one in place; copies have to
        /// come from Clone.
        /// </summary>
        void IParameter.CopyFrom(IParameter source)
        {
            throw new NotSupportedException();
        }

        string IParameter.DefaultValueString
        {
            get { throw new NotSupportedException(); }
        }

        string IParameter.DisplayName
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
        /// Comparing through IParameter throws, so equality of two sets has to be checked through
        /// some other interface.
        /// </summary>
        bool IParameter.Equals(IParameter other)
        {
            throw new NotSupportedException();
        }

        string IParameter.ExtendedValueString
        {
            get { throw new NotSupportedException(); }
        }

        long IParameter.FeatureConfigTag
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

        string IParameter.GetUnitString(bool abbreviate)
        {
            throw new NotSupportedException();
        }

        bool IParameter.IsReportable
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

        bool IParameter.IsValid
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

        string IParameter.LimitString(bool withType)
        {
            throw new NotSupportedException();
        }

        Agilent.MassSpectrometry.DataAnalysis.LimitType IParameter.MaximumLimitType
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

        Agilent.MassSpectrometry.DataAnalysis.LimitType IParameter.MinimumLimitType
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

        string IParameter.RecommendedFormat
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

        void IParameter.SetToDefault()
        {
            throw new NotSupportedException();
        }

        string IParameter.UsageKey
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

        bool IParameter.Validate()
        {
            throw new NotSupportedException();
        }

        string IParameter.ValidationMessage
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

        event Agilent.MassSpectrometry.DataAnalysis.ValidationSetEventHandler IParameter.ValidationSetEvent
        {
            add { }
            remove { }
        }

        event Agilent.MassSpectrometry.DataAnalysis.ValueChangeEventHandler IParameter.ValueChangedEvent
        {
            add { }
            remove { }
        }

        string IParameter.ValueString
        {
            get { throw new NotSupportedException(); }
        }

        #region ICollectionElement Members

        bool Agilent.MassSpectrometry.DataAnalysis.ICollectionElement.IsCollectionElementValid()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Reading and writing XML through ICollectionElement both throw, so these sets cannot be
        /// stored or restored through that route.
        /// </summary>
        void Agilent.MassSpectrometry.DataAnalysis.ICollectionElement.ReadXml(System.Xml.XmlReader reader)
        {
            throw new NotSupportedException();
        }

        void Agilent.MassSpectrometry.DataAnalysis.ICollectionElement.WriteXml(System.Xml.XmlWriter writer)
        {
            throw new NotSupportedException();
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Cloning through ICloneable throws even though IParameter.Clone works, so the interface
        /// the caller holds decides whether Clone succeeds.
        /// </summary>
        object ICloneable.Clone()
        {
            throw new NotSupportedException();
        }

        #endregion

        #region IEnumerable Members

        /// <summary>
        /// foreach through IEnumerable throws when the enumerator is requested, before any element
        /// is produced.
        /// </summary>
        System.Collections.IEnumerator IEnumerable.GetEnumerator()
        {
            throw new NotSupportedException();
        }

        #endregion

        #region IConvertibleValueContainer Members

        /// <summary>
        /// Unit conversion and precision updates both throw rather than returning false.
        /// </summary>
        bool IConvertibleValueContainer.ConvertUnits(Agilent.MassSpectrometry.DataAnalysis.IPSetUnits units, Agilent.MassSpectrometry.DataAnalysis.IUnitsConverter converter)
        {
            throw new NotSupportedException();
        }

        bool IConvertibleValueContainer.UpdatePrecision()
        {
            throw new NotSupportedException();
        }

        #endregion

        #endregion
        #endregion
        #endregion
        
    }
}
