/*
 * Declares the OTP operations: sending and verifying codes by SMS and by email, and verifying OATH
 * codes, each as a Task and blocking pair. Every member returns the shared CommandResult. SMS and
 * email each have a send command and a verify request, while OATH has only a verify member here.
 */
using System.Threading.Tasks;
using authorizationModel = BelneTo.Rest.AuthorizationAPI.DataContracts.Models;
using Common = BelneTo.Rest.Common;

namespace BelneTo.Rest.AuthorizationAPI.Interface
{
    public interface IOTPManager
    {
        /// <summary>
        /// Sending takes a type named as a command, SendSmsOtpCommand, while the matching verify
        /// takes a request type.
        /// </summary>
        Task<Common.DataContracts.CommandResult> SendSMSAsync(Common.Context.ClientOperationContext operationContext, authorizationModel.SendSmsOtpCommand oTPSendSMS);
        Common.DataContracts.CommandResult SendSMS(Common.Context.ClientOperationContext operationContext, authorizationModel.SendSmsOtpCommand oTPSendSMS);

        /// <summary>
        /// Verifies an SMS code through VerifySmsOtpRequest; any link to an earlier SendSMS call
        /// lives in the request or the implementation, not in this interface.
        /// </summary>
        Task<Common.DataContracts.CommandResult> VerifySMSAsync(Common.Context.ClientOperationContext operationContext, authorizationModel.VerifySmsOtpRequest oTPVerifySMS);
        Common.DataContracts.CommandResult VerifySMS(Common.Context.ClientOperationContext operationContext, authorizationModel.VerifySmsOtpRequest oTPVerifySMS);

        /// <summary>
        /// Email sending mirrors the SMS pair, taking a SendEmailOtpCommand.
        /// </summary>
        Task<Common.DataContracts.CommandResult> SendEmailAsync(Common.Context.ClientOperationContext operationContext, authorizationModel.SendEmailOtpCommand oTPSendEmail);
        Common.DataContracts.CommandResult SendEmail(Common.Context.ClientOperationContext operationContext, authorizationModel.SendEmailOtpCommand oTPSendEmail);

        /// <summary>
        /// Email verification takes a VerifyEmailOtpRequest and, like the others, answers with a
        /// CommandResult.
        /// </summary>
        Task<Common.DataContracts.CommandResult> VerifyEmailAsync(Common.Context.ClientOperationContext operationContext, authorizationModel.VerifyEmailOtpRequest oTPVerifyEmail);
        Common.DataContracts.CommandResult VerifyEmail(Common.Context.ClientOperationContext operationContext, authorizationModel.VerifyEmailOtpRequest oTPVerifyEmail);

        /// <summary>
        /// OATH has no send member here, only verification through VerifyOathOtpRequest.
        /// </summary>
        Task<Common.DataContracts.CommandResult> VerifyOATHAsync(Common.Context.ClientOperationContext operationContext, authorizationModel.VerifyOathOtpRequest oTPVerifyOATH);
        Common.DataContracts.CommandResult VerifyOATH(Common.Context.ClientOperationContext operationContext, authorizationModel.VerifyOathOtpRequest oTPVerifyOATH);
    }
}
