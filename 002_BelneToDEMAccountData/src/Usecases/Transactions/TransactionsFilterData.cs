/*
 * Keeps a fixed list of thirteen selectable transaction-kind codes and tracks which ones are
 * chosen, along with an "all kinds" flag. SelectAll, DeselectAll, SelectKinds and the AllKinds
 * setter all go through UpdateAll, which sets every item at once. The first UpdateAll call also
 * subscribes to each item's PropertyChanged, so that unticking a single item clears the flag.
 * GetSelectedItems and IsAll read the current selection back from Source.
 */
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using BelneTo.Rest.AccountDataAPI.DataContracts.UriParams;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace BelneTo.DEM.AccountData.Usecases.Transactions
{
    public class TransactionsFilterData : TransactionsGetListUriParams
    {
        /// <summary>
        /// Starts true but is not applied to the items until UpdateAll runs, and only
        /// Item_PropertyChanged or UpdateAll change it afterwards.
        /// </summary>
        protected bool allKinds = true;

        /// <summary>
        /// Limits handler wiring to the first UpdateAll call, which covers only the items in Source
        /// at that moment.
        /// </summary>
        private bool once = true;

        public TransactionsFilterData()
        {

            // Each entry uses the same code for Name and Parametar, and SelectKinds matches on
            // Parametar.
            List<SelectableData<ItemData>> sddata = new List<SelectableData<ItemData>>()
            {
                new SelectableData<ItemData>(){Data = new ItemData(){ Name = "dep", Parametar ="dep"}},
                new SelectableData<ItemData>(){Data = new ItemData(){ Name = "wdw", Parametar ="wdw"}},
                new SelectableData<ItemData>(){Data = new ItemData(){ Name = "pmt", Parametar ="pmt"}},
                new SelectableData<ItemData>(){Data = new ItemData(){ Name = "fee", Parametar ="fee"}},
                new SelectableData<ItemData>(){Data = new ItemData(){ Name = "inc", Parametar ="inc"}},
                new SelectableData<ItemData>(){Data = new ItemData(){ Name = "rev", Parametar ="rev"}},
                new SelectableData<ItemData>(){Data = new ItemData(){ Name = "adj", Parametar ="adj"}},
                new SelectableData<ItemData>(){Data = new ItemData(){ Name = "lnd", Parametar ="lnd"}},
                new SelectableData<ItemData>(){Data = new ItemData(){ Name = "lnr", Parametar ="lnr"}},
                new SelectableData<ItemData>(){Data = new ItemData(){ Name = "fcx", Parametar ="fcx"}},
                new SelectableData<ItemData>(){Data = new ItemData(){ Name = "aop", Parametar ="aop"}},
                new SelectableData<ItemData>(){Data = new ItemData(){ Name = "acl", Parametar ="acl"}},
                new SelectableData<ItemData>(){Data = new ItemData(){ Name = "spl", Parametar ="spl"}}
            };
            this.Source = new ObservableCollection<SelectableData<ItemData>>(sddata);
        }
        public bool AllKinds
        {
            get => this.allKinds;
            set
            {
                this.allKinds = value;
                UpdateAll(this.allKinds);
            }
        }
        public virtual bool IsAll()
        {
            // An empty Source gives a count of 0, so IsAll returns false rather than true.
            int selected = GetSelectedItems()?.Count ?? 0;
            return selected > 0 && selected == Source.Count;
        }
        public virtual void DeselectAll()
        {
            UpdateAll(false);
        }

        public virtual void SelectAll()
        {
            UpdateAll(true);
        }

        protected virtual void UpdateAll(bool value)
        {
            // Set before the loop, so deselecting items here never reaches the handler's branch
            // with the flag still true.
            allKinds = value;
            foreach (var item in Source)
            {
                item.Selected = value;
                if (this.once)
                {
                    // Removing first keeps a handler that is already attached from being added
                    // twice.
                    item.PropertyChanged -= Item_PropertyChanged;
                    item.PropertyChanged += Item_PropertyChanged;
                }
            }
            once = false;
        }

        protected virtual void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (this.allKinds &&
                e.PropertyName == "Selected" &&
                sender is SelectableData<ItemData> item && !item.Selected
                )
            {
                // Reselecting every item later does not set the flag back; IsAll checks the
                // selection directly.
                this.allKinds = false;
            }
        }

        public virtual void SelectKinds(List<string> kinds)
        {
            // Clears everything first, so only the listed kinds stay selected and the all-kinds
            // flag ends up false.
            DeselectAll();
            foreach (var item in kinds)
            {
                // Codes must match exactly; unknown codes are skipped and repeated codes have no
                // further effect.
                var k = Source.Where(t =>  t.Data.Parametar == item ).FirstOrDefault();
                if (k != null)
                {
                    k.Selected = true;
                }
                
            }
        }

        public virtual ObservableCollection<ItemData> GetSelectedItems()
        {
            // Builds a new collection on each call, in Source order: SelectKinds(["fee","dep"])
            // returns dep then fee.
            return new ObservableCollection<ItemData>(Source.Where(p => p.Selected).Select(p => p.Data).ToList());
        }

        public ObservableCollection<SelectableData<ItemData>> Source { get; set; }
    }
}
