/*
 * Holds the filter state for the transfer list: a fixed set of six transfer kinds, each with its
 * own Selected flag, plus a one-year date window. The AllKinds setter, SelectAll and DeselectAll
 * all go through UpdateAll, which stores the flag and writes it to every item in Source.
 * SelectKinds resets everything and then marks the matching kinds. GetSelectedItems builds a
 * snapshot of the items that are currently selected.
 */
using BelneTo.DEM.Core.Models;
using BelneTo.Rest.PaymentAPI.DataContracts.UriParams;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace BelneTo.DEM.Payment.Usecases.Transfers
{
    public class TransfersFilterData : TransfersGetListUriParams
    {
        protected bool allKinds = false;
        public TransfersFilterData()
        {
            // Name and Parametar hold the same string. SelectKinds matches on Parametar, so a
            // requested kind must equal one of these strings exactly, including case.
            var temp = new List<SelectableData<ItemData>>()
            {
                new SelectableData<ItemData>{Data = new ItemData{ Name="balance-transfer", Parametar="balance-transfer" } },
                new SelectableData<ItemData>{Data = new ItemData{ Name="credit-transfer", Parametar="credit-transfer" } },
                new SelectableData<ItemData>{Data = new ItemData{ Name="cross-border-transfer", Parametar="cross-border-transfer" } },
                new SelectableData<ItemData>{Data = new ItemData{ Name="nonresident-transfer", Parametar="nonresident-transfer" } },
                new SelectableData<ItemData>{Data = new ItemData{ Name="p2p-transfer", Parametar="p2p-transfer" } },
                new SelectableData<ItemData>{Data = new ItemData{ Name="bill-payment", Parametar="bill-payment" } },
            };
            Source = new ObservableCollection<SelectableData<ItemData>>(temp);

        }
        /// <summary>
        /// Gets or sets whether kinds of each items are selected
        /// </summary>
        public bool AllKinds
        {
            get { return allKinds; }
            set
            {
                allKinds = value;
                UpdateAll(allKinds);
            }
        }

        /// <summary>
        /// Deselect all kinds options
        /// </summary>
        public void DeselectAll()
        {
            UpdateAll(false);
        }

        public void SelectAll()
        {
            UpdateAll(true);
        }
        /// <summary>
        /// Both the flag and every item change together, so AllKinds stays in step after SelectAll
        /// or DeselectAll. An override that skips the base call would break this.
        /// </summary>
        protected virtual void UpdateAll(bool value)
        {
            allKinds = value;
            foreach (var item in Source)
            {
                item.Selected = value;
            }
        }

        /// <summary>
        /// For example, ["p2p-transfer", "unknown"] first clears every item and sets AllKinds to
        /// false. It then selects only p2p-transfer and ignores the unknown entry. AllKinds stays
        /// false even if all six kinds are passed. A null list throws when the foreach starts.
        /// </summary>
        public void SelectKinds(List<string> kinds)
        {
            // First, deselect all
            DeselectAll();

            foreach (var kind in kinds)
            {
                var itemToChange = Source.Where(t => t.Data.Parametar == kind).FirstOrDefault();
                if (itemToChange != null)
                {
                    itemToChange.Selected = true;
                }
            }
        }

        /// <summary>
        /// Returns all selected kinds options as one observable collection
        /// </summary>
        public ObservableCollection<ItemData> GetSelectedItems()
        {
            // A new collection is built on each call, so changing it does not touch Source. It is
            // empty when nothing is selected.
            return new ObservableCollection<ItemData>(Source.Where(p => p.Selected == true).Select(p => p.Data).ToList());
        }
        /// <summary>
        /// Returns all kinds options in one observable collection
        /// </summary>
        public ObservableCollection<SelectableData<ItemData>> Source
        {
            get;
            set;
        }
        
        /// <summary>
        /// Both bounds are computed again from the local clock on every read, so the window always
        /// covers the year before the moment of reading.
        /// </summary>
        public DateTime MinFilterDate => DateTime.Now.AddYears(-1);

        public DateTime MaxFilterDate => DateTime.Now;
    }
}
