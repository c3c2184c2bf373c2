namespace BelneTo.Rest.DeviceAPI.Interface
{
    using DataContracts.Models;
    using DataContracts.UriParams;
    using BelneTo.Rest.Common.Context;
    using BelneTo.Rest.Common.DataContracts;
    using System.Threading.Tasks;

    /// <summary>
    /// Declares the operations on payment cards: listing card issuances, starting an issuance,
    /// activating, setting a PIN, blocking, unblocking, terminating, and adding or deleting a
    /// linked account. Each operation is a pair of a task-returning method and a blocking method
    /// with the same parameters. Only the issuance list takes sorting and include or trim field
    /// selections, and it returns a CardIssuanceList. Every other operation returns a
    /// CommandResult.
    /// </summary>
    public interface IPaymentCardsManager
    {
        /// <summary>
        /// Returns issuances rather than cards, filtered by the URI parameters and ordered by
        /// sorting.
        /// </summary>
        Task<CardIssuanceList> GetListOfIssuancesAsync(ClientOperationContext operationContext,
            PaymentCardsGetListOfIssuancesUriParams paymentCardsGetListOfIssuancesUriParams, Sorting sorting,
            IncludeFields include, ExcludeFields trim);

        CardIssuanceList GetListOfIssuances(ClientOperationContext operationContext,
            PaymentCardsGetListOfIssuancesUriParams paymentCardsGetListOfIssuancesUriParams, Sorting sorting,
            IncludeFields include, ExcludeFields trim);

        /// <summary>
        /// Starting an issuance takes only a command and no URI parameters, so the card is not yet
        /// addressed by the URI.
        /// </summary>
        Task<CommandResult> InitiateIssuanceAsync(ClientOperationContext operationContext,
            InitiateCardIssuanceCommand paymentCardsInitiateIssuance);

        CommandResult InitiateIssuance(ClientOperationContext operationContext,
            InitiateCardIssuanceCommand paymentCardsInitiateIssuance);

        Task<CommandResult> ActivateAsync(ClientOperationContext operationContext,
            PaymentCardsActivateUriParams paymentCardsActivateUriParams);

        CommandResult Activate(ClientOperationContext operationContext,
            PaymentCardsActivateUriParams paymentCardsActivateUriParams);

        /// <summary>
        /// The URI parameters pick the card and the command carries the PIN, passed as separate
        /// arguments.
        /// </summary>
        Task<CommandResult> SetPinAsync(ClientOperationContext operationContext,
            PaymentCardsSetPinUriParams paymentCardsSetPinUriParams,
            SetPaymentCardPinCommand paymentCardsSetPin);

        CommandResult SetPin(ClientOperationContext operationContext,
            PaymentCardsSetPinUriParams paymentCardsSetPinUriParams,
            SetPaymentCardPinCommand paymentCardsSetPin);

        /// <summary>
        /// Block, Unblock, Terminate and DeleteLinkedAccount take no command body; the URI
        /// parameters alone say what to act on.
        /// </summary>
        Task<CommandResult> BlockAsync(ClientOperationContext operationContext,
            PaymentCardsBlockUriParams paymentCardsBlockUriParams);

        CommandResult Block(ClientOperationContext operationContext,
            PaymentCardsBlockUriParams paymentCardsBlockUriParams);

        Task<CommandResult> UnblockAsync(ClientOperationContext operationContext,
            PaymentCardsUnblockUriParams paymentCardsUnblockUriParams);

        CommandResult Unblock(ClientOperationContext operationContext,
            PaymentCardsUnblockUriParams paymentCardsUnblockUriParams);

        Task<CommandResult> TerminateAsync(ClientOperationContext operationContext,
            PaymentCardsTerminateUriParams paymentCardsTerminateUriParams);

        CommandResult Terminate(ClientOperationContext operationContext,
            PaymentCardsTerminateUriParams paymentCardsTerminateUriParams);

        /// <summary>
        /// The URI parameters pick the card and the AddLinkedAccountCommand describes the account
        /// to link.
        /// </summary>
        Task<CommandResult> AddLinkedAccountAsync(ClientOperationContext operationContext,
            PaymentCardsAddLinkedAccountUriParams paymentCardsAddLinkedAccountUriParams,
            AddLinkedAccountCommand paymentCardsAddLinkedAccount);

        CommandResult AddLinkedAccount(ClientOperationContext operationContext,
            PaymentCardsAddLinkedAccountUriParams paymentCardsAddLinkedAccountUriParams,
            AddLinkedAccountCommand paymentCardsAddLinkedAccount);

        Task<CommandResult> DeleteLinkedAccountAsync(ClientOperationContext operationContext,
            PaymentCardsDeleteLinkedAccountUriParams paymentCardsDeleteLinkedAccountUriParams);

        CommandResult DeleteLinkedAccount(ClientOperationContext operationContext,
            PaymentCardsDeleteLinkedAccountUriParams paymentCardsDeleteLinkedAccountUriParams);
    }
}
