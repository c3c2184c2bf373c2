using System;
using System.Linq;
using BelneTo.DEM.Core.Models;
using BelneTo.Rest.PaymentAPI.DataContracts.Models;

namespace BelneTo.DEM.Payment.Models
{
    /// <summary>
    /// Represents a standing order transfer object.
    /// </summary>
    public abstract class StandingOrderTransferObject : PaymentTransferObject
    {
        /// <summary>
        /// An uninterpreted reference - e.g. letters and numbers in arbitrarry combinations. 
        /// </summary>
        protected string transferReference;

        /// <summary>
        /// A value that denotes a free text description of a payment transfer transaction, entered by the Payer. 
        /// </summary>
        protected string transferDescription;

        /// <summary>
        /// The amount kind to instruct or describe. 
        /// </summary>
        protected string standingOrderType;

        /// <summary>
        /// Represents a translated amount kind to instruct or describe.
        /// </summary>
        protected string standingOrderTypeTranslated;

        /// <summary>
        /// Determines the type(s) of payment transaction(s) to instruct executionOption for a simple product and repetition plan. 
        /// </summary>
        protected string executionOption;

        /// <summary>
        /// Represents a translated type(s) of payment transaction(s).
        /// </summary>
        protected string executionOptionTranslated;

        /// <summary>
        /// The day of month to apply for relativeToMonth. Has to be aligned with a position in a time series as combined from firstExecution/startDate and period. 
        /// </summary>
        protected int? dayOfMonth;

        /// <summary>
        /// An alias defined by user to be used by itself. 
        /// </summary>
        protected string nickname;

        /// <summary>
        /// An customer number that can be configured and will be returned. 
        /// </summary>
        protected string customerNumber;

        /// <summary>
        /// Specifies the product to use. Different products can differ from each other by payment type, execution priority, underlying implementation, consolidation in bank statement, fee/charges, limits or even container and messaging formats. Each product is identified by a unique code and must be known to both parties. 
        /// </summary>
        protected string productCode;

        /// <summary>
        /// An instruction is a payment order to be processed as a reference or snapshot of a specific payment message. The content of an instruction is a copy of the payment request that initiated the process or a conversion into a secure structure that can be approved. Two kinds of payment instructions can exist simultaneously: 
        /// the originally submitted payment instruction, which must be persisted for non/repudiation and audit purposes. 
        /// on, or a converted (and accepted validated) version of the instruction that is ready for approval. 
        /// The contents of an instruction should be translatable into structured information regardless of its original form. The structured information has a one to one relation to the payment part of the on-boarding domain. 
        /// </summary>
        protected Instruction instructionDetails;

        /// <summary>
        /// Date of 1st transfer to execute. formatDateMode: ISO8601_DATE 
        /// </summary>
        protected DateTime? firstExecution;

        /// <summary>
        /// Recurrence of a transfer regardless from simple or enhanced period declaration. 
        /// </summary>
        protected string period;

        /// <summary>
        /// Represents a translated recurrence of a transfer regardless from simple or enhanced period declaration.
        /// </summary>
        protected string periodTranslated;

        /// <summary>
        /// Date from which an action should be performed. CAUTION: "From" can also mean "ASAP" (2017-06-19 when writing these lines). formatDateMode: ISO8601_DATE 
        /// </summary>
        protected DateTime activeFrom;

        /// <summary>
        /// The date from which on an agreement will become inactive - CAUTION: "inclusive UNLESS" (compare "from"). formatDateMode: ISO8601_DATE 
        /// </summary>
        protected DateTime? activeUntil;

        /// <summary>
        /// UNTIL-canceled-option. 
        /// </summary>
        protected bool untilCancelation;

        /// <summary>
        /// Addition information about the payment purpose. 
        /// </summary>
        protected PaymentCode purposeCode;

        /// <summary>
        /// Determines, in addition to type and subtype, the input / output interface or payment channel to be utilized for processing this payment. 
        /// </summary>
        protected string instrumentCode;

        /// <summary>
        /// The urgency level requested by customer in this payment. 
        /// </summary>
        protected string urgency;

        /// <summary>
        /// The kind argument is accepted but not used; only subKind is passed to the base and
        /// copied into the product code.
        /// </summary>
        public StandingOrderTransferObject(string kind, string subKind) : base(subKind)
        {
            // The product code starts equal to the sub-kind, for example "credit-transfer" or
            // "balance-transfer"; setting ProductCode later changes only this field, not the value
            // given to the base.
            productCode = subKind;
            // A new standing order is a fixed amount until the user picks another type; the
            // translated label is not set here and stays null until assigned.
            standingOrderType = "fixed-amount"; // default
            // Execution defaults to the next working day; ExecutionOptionTranslated is likewise
            // left null.
            executionOption = "next-working-day"; // default
            // ISO 8601 duration meaning one day, so a new standing order repeats daily until
            // another period is chosen.
            period = "P1D"; // default
        }

        /// <summary>
        /// Gets or sets the TransferReference.
        /// </summary>
        public string TransferReference
        {
            get => transferReference;
            set => SetProperty(ref transferReference, value);
        }

        /// <summary>
        /// Gets or sets the TransferDescription.
        /// </summary>
        public string TransferDescription
        {
            get => transferDescription;
            set => SetProperty(ref transferDescription, value);
        }

        /// <summary>
        /// Gets or sets the StandingOrderType.
        /// </summary>
        public string StandingOrderType
        {
            get => standingOrderType;
            set => SetProperty(ref standingOrderType, value);
        }

        /// <summary>
        /// Gets or sets the StandingOrderTypeTranslated.
        /// </summary>
        public string StandingOrderTypeTranslated
        {
            get => standingOrderTypeTranslated;
            set => SetProperty(ref standingOrderTypeTranslated, value);
        }

        /// <summary>
        /// Gets or sets the ExecutionOption.
        /// </summary>
        public string ExecutionOption
        {
            get => executionOption;
            set => SetProperty(ref executionOption, value);
        }

        /// <summary>
        /// Gets or sets the ExecutionOptionTranslated.
        /// </summary>
        public string ExecutionOptionTranslated
        {
            get => executionOptionTranslated;
            set => SetProperty(ref executionOptionTranslated, value);
        }

        /// <summary>
        /// Gets or sets the DayOfMonth.
        /// </summary>
        public int? DayOfMonth
        {
            get => dayOfMonth;
            // Null means no day of month is set; no range check is made, so values outside 1 to 31
            // are stored as given.
            set => SetProperty(ref dayOfMonth, value);
        }

        /// <summary>
        /// Gets or sets the Nickname.
        /// </summary>
        public string Nickname
        {
            get => nickname;
            set => SetProperty(ref nickname, value);
        }

        /// <summary>
        /// Gets or sets the CustomerNumber.
        /// </summary>
        public string CustomerNumber
        {
            get => customerNumber;
            set => SetProperty(ref customerNumber, value);
        }

        /// <summary>
        /// Gets or sets the ProductCode.
        /// </summary>
        public string ProductCode
        {
            get => productCode;
            set => SetProperty(ref productCode, value);
        }

        /// <summary>
        /// Gets or sets the InstructionDetails.
        /// </summary>
        public Instruction InstructionDetails
        {
            get => instructionDetails;
            set => SetProperty(ref instructionDetails, value);
        }

        /// <summary>
        /// Gets or sets the FirstExecution.
        /// </summary>
        public DateTime? FirstExecution
        {
            get => firstExecution;
            // Null until a first execution date is chosen; the value keeps whatever time component
            // it was given.
            set => SetProperty(ref firstExecution, value);
        }

        /// <summary>
        /// Gets or sets the Period.
        /// </summary>
        public string Period
        {
            get => period;
            set => SetProperty(ref period, value);
        }

        /// <summary>
        /// Gets or sets the PeriodTranslated.
        /// </summary>
        public string PeriodTranslated
        {
            get => periodTranslated;
            set => SetProperty(ref periodTranslated, value);
        }

        /// <summary>
        /// Gets or sets the ActiveFrom.
        /// </summary>
        public DateTime ActiveFrom
        {
            get => activeFrom;
            // Not nullable, so until set it holds DateTime.MinValue rather than an absent value.
            set => SetProperty(ref activeFrom, value);
        }

        /// <summary>
        /// Gets or sets the ActiveUntil.
        /// </summary>
        public DateTime? ActiveUntil
        {
            get => activeUntil;
            // Null means no end date; it is stored independently of UntilCancelation, so the two
            // are not kept consistent here.
            set => SetProperty(ref activeUntil, value);
        }

        /// <summary>
        /// Gets or sets the UntilCancelation.
        /// </summary>
        public bool UntilCancelation
        {
            get => untilCancelation;
            // Defaults to false; setting it does not clear ActiveUntil.
            set => SetProperty(ref untilCancelation, value);
        }

        /// <summary>
        /// Gets or sets the PurposeCode.
        /// </summary>
        public PaymentCode PurposeCode
        {
            get => purposeCode;
            // Unlike the standard transfer, no empty purpose code is created, so this stays null
            // until assigned.
            set => SetProperty(ref purposeCode, value);
        }

        /// <summary>
        /// Gets or sets the InstrumentCode.
        /// </summary>
        public string InstrumentCode
        {
            get => instrumentCode;
            // No default is set here, unlike the standard transfer, so it starts as null.
            set => SetProperty(ref instrumentCode, value);
        }

        /// <summary>
        /// Gets or sets the Urgency.
        /// </summary>
        public string Urgency
        {
            get => urgency;
            set => SetProperty(ref urgency, value);
        }
    }
}
