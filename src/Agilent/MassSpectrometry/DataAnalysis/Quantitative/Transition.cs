/*
 * Models one mass spectrometry transition: a precursor m/z, a product m/z, a scan type and an ion
 * polarity, all fixed once the object is built. Every shorter constructor supplies defaults and
 * passes control to the four-argument constructor, which does all the validation. That constructor
 * throws ApplicationException for Mixed or Unassigned polarity, for scan types that do not select
 * ions, for a SelectedIon pair whose two masses differ, and for a zero mass. Key turns the four
 * values into a string, and IsLossOfWater tests the gap between the two masses.
 */
using System;

using Agilent.MassSpectrometry.DataAnalysis;

namespace Agilent.MassSpectrometry.DataAnalysis.Quantitative
{
    public class Transition
    {
        private MSScanType scanType;
        private IonPolarity polarity;
        private double precursorMz;
        private double productMz;
        /// <summary>
        /// Mass difference that IsLossOfWater requires between the precursor and the product.
        /// </summary>
        public const double LOSS_OF_WATER = 18.0;

        /// <summary>
        /// A single m/z gives a SelectedIon, Positive transition whose precursor and product are
        /// both that m/z. For example, new Transition(200.0) has precursor 200 and product 200.
        /// </summary>
        public Transition(double mz) : this(MSScanType.SelectedIon, IonPolarity.Positive, mz, mz)
        { }
        public Transition(IonPolarity polarity, double mz) : this(MSScanType.SelectedIon, polarity, mz, mz)
        { }

        /// <summary>
        /// Two masses default to MultipleReaction with Positive polarity.
        /// </summary>
        public Transition(double precursorMz, double productMz) :
            this(MSScanType.MultipleReaction, IonPolarity.Positive, precursorMz, productMz)
        { }
        public Transition(IonPolarity polarity, double precursorMz, double productMz) :
            this(MSScanType.MultipleReaction, polarity, precursorMz, productMz)
        { }

        /// <summary>
        /// Scan type and polarity are stored before any check, so InvalidTransitionMessage can
        /// include them. An enum value that no case below matches leaves both masses at 0, so the
        /// zero check after the switch rejects it.
        /// </summary>
        public Transition(MSScanType scanType, IonPolarity polarity, double selectedMz, double mz)
	    {
            this.scanType = scanType;
            this.polarity = polarity;
            if (polarity == IonPolarity.Mixed || polarity == IonPolarity.Unassigned)
            {
                throw new ApplicationException("Invalid polarity for transition: " + polarity);
            }

            switch (scanType) {
                case MSScanType.MultipleReaction:
                case MSScanType.ProductIon:
                case MSScanType.PrecursorIon:
                case MSScanType.NeutralLoss:
                    precursorMz = selectedMz;
                    productMz = mz;
                    break;
                case MSScanType.SelectedIon:
                    precursorMz = selectedMz;
                    productMz = mz;
                    // Exact double comparison. For example, SelectedIon with 100.0 and 100.5
                    // throws "Invalid SelectedIon transition: 100->100.5".
                    if (precursorMz != productMz)
                    {
                        throw new ApplicationException(InvalidTransitionMessage);
                    }
                    break;
                case MSScanType.NeutralGain:
                    precursorMz = selectedMz;
                    productMz = mz;
			        break;

                case MSScanType.Unspecified:
                case MSScanType.Scan:
                case MSScanType.HighResolutionScan:
                case MSScanType.TotalIon:
                case MSScanType.AllMS:
                case MSScanType.AllMSN:
                case MSScanType.All:
                    throw new ApplicationException("Invalid scan type for transition: " + scanType);
            }
            
            // Also catches a zero passed to any of the accepted scan types, such as
            // MultipleReaction with 300.0 and 0.
            if ((precursorMz == 0) || (productMz == 0))
            {
                throw new ApplicationException(InvalidTransitionMessage);
            }
        }

        private string InvalidTransitionMessage
        {
            get
            {
                return "Invalid " + scanType + " transition: " +
                    precursorMz + "->" + productMz;
            }
        }

        public double PrecursorMz { get { return precursorMz; } }
        public double ProductMz { get { return productMz; } }

        public MSScanType ScanType { get { return scanType; } }
        public IonPolarity Polarity { get { return polarity; } }

        public bool IsLossOfWater
        {
            get
            {
                // Exact double equality with no tolerance. For example, precursor 300.0 and
                // product 282.0 give true, but 300.01 and 282.0 give false.
                return precursorMz == productMz + LOSS_OF_WATER;
            }
        }

        public string Key
        {
            get
            {
                return GetKey(scanType, polarity, precursorMz, productMz);
            }
        }

        public static string GetKey(MSScanType scanType, IonPolarity polarity, double precursorMz, double productMz)
        {
            // Any polarity other than Positive is written as "-". For example, MultipleReaction,
            // Positive, 300.5 and 282.5 give "MultipleReaction+300.5->282.5". The doubles are
            // formatted with the current culture, so the decimal separator can vary between
            // machines.
            return scanType + ((polarity == IonPolarity.Positive) ? "+" : "-") +
                precursorMz + "->" + productMz;
        }
    }
}
