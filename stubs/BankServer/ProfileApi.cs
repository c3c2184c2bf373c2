// Stand-in for the bank's REST back end and identity server, which can't be had here: archiving
// messages and sending new ones (their types are the notification groups), the SMS one-time code
// (issued per user and checked by the calls that need it), the user's e-mail and phone
// confirmation, password, username and profile picture, and the change of a party's contact point.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using BelneTo.Rest.AuthorizationAPI.DataContracts.Models;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.CorrespondenceAPI.DataContracts.Models;
using BelneTo.Rest.IdentityAPI.DataContracts.Models;
using BelneTo.Rest.PartyAPI.DataContracts.Models;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using ContactPoint = BelneTo.Rest.PartyAPI.DataContracts.Models.ContactPoint;

namespace BankServer
{
    public static class ProfileApi
    {
        public static void Map(RouteGroupBuilder user, Store store)
        {
            // Archives the acting party's messages that the command names (by id, folder, age).
            user.MapPost("v1/correspondence/me/messages/archive", async (HttpContext http) =>
            {
                ArchiveMessagesCommand command = await Json.ReadAsync<ArchiveMessagesCommand>(http.Request);
                string party = http.ActingParty(store);
                if (party == null)
                    return Results.StatusCode(StatusCodes.Status403Forbidden);
                if (command == null)
                    return Results.BadRequest();
                List<string> ids = command.MessageIds ?? new List<string>(), folders = command.Folders ?? new List<string>();
                List<MailboxMessage> messages = store.Messages.Where(m => m.CustomerNumber == party && m.IsArchived != true
                    && ids.Matches(m.MessageId) && folders.Matches(m.MailboxFolder) && (command.OlderThan == null || m.Received < command.OlderThan)
                    && (command.ArchiveUnread != false || m.IsRead == true)).ToList();
                if (ids.Any() && !messages.Any())
                    return Results.NotFound();
                foreach (MailboxMessage message in messages)
                    message.IsArchived = true;
                return Json.Write(new CommandResult { Id = string.Join(",", messages.Select(m => m.MessageId)) });
            });

            user.MapGet("v1/correspondence/notification-groups", () => Json.Write(store.NotificationGroups));

            // A message from the customer to the bank: it goes to the acting party's sent messages,
            // its type (the contact's details) as its category.
            user.MapPost("v1/correspondence/communications/prepared", async (HttpContext http) =>
            {
                InitiatePreparedCommunicationCommand command = await Json.ReadAsync<InitiatePreparedCommunicationCommand>(http.Request);
                string party = http.ActingParty(store);
                if (party == null)
                    return Results.StatusCode(StatusCodes.Status403Forbidden);
                if (string.IsNullOrWhiteSpace(command?.Message?.Title))
                    return Json.Problem("message-title-missing", "The message has no title");
                var message = new MailboxMessage
                {
                    CustomerNumber = party,
                    SenderId = party,
                    Recipients = new List<string> { "bank" },
                    Direction = "outbox",
                    IsRead = true,
                    IsArchived = false,
                    IsUrgent = command.Priority == "high",
                    Received = command.Created ?? DateTime.Now,
                    Status = "sent",
                    MailboxFolder = "outbox",
                    MessageKind = command.MessageKind ?? "message",
                    MessageCategory = command.Contact?.Details,
                    Message = command.Message
                };
                lock (store.Messages)
                {
                    message.MessageId = "M-" + (store.Messages.Max(m => int.TryParse(m.MessageId?.Substring(2), out int n) ? n : 0) + 1);
                    store.Messages.Add(message);
                }
                return Json.Write(new CommandResult { Id = message.MessageId, CreatedRecordStatus = message.Status }, StatusCodes.Status201Created);
            });

            // The code goes by SMS to the user's phone; with no SMS here it is the answer's id, which
            // the app's authorize dialog offers to the user.
            user.MapPost("v1/authorization/otp/sms/send", async (HttpContext http) =>
            {
                SendSmsOtpCommand command = await Json.ReadAsync<SendSmsOtpCommand>(http.Request);
                User me = http.Login().User;
                if (!string.IsNullOrWhiteSpace(command?.PhoneNumber) && command.PhoneNumber != me.PhoneNumber)
                    return Json.Problem("phone-number-unknown", "The phone number is not the user's");
                string code = RandomNumberGenerator.GetInt32(1000000).ToString("D6");
                lock (store.SmsOtpCodes)
                    store.SmsOtpCodes[me.UserId] = code;
                return Json.Write(new CommandResult { Id = code }, StatusCodes.Status201Created);
            });

            user.MapPut("v1/identity/me/email/confirm", async (HttpContext http) =>
            {
                ConfirmEmailCommand command = await Json.ReadAsync<ConfirmEmailCommand>(http.Request);
                User me = http.Login().User;
                if (command?.Email != me.Email)
                    return Json.Problem("email-unknown", "The e-mail address is not the user's");
                if (!TakeSmsOtp(store, me, command.ConfirmationCode))
                    return WrongCode();
                me.EmailVerified = true;
                return Json.Write(new CommandResult { Id = me.UserId });
            });

            user.MapPut("v1/identity/me/phone-number/confirm", async (HttpContext http) =>
            {
                ConfirmPhoneNumberCommand command = await Json.ReadAsync<ConfirmPhoneNumberCommand>(http.Request);
                User me = http.Login().User;
                if (command?.PhoneNumber != me.PhoneNumber)
                    return Json.Problem("phone-number-unknown", "The phone number is not the user's");
                if (!TakeSmsOtp(store, me, command.ConfirmationCode))
                    return WrongCode();
                me.PhoneNumberVerified = true;
                return Json.Write(new CommandResult { Id = me.UserId });
            });

            user.MapPut("v1/identity/me/password", async (HttpContext http) =>
            {
                ChangePasswordCommand command = await Json.ReadAsync<ChangePasswordCommand>(http.Request);
                Login login = http.Login();
                if (string.IsNullOrWhiteSpace(command?.NewPassword))
                    return Results.BadRequest();
                if (command.OldPassword != login.Password)
                    return Json.Problem("wrong-password", "The current password is wrong");
                login.Password = command.NewPassword;
                login.User.LastPasswordReset = DateTime.Now;
                return Json.Write(new CommandResult { Id = login.User.UserId });
            });

            user.MapPut("v1/identity/me/username", async (HttpContext http) =>
            {
                ChangeUsernameCommand command = await Json.ReadAsync<ChangeUsernameCommand>(http.Request);
                Login login = http.Login();
                if (string.IsNullOrWhiteSpace(command?.NewUsername))
                    return Results.BadRequest();
                lock (store.Logins)
                {
                    if (store.Logins.Any(l => l != login && string.Equals(l.User.Username, command.NewUsername, StringComparison.OrdinalIgnoreCase)))
                        return Json.Problem("username-taken", "The username is taken");
                    login.User.Username = command.NewUsername;
                }
                return Json.Write(new CommandResult { Id = login.User.UserId });
            });

            user.MapPut("v1/identity/users/{username}/profile-picture", async (string username, HttpContext http) =>
            {
                SetProfilePictureCommand command = await Json.ReadAsync<SetProfilePictureCommand>(http.Request);
                User me = http.Login().User;
                if (!string.Equals(username, me.Username, StringComparison.OrdinalIgnoreCase))
                    return Results.StatusCode(StatusCodes.Status403Forbidden);
                if (string.IsNullOrWhiteSpace(command?.Url))
                    return Results.BadRequest();
                me.ProfilePictureUrl = command.Url;
                return Json.Write(new CommandResult { Id = me.UserId });
            });

            // The SMS code comes in the Authorization-Otp header; what the command leaves out of the
            // contact point stays as it was.
            user.MapPatch("v1/party/parties/{partyNumber}/contact-points/{id}", async (string partyNumber, string id, HttpContext http) =>
            {
                ModifyContactPointCommand command = await Json.ReadAsync<ModifyContactPointCommand>(http.Request);
                if (!store.PartiesOf(http.Login().User).Contains(partyNumber))
                    return Results.StatusCode(StatusCodes.Status403Forbidden);
                ContactPoint point = store.Party(partyNumber)?.ContactPoints?.FirstOrDefault(c => c.Id == id);
                if (point == null)
                    return Results.NotFound();
                if (command?.ContactPoint == null)
                    return Results.BadRequest();
                if (!TakeSmsOtp(store, http.Login().User, http.Request.Headers["Authorization-Otp"]))
                    return WrongCode();
                point.Method = command.ContactPoint.Method ?? point.Method;
                point.Usage = command.ContactPoint.Usage ?? point.Usage;
                point.Address = command.ContactPoint.Address ?? point.Address;
                point.ContactPreference = command.ContactPoint.ContactPreference ?? point.ContactPreference;
                return Json.Write(new CommandResult { Id = id });
            });
        }

        /// <summary>
        /// True when the code is the one last issued to the user by SMS; it is then used up. A
        /// wrong code leaves the issued one in force.
        /// </summary>
        public static bool TakeSmsOtp(Store store, User user, string code)
        {
            lock (store.SmsOtpCodes)
                return !string.IsNullOrWhiteSpace(code) && store.SmsOtpCodes.TryGetValue(user.UserId, out string issued)
                    && issued == code.Trim() && store.SmsOtpCodes.Remove(user.UserId);
        }

        private static IResult WrongCode()
        {
            return Json.Problem("wrong-sms-otp", "The SMS code is wrong");
        }
    }
}
