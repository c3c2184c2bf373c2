/*
 * Declares the standing-order operations of the exchange API: create, list, read one, cancel, set
 * a nickname and skip. Each operation appears twice, once returning a Task to await and once
 * returning the result directly, with identical parameters, so an implementation has to keep both
 * forms in step. Every method takes a ClientOperationContext first. Reads also take include and
 * trim field selections, and commands return CommandResult.
 */
using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.ExchangeAPI.DataContracts.Models;
using BelneTo.Rest.ExchangeAPI.DataContracts.UriParams;
using System.Threading.Tasks;

namespace BelneTo.Rest.ExchangeAPI.Interface
{
	public interface IStandingOrdersManager
	{
		Task<CommandResult> CreateAsync(
				ClientOperationContext operationContext,
				InitiateStandingOrderCommand standingOrderCreate);

		CommandResult Create(
				ClientOperationContext operationContext,
				InitiateStandingOrderCommand standingOrderCreate);

		/// <summary>
		/// The list read is the only one here that takes Paging and Sorting, placed after the
		/// filter parameters and before the field selections.
		/// </summary>
		Task<StandingOrderList> GetListAsync(
				ClientOperationContext operationContext,
				StandingOrdersGetListUriParams standingOrdersGetListUriParams,
				Paging paging,
				Sorting sorting,
				IncludeFields include,
				ExcludeFields trim);

		StandingOrderList GetList(
				ClientOperationContext operationContext,
				StandingOrdersGetListUriParams standingOrdersGetListUriParams,
				Paging paging,
				Sorting sorting,
				IncludeFields include,
				ExcludeFields trim);

		Task<StandingOrder> GetAsync(
				ClientOperationContext operationContext,
				StandingOrdersGetUriParams standingOrdersGetUriParams,
				IncludeFields include,
				ExcludeFields trim);

		StandingOrder Get(
				ClientOperationContext operationContext,
				StandingOrdersGetUriParams standingOrdersGetUriParams,
				IncludeFields include,
				ExcludeFields trim);

		Task<CommandResult> CancelAsync(
				ClientOperationContext operationContext,
				StandingOrdersCancelUriParams standingOrdersCancelUriParams);

		CommandResult Cancel(
				ClientOperationContext operationContext,
				StandingOrdersCancelUriParams standingOrdersCancelUriParams);

		/// <summary>
		/// SetNickname is the only command here that takes both a parameter object and a command
		/// object. Cancel and Skip identify their target through a parameter object alone, and
		/// Create uses a command object alone.
		/// </summary>
		Task<CommandResult> SetNicknameAsync(
				ClientOperationContext operationContext,
				StandingOrdersSetNicknameUriParams standingOrdersSetNicknameUriParams,
				SetStandingOrderNicknameCommand standingOrdersSetNickname);

		CommandResult SetNickname(
				ClientOperationContext operationContext,
				StandingOrdersSetNicknameUriParams standingOrdersSetNicknameUriParams,
				SetStandingOrderNicknameCommand standingOrdersSetNickname);

		Task<CommandResult> SkipAsync(
				ClientOperationContext operationContext,
				StandingOrdersSkipUriParams standingOrdersSkipUriParams);

		CommandResult Skip(
				ClientOperationContext operationContext,
				StandingOrdersSkipUriParams standingOrdersSkipUriParams);
	}
}
