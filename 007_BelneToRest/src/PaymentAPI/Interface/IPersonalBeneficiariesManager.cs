/*
 * Declares the personal beneficiaries operations: list, fetch one, create, cancel and update, each
 * offered as an awaitable Task and a blocking call with the same parameters. Reads return
 * BeneficiaryList or Beneficiary, writes return CommandResult, and every call takes the caller's
 * ClientOperationContext first.
 */
using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.PaymentAPI.DataContracts.Models;
using BelneTo.Rest.PaymentAPI.DataContracts.UriParams;
using System.Threading.Tasks;

namespace BelneTo.Rest.PaymentAPI.Interface
{
    public interface IPersonalBeneficiariesManager
    {
        /// <summary>
        /// Returns the same BeneficiaryList type as the public beneficiaries list, but filtered
        /// through PersonalBeneficiariesGetListUriParams.
        /// </summary>
        Task<BeneficiaryList> GetListAsync(ClientOperationContext operationContext, PersonalBeneficiariesGetListUriParams personalBeneficiariesGetListUriParams, Paging paging, Sorting sorting, IncludeFields include, ExcludeFields trim);

        BeneficiaryList GetList(ClientOperationContext operationContext, PersonalBeneficiariesGetListUriParams personalBeneficiariesGetListUriParams, Paging paging, Sorting sorting, IncludeFields include, ExcludeFields trim);

        Task<CommandResult> CreateAsync(ClientOperationContext operationContext, CreateBeneficiaryCommand personalBeneficiariesCreate);

        CommandResult Create(ClientOperationContext operationContext, CreateBeneficiaryCommand personalBeneficiariesCreate);

        /// <summary>
        /// Cancel takes only URI parameters and no command body.
        /// </summary>
        Task<CommandResult> CancelAsync(ClientOperationContext operationContext, PersonalBeneficiariesCancelUriParams personalBeneficiariesCancelUriParams);

        CommandResult Cancel(ClientOperationContext operationContext, PersonalBeneficiariesCancelUriParams personalBeneficiariesCancelUriParams);

        /// <summary>
        /// Get narrows the returned Beneficiary with include and trim field selectors but has no
        /// paging or sorting.
        /// </summary>
        Task<Beneficiary> GetAsync(ClientOperationContext operationContext, PersonalBeneficiariesGetUriParams personalBeneficiariesGetUriParams, IncludeFields include, ExcludeFields trim);

        Beneficiary Get(ClientOperationContext operationContext, PersonalBeneficiariesGetUriParams personalBeneficiariesGetUriParams, IncludeFields include, ExcludeFields trim);

        /// <summary>
        /// Update combines URI parameters with a ModifyBeneficiaryCommand body, whereas Create
        /// takes only a CreateBeneficiaryCommand body.
        /// </summary>
        Task<CommandResult> UpdateAsync(ClientOperationContext operationContext, PersonalBeneficiariesUpdateUriParams personalBeneficiariesUpdateUriParams, ModifyBeneficiaryCommand personalBeneficiariesUpdate);

        CommandResult Update(ClientOperationContext operationContext, PersonalBeneficiariesUpdateUriParams personalBeneficiariesUpdateUriParams, ModifyBeneficiaryCommand personalBeneficiariesUpdate);
    }
}
