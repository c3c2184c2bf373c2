/*
 * Describes one reusable part of a page: where its content comes from (Url, or Area, Controller
 * and ActionResult), how it is titled, styled and sized, and what the user may do with it. It
 * links to its placements through ZoneParts, to per-user copies through UserParts, to allowed
 * sizes through PartSizes and to event wiring with other parts through PartEventArgs, while Part1
 * refers to one further Part.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models.UI
{
    [Serializable]
    [DataContract(Name = "part", Namespace = "dialog")]
    public class Part
    {
        [DataMember(Name = "part-id")]
        public int PartId { get; set; }

        [DataMember(Name = "part-type")]
        public int PartType { get; set; }

        [DataMember(Name = "url")]
        public string Url { get; set; }

        [DataMember(Name = "area")]
        public string Area { get; set; }

        [DataMember(Name = "controller")]
        public string Controller { get; set; }
        
        [DataMember(Name = "action-result")]
        public string ActionResult { get; set; }

        [DataMember(Name = "title-key")]
        public int TitleKey { get; set; }
        
        [DataMember(Name = "tooltip-key")]
        public int TooltipKey { get; set; }

        [DataMember(Name = "description")]
        public string Description { get; set; }
        
        [DataMember(Name = "template")]
        public string Template { get; set; }
        
        [DataMember(Name = "view-path")]
        public string ViewPath { get; set; }

        [DataMember(Name = "icon")]
        public string Icon { get; set; }

        [DataMember(Name = "style")]
        public string Style { get; set; }

        /// <summary>
        /// IsLocked is a plain bool, while the three Can* flags below are nullable and can be left
        /// unset, which is distinct from false.
        /// </summary>
        [DataMember(Name = "is-locked")]
        public bool IsLocked { get; set; }

        [DataMember(Name = "can-minimize")]
        public bool? CanMinimize { get; set; }

        [DataMember(Name = "can-maximize")]
        public bool? CanMaximize { get; set; }

        [DataMember(Name = "can-delete")]
        public bool? CanDelete { get; set; }

        /// <summary>
        /// Both timestamps are non-nullable DateTime values, so when absent from the input they
        /// deserialize to DateTime.MinValue rather than null.
        /// </summary>
        [DataMember(Name = "created")]
        public DateTime Created { get; set; }

        [DataMember(Name = "updated")]
        public DateTime Updated { get; set; }

        // Defines rules for using service at web page.
        [DataMember(Name = "authorization-rule")]
        public string AuthorizationRule { get; set; }

        [DataMember(Name = "help-id")]
        public string HelpId { get; set; }

        [DataMember(Name = "home-page")]
        public bool HomePage { get; set; }

        [DataMember(Name = "form-init")]
        public string FormInit { get; set; }

        [DataMember(Name = "action")]
        public Action Action { get; set; }

        /// <summary>
        /// Part1 holds another Part, so parts can nest, and a chain that loops back to an earlier
        /// part cannot be written by a serializer without reference tracking.
        /// </summary>
        [DataMember(Name = "part1")]
        public Part Part1 { get; set; }

        /// <summary>
        /// None of these collections has an initializer, so each is null unless it is set.
        /// </summary>
        [DataMember(Name = "part-event-args")]
        public List<PartEventArg> PartEventArgs { get; set; }

        [DataMember(Name = "zone-parts")]
        public List<ZonePart> ZoneParts { get; set; }

        [DataMember(Name = "part-sizes")]
        public List<PartSize> PartSizes { get; set; }

        [DataMember(Name = "user-parts")]
        public List<UserPart> UserParts { get; set; }

        // this defines parts that will open automatically when user 
        // login in application
        [DataMember(Name = "is-on-home-page")]
        public bool IsOnHomePage { get; set; }

        // defines that part has help page
        [DataMember(Name = "is-on home page")]
        public bool HelpExists { get; set; }

        // defines that parts has some kind of chart
        [DataMember(Name = "has-chart")]
        public int HasChart { get; set; }
    }
}
