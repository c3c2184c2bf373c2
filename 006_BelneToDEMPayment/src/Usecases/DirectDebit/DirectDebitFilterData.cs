/*
 * Builds the status options for a filter, where each option pairs a display name with a parameter
 * value and a selected flag, and tracks which are chosen. The constructor picks the bill statuses
 * or the subscription statuses by kind and copies them into Source. The select, deselect and
 * AllStatuses members all funnel through UpdateAll, which keeps the allStatuses flag and every
 * item's flag in step. SelectStatuses restores a choice from parameter strings, and
 * GetSelectedItems reads it back out.
 */
using BelneTo.Rest.BillPresentmentAPI.DataContracts.UriParams;
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace BelneTo.DEM.Payment.Usecases.DirectDebit
{
    public class DirectDebitFilterData: DirectDebitDataOptions
    {
        /// <summary>
        /// Backing flag for AllStatuses, also rewritten by every UpdateAll call.
        /// </summary>
        protected bool allStatuses = false;

        /// <summary>
        /// Passes fresh, empty URI parameter objects to the base class; only Kind decides which
        /// status list is shown.
        /// </summary>
        public DirectDebitFilterData(string kind) : base(new SubscriptionsGetListUriParams(), new BillsGetListForCustomerUriParams())
        {
            Kind = kind;
            // Bill payment statuses; Parametar holds the string that SelectStatuses matches
            // against.
            var pay = new List<SelectableData<ItemData>>() {
                                                         new SelectableData<ItemData>()
                                                         {
                                                            Data = new ItemData()
                                                            {
                                                                Name = "Paid",
                                                                Parametar = "paid"
                                                            }
                                                        },
                                                        new SelectableData<ItemData>()
                                                        {
                                                            Data = new ItemData()
                                                            {
                                                                Name = "Not paid",
                                                                Parametar = "not-paid"
                                                            }
                                                        },
                                                         new SelectableData<ItemData>()
                                                         {
                                                             Data = new ItemData()
                                                             {
                                                                 Name = "Pending",
                                                                 Parametar = "pending"
                                                             }
                                                         }
                                                    };
            // Subscription statuses. Pending also appears in the bill list, with the same
            // parameter value.
            var sub = new List<SelectableData<ItemData>>()
                        {
                            new SelectableData<ItemData>()
                            {
                                Data = new ItemData()
                                {
                                    Name = "Pending",
                                    Parametar = "pending"
                                }
                            },
                            new SelectableData<ItemData>()
                            {
                                Data = new ItemData()
                                {
                                    Name = "Active",
                                    Parametar = "active"
                                }
                            },
                            new SelectableData<ItemData>()
                            {
                                Data = new ItemData()
                                {
                                    Name = "Canceled",
                                    Parametar = "canceled"
                                }
                            },
                             new SelectableData<ItemData>()
                             {
                                 Data = new ItemData()
                                 {
                                     Name = "Closed",
                                     Parametar = "closed"
                                 }
                             }
                        };

            List<SelectableData<ItemData>> items = null;
            // Any kind other than the bills constant, including an unexpected value, gets the
            // subscription list.
            if(kind == Global.DIRECT_DEBIT_BILLS)
                items = pay;
            else
                items = sub;


            // items is always assigned one of the two lists above, so Source is always filled
            // here.
            if (items != null)
                Source = new ObservableCollection<SelectableData<ItemData>>(items);
        }

        #region Properties

        /// <summary>
        /// Setting this selects or clears every option at once, not just the flag.
        /// </summary>
        public bool AllStatuses
        {
            get
            {
                return allStatuses;
            }
            set
            {
                allStatuses = value;
                UpdateAll(allStatuses);
            }
        }

        public void DeselectAll()
        {
            UpdateAll(false);
        }

        public void SelectAll()
        {
            UpdateAll(true);
        }

        /// <summary>
        /// Virtual so a subclass can add work when all flags change. Every item is set to the same
        /// value, and the flag mirrors it.
        /// </summary>
        protected virtual void UpdateAll(bool value)
        {
            allStatuses = value;

            foreach (var item in Source)
            {
                item.Selected = value;
            }
        }

        /// <summary>
        /// Clears everything first, so any status not listed ends up unselected. For example, on
        /// bills, ["paid","pending"] selects Paid and Pending and leaves Not paid cleared.
        /// AllStatuses stays false even if every status is listed. The list must not be null, since
        /// it is enumerated.
        /// </summary>
        public void SelectStatuses(List<string> statuses)
        {
            DeselectAll();
            foreach (var item in statuses)
            {
                // Strings with no matching Parametar are skipped without error, and only the first
                // match is selected.
                var found = Source.Where(t => t.Data.Parametar == item).FirstOrDefault(); 
                if(found != null)
                    found.Selected = true;
            }
        }

        /// <summary>
        /// Returns a new collection in Source order, not the order the statuses were given.
        /// Changing it does not change the selection.
        /// </summary>
        public ObservableCollection<ItemData> GetSelectedItems()
        {
            return new ObservableCollection<ItemData>(Source.Where(p => p.Selected).Select(p => p.Data).ToList());
        }

        /// <summary>
        /// These new members hide the base class's members of the same name, so code that holds
        /// this object as DirectDebitDataOptions sees the base versions instead.
        /// </summary>
        public new ObservableCollection<SelectableData<ItemData>> Source { get; set; }
        public new bool IsVisibleSource
        {
            get => Source != null && Source.Any();
        }
        public new bool IsSubscription
        {
            get => Kind == Global.DIRECT_DEBIT_SUBSCRIPTIONS;
        }
        public string IssuerName { get; set; }
        /// <summary>
        /// Recomputed on every read: one year before the current local time, so 15 March this year
        /// gives 15 March last year.
        /// </summary>
        public new DateTime MinFilterDate { get => DateTime.Now.AddYears(-1); }
        public new DateTime MaxFilterDate { get => DateTime.Now; }
        #endregion

    }
}
