/*
 * Identifies the calendar event to delete by its string id.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.UriParams.Calendar
{
    [Serializable]
    [DataContract(Name = "delete-calendar-event-uri-params", Namespace = "dialog")]
    public class DeleteCalendarEventUriParams
    {
        /// <summary>
        /// With AllowEmptyStrings false, DataAnnotations validation fails for a null, empty or
        /// whitespace id.
        /// </summary>
        [DataMember(Name = "calendar-event-id")]
        [Required(AllowEmptyStrings = false)]
        public string CalendarEventId { get; set; }
    }
}
