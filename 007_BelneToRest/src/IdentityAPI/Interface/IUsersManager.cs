/*
 * Declares the identity API's user operations: profile and user lookups, registration, credential
 * and contact changes with their confirmation steps, linked logins, security questions and
 * answers, recovery, and pictures. Most operations are declared twice, as a Task-returning method
 * and a direct method with the same parameters. Every method takes a ClientOperationContext first.
 * Reads add include and trim field selections and return User, SecurityQuestionList or
 * EmptyResult, while changes return CommandResult. Changes pass a command object, a command paired
 * with a parameter object, or, for RemoveLinkedLogin, a parameter object alone.
 */
using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.IdentityAPI.DataContracts.Models;
using BelneTo.Rest.IdentityAPI.DataContracts.UriParams;
using System.Threading.Tasks;

namespace BelneTo.Rest.IdentityAPI.Interface
{
	public interface IUsersManager
	{
		/// <summary>
		/// GetProfile takes no parameter object. Get and Find further down identify the user
		/// through UsersGetUriParams or UsersFindUriParams.
		/// </summary>
		Task<User> GetProfileAsync(
				ClientOperationContext operationContext,
				IncludeFields include,
				ExcludeFields trim);

		User GetProfile(
				ClientOperationContext operationContext,
				IncludeFields include,
				ExcludeFields trim);


		Task<CommandResult> RegisterLinkedLoginAsync(
				ClientOperationContext operationContext,
				RegisterLinkedLoginCommand usersRegisterLinkedLogin);

		CommandResult RegisterLinkedLogin(
				ClientOperationContext operationContext,
				RegisterLinkedLoginCommand usersRegisterLinkedLogin);

		/// <summary>
		/// Registering a linked login sends a command object, while removing one identifies the
		/// link only through UsersRemoveLinkedLoginUriParams.
		/// </summary>
		Task<CommandResult> RemoveLinkedLoginAsync(
				ClientOperationContext operationContext,
				UsersRemoveLinkedLoginUriParams usersRemoveLinkedLoginUriParams);

		CommandResult RemoveLinkedLogin(
				ClientOperationContext operationContext,
				UsersRemoveLinkedLoginUriParams usersRemoveLinkedLoginUriParams);

		Task<CommandResult> ChangePasswordAsync(
				ClientOperationContext operationContext,
				ChangePasswordCommand usersChangePassword);

		CommandResult ChangePassword(
				ClientOperationContext operationContext,
				ChangePasswordCommand usersChangePassword);

		Task<CommandResult> ChangeUsernameAsync(
				ClientOperationContext operationContext,
				ChangeUsernameCommand usersChangeUsername);

		CommandResult ChangeUsername(
				ClientOperationContext operationContext,
				ChangeUsernameCommand usersChangeUsername);

		/// <summary>
		/// ChangeEmail takes a RegisterEmailCommand and VerifyEmail takes a ConfirmEmailCommand, so
		/// the command type names the step where the method name does not. Phone number changes use
		/// RegisterPhoneNumberCommand and ConfirmPhoneNumberCommand the same way.
		/// </summary>
		Task<CommandResult> ChangeEmailAsync(
				ClientOperationContext operationContext,
				RegisterEmailCommand usersChangeEmail);

		CommandResult ChangeEmail(
				ClientOperationContext operationContext,
				RegisterEmailCommand usersChangeEmail);

		Task<CommandResult> VerifyEmailAsync(
				ClientOperationContext operationContext,
				ConfirmEmailCommand usersVerifyEmail);

		CommandResult VerifyEmail(
				ClientOperationContext operationContext,
				ConfirmEmailCommand usersVerifyEmail);

		Task<CommandResult> ChangePhoneNumberAsync(
				ClientOperationContext operationContext,
				RegisterPhoneNumberCommand usersChangePhoneNumber);

		CommandResult ChangePhoneNumber(
				ClientOperationContext operationContext,
				RegisterPhoneNumberCommand usersChangePhoneNumber);

		Task<CommandResult> ConfirmPhoneNumberAsync(
				ClientOperationContext operationContext,
				ConfirmPhoneNumberCommand usersConfirmPhoneNumber);

		CommandResult ConfirmPhoneNumber(
				ClientOperationContext operationContext,
				ConfirmPhoneNumberCommand usersConfirmPhoneNumber);

		/// <summary>
		/// SetSecurityAnswers takes only a command object. ValidateAnswers further down also needs
		/// a UsersValidateAnswersUriParams.
		/// </summary>
		Task<CommandResult> SetSecurityAnswersAsync(
				ClientOperationContext operationContext,
				SetSecurityAnswersCommand usersSetSecurityAnswers);

		CommandResult SetSecurityAnswers(
				ClientOperationContext operationContext,
				SetSecurityAnswersCommand usersSetSecurityAnswers);

		/// <summary>
		/// ResetPassword pairs a UsersResetPasswordUriParams with an InitiatePasswordResetCommand.
		/// InitiateUsernameRecovery and ValidateAnswers below have the same two-object shape.
		/// </summary>
		Task<CommandResult> ResetPasswordAsync(
				ClientOperationContext operationContext,
				UsersResetPasswordUriParams usersResetPasswordUriParams,
				InitiatePasswordResetCommand usersResetPassword);

		CommandResult ResetPassword(
				ClientOperationContext operationContext,
				UsersResetPasswordUriParams usersResetPasswordUriParams,
				InitiatePasswordResetCommand usersResetPassword);

		Task<User> FindAsync(
				ClientOperationContext operationContext,
				UsersFindUriParams usersFindUriParams,
				IncludeFields include,
				ExcludeFields trim);

		User Find(
				ClientOperationContext operationContext,
				UsersFindUriParams usersFindUriParams,
				IncludeFields include,
				ExcludeFields trim);

		/// <summary>
		/// Register takes a RegisterUserCommand alone and returns CommandResult, not the User that
		/// Get and Find return.
		/// </summary>
		Task<CommandResult> RegisterAsync(
				ClientOperationContext operationContext,
				RegisterUserCommand usersRegister);

		CommandResult Register(
				ClientOperationContext operationContext,
				RegisterUserCommand usersRegister);

		Task<User> GetAsync(
				ClientOperationContext operationContext,
				UsersGetUriParams usersGetUriParams,
				IncludeFields include,
				ExcludeFields trim);

		User Get(
				ClientOperationContext operationContext,
				UsersGetUriParams usersGetUriParams,
				IncludeFields include,
				ExcludeFields trim);

		Task<CommandResult> InitiateUsernameRecoveryAsync(
				ClientOperationContext operationContext,
				UsersInitiateUsernameRecoveryUriParams usersInitiateUsernameRecoveryUriParams,
				InitiateUsernameRecoveryCommand usersInitiateUsernameRecovery);

		CommandResult InitiateUsernameRecovery(
				ClientOperationContext operationContext,
				UsersInitiateUsernameRecoveryUriParams usersInitiateUsernameRecoveryUriParams,
				InitiateUsernameRecoveryCommand usersInitiateUsernameRecovery);

		/// <summary>
		/// The availability check returns EmptyResult rather than a model, yet it still accepts
		/// include and trim selections like the other reads.
		/// </summary>
		Task<EmptyResult> CheckUsernameAvailabilityAsync(
				ClientOperationContext operationContext,
				UsersCheckUsernameAvailabilityUriParams usersCheckUsernameAvailabilityUriParams,
				IncludeFields include,
				ExcludeFields trim);

		EmptyResult CheckUsernameAvailability(
				ClientOperationContext operationContext,
				UsersCheckUsernameAvailabilityUriParams usersCheckUsernameAvailabilityUriParams,
				IncludeFields include,
				ExcludeFields trim);

		Task<CommandResult> SetHintPictureAsync(
				ClientOperationContext operationContext,
				UsersSetHintPictureUriParams usersSetHintPictureUriParams,
				SetHintPictureCommand usersSetHintPicture);

		/// <summary>
		/// SetProfilePicture takes a UsersSetProfilePictureUriParams plus a
		/// SetProfilePictureCommand, the same two-object shape as SetHintPicture around it.
		/// </summary>
		CommandResult SetProfilePicture(
				ClientOperationContext operationContext,
				UsersSetProfilePictureUriParams usersSetProfilePictureUriParams,
				SetProfilePictureCommand usersSetProfilePicture);

		CommandResult SetHintPicture(
				ClientOperationContext operationContext,
				UsersSetHintPictureUriParams usersSetHintPictureUriParams,
				SetHintPictureCommand usersSetHintPicture);

		/// <summary>
		/// Security questions are read with UsersGetSecurityQuestionsUriParams. ValidateAnswers
		/// sends a ValidateSecurityAnswersRequest, a request type where the other changes here take
		/// command types, yet it still returns CommandResult.
		/// </summary>
		Task<SecurityQuestionList> GetSecurityQuestionsAsync(
				ClientOperationContext operationContext,
				UsersGetSecurityQuestionsUriParams usersGetSecurityQuestionsUriParams,
				IncludeFields include,
				ExcludeFields trim);

		SecurityQuestionList GetSecurityQuestions(
				ClientOperationContext operationContext,
				UsersGetSecurityQuestionsUriParams usersGetSecurityQuestionsUriParams,
				IncludeFields include,
				ExcludeFields trim);

		Task<CommandResult> ValidateAnswersAsync(
				ClientOperationContext operationContext,
				UsersValidateAnswersUriParams usersValidateAnswersUriParams,
				ValidateSecurityAnswersRequest usersValidateAnswers);

		CommandResult ValidateAnswers(
				ClientOperationContext operationContext,
				UsersValidateAnswersUriParams usersValidateAnswersUriParams,
				ValidateSecurityAnswersRequest usersValidateAnswers);
	}
}
