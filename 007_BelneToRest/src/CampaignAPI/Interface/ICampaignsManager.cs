/*
 * Declares campaign operations as Task and blocking pairs: reading offers, capturing a response to
 * a campaign and activating benefits. The offers read takes sorting and the include and trim
 * selectors but no paging. The two actions each take URI parameters and a command body and report
 * through the shared CommandResult.
 */
using System.Threading.Tasks;
using Common = BelneTo.Rest.Common;
using campaignModel = BelneTo.Rest.CampaignAPI.DataContracts.Models;
using campaignUriParam = BelneTo.Rest.CampaignAPI.DataContracts.UriParams;

namespace BelneTo.Rest.CampaignAPI.Interface
{
    public interface ICampaignsManager
    {
        /// <summary>
        /// Offers returns an OfferList ordered by the given Sorting; with no Paging parameter, no
        /// limit on its size can be set through this member.
        /// </summary>
        Task<campaignModel.OfferList> OffersAsync(Common.Context.ClientOperationContext operationContext, 
                                                    campaignUriParam.CampaignsOffersGetListUriParams campaignsOffersGetListUriParams, 
                                                    Common.DataContracts.Sorting sorting, 
                                                    Common.DataContracts.IncludeFields include, Common.DataContracts.ExcludeFields trim);
        campaignModel.OfferList Offers(Common.Context.ClientOperationContext operationContext, 
                                        campaignUriParam.CampaignsOffersGetListUriParams campaignsOffersGetListUriParams, 
                                        Common.DataContracts.Sorting sorting, 
                                        Common.DataContracts.IncludeFields include, Common.DataContracts.ExcludeFields trim);

        /// <summary>
        /// CaptureResponse pairs CampaignsCaptureResponseUriParams with a
        /// CaptureCampaignResponseCommand body and returns only a CommandResult.
        /// </summary>
        Task<Common.DataContracts.CommandResult> CaptureResponseAsync(Common.Context.ClientOperationContext operationContext, 
                                                                        campaignUriParam.CampaignsCaptureResponseUriParams campaignsCaptureResponseUriParams,
                                                                        campaignModel.CaptureCampaignResponseCommand campaignsCaptureResponse);
        Common.DataContracts.CommandResult CaptureResponse(Common.Context.ClientOperationContext operationContext, 
                                                            campaignUriParam.CampaignsCaptureResponseUriParams campaignsCaptureResponseUriParams,
                                                            campaignModel.CaptureCampaignResponseCommand campaignsCaptureResponse);

        /// <summary>
        /// Although named Benefits, its parameters are the benefits-activate URI parameters and an
        /// ActivateBenefitsCommand, so it is an action returning CommandResult rather than a read.
        /// </summary>
        Task<Common.DataContracts.CommandResult> BenefitsAsync(Common.Context.ClientOperationContext operationContext, 
                                                                campaignUriParam.CampaignsBenefitsActivateUriParams campaignsBenefitsActivateUriParams,
                                                                campaignModel.ActivateBenefitsCommand campaignsBenefitsActivate);
        /// <summary>
        /// Blocking form of BenefitsAsync with the same two arguments.
        /// </summary>
        Common.DataContracts.CommandResult Benefits(Common.Context.ClientOperationContext operationContext, 
                                                    campaignUriParam.CampaignsBenefitsActivateUriParams campaignsBenefitsActivateUriParams,
                                                    campaignModel.ActivateBenefitsCommand campaignsBenefitsActivate);
    }
}
