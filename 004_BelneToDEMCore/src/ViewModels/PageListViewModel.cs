/*
 * Base view-model for a paged list backed by an IDataSource. ExecuteDataSourceAsync runs a full
 * query, LoadMoreAsync appends further pages, and ShowProjections switches between menu-driven
 * views, with swipe and refresh routed through it. Results are applied on the main thread,
 * replacing or extending CollectionData and raising notifications for the derived
 * HasCollectionData and ShowEmptyView. The nullable canLoadMore stays null until the first result,
 * which lets an infinite-scroll control ask for the initial load.
 */
using BelneTo.DEM.Core.Models;
using BelneTo.Rest.Common.Exceptions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Essentials;
using MenuItem = BelneTo.DEM.Core.Models.MenuItem;

namespace BelneTo.DEM.Core.ViewModels
{
    public abstract class PageListViewModel<TSource, KOptions> : MultiPageViewModel, IInfiniteScrollLoader, IRefreshable, ISwipe
    {
        #region Properties_MVVM
        /// <summary>
        /// Null means no result has been applied yet; only SetDataSourceOutput sets it.
        /// </summary>
        protected bool? canLoadMore;
        public RangedObservableCollection<DataObject<TSource>> CollectionData
        {
            get => GetValue<RangedObservableCollection<DataObject<TSource>>>(nameof(CollectionData));
            set => SetValue(value, nameof(CollectionData));
        }
        public DataObject<TSource> Data
        {
            get => GetValue<DataObject<TSource>>(nameof(Data));
            protected set => SetValue(value, nameof(Data));
        }
        public IDataSource<TSource, KOptions> DataSource { get; set; }
        /// <summary>
        /// Maps each raw sort string to the order last returned for it, so repeated requests
        /// toggle.
        /// </summary>
        public Dictionary<string, string> LastSorting = new Dictionary<string, string>();
        protected MenuItem lastUsedItem = null;
        #endregion Properties_MVVM

        public PageListViewModel()
        {
            CollectionData = new RangedObservableCollection<DataObject<TSource>>();
        }
        protected Func<DataObject<TSource>, DataObject<TSource>> Transform { get; set; }
        public string TotalCountNumber { get; set; }
        public bool HasCollectionData => CollectionData != null && CollectionData.Any();
        /// <summary>
        /// Both are derived, so code that changes CollectionData or the loading state raises their
        /// notifications itself.
        /// </summary>
        public bool ShowEmptyView => !IsLoadingMore && !HasCollectionData;

        /// <summary>
        /// Runs on the main thread; a null collection is replaced by a new empty one instead of
        /// being cleared.
        /// </summary>
        public virtual void CollectionDataClear()
        {
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
            {
                if (CollectionData != null)
                {
                    CollectionData.Clear();
                    OnPropertyChanged(nameof(HasCollectionData));
                    OnPropertyChanged(nameof(ShowEmptyView));
                }
                else
                {
                    CollectionData = new RangedObservableCollection<DataObject<TSource>>();
                }
            });
        }

        /// <summary>
        /// Returns true only when the data source reports success. The finally block still runs
        /// after the offline early return, so SetDataSourceOutput is always called. It shows
        /// DataSource.DisplayItems on success and clears the list otherwise, so a failed reload
        /// leaves no stale rows.
        /// </summary>
        public virtual async Task<bool> ExecuteDataSourceAsync(KOptions options)
        {
            UpdateIsLoadingMoreIndicatorStatus(true);

            bool output = false;
            try
            {
                await Task.Delay(250);

                OnPropertyChanged(nameof(ShowEmptyView));

                await Task.Yield();

                // A null IsConnected means connectivity is unknown and the query goes ahead; only
                // a known disconnect stops it.
                if (App.Connection.IsConnected != null && !App.Connection.IsConnected.Value)
                {
                    UpdateIsLoadingMoreIndicatorStatus(false);
                    return false;
                }

                output = await DataSource?.ExecuteAsync(options);
            }
            catch (ApiResult ex)
            {
                App.Logger.LogAlways(ex);

                await App.Device.DisplayApiErrorsAsync(ex);
            }
            catch (Exception ex)
            {
                App.Logger.LogAlways(ex);
            }
            finally
            {
                try
                {
                    bool hasTotalCount = DataSource?.TotalCount != null;
                    SetDataSourceOutput(hasTotalCount ? DataSource.TotalCount.ToString() : "0", DataSource?.CanLoadMore ?? false, output ? DataSource?.DisplayItems : null);
                }
                finally
                {
                    UpdateIsLoadingMoreIndicatorStatus(false);
                }
            }

            await Task.Yield();

            return output;
        }

        /// <summary>
        /// Marshalled to the main thread. A null displayItems empties the existing collection
        /// instead of replacing it. OnExecuteDataSource and OnDataSourceApiErrorAsync run
        /// afterwards, in that order, so overrides see the updated collection.
        /// </summary>
        protected void SetDataSourceOutput(string totalCountNumber, bool canLoadMore, List<TSource> displayItems)
        {
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
            {
                TotalCountNumber = totalCountNumber ?? "0";
                if (displayItems != null)
                    CollectionData = displayItems.ToRangedObservableDataCollection(Transform);
                else
                {
                    if (CollectionData != null)
                    {
                        CollectionData.Clear();
                    }
                    else
                    {
                        CollectionData = new RangedObservableCollection<DataObject<TSource>>();
                    }
                }

                this.canLoadMore = canLoadMore;

                OnPropertyChanged(nameof(TotalCountNumber));
                OnPropertyChanged(nameof(HasCollectionData));
                OnPropertyChanged(nameof(ShowEmptyView));
                this.OnExecuteDataSource();
                this.OnDataSourceApiErrorAsync();
            });
        }

        protected virtual void OnDataSourceApiErrorAsync()
        {
            if (DataSource?.HasApiResultError ?? false)
            {
                if (DataSource?.LastError is ApiResult ar)
                {
                    var authType = ModelExtension.GetActivityAuthorizationType(ar);
                    App.Logger.Log(ADebugLevel.Diagnostic, nameof(OnDataSourceApiErrorAsync), ar, false);
                }
            }
        }

        // Placeholder for the cutom code after calling dataSource
        protected virtual void OnExecuteDataSource() { }

        /// <summary>
        /// The raw value is the LastSorting key, so "name" and "name;desc" toggle separately.
        /// "name" gives (name, asc), then (name, desc), then (name, asc), while "name;desc" starts
        /// at desc.
        /// </summary>
        public KeyValuePair<string, string> GetSortByOrderPair(string value)
        {
            var sortBy = value;
            var order = "asc";
            if (value.Contains(";"))
            {
                var split = sortBy.Split(';');
                sortBy = split[0];
                order = split[1];
            }

            if (LastSorting.ContainsKey(value))
            {
                order = LastSorting[value] == "desc" ? "asc" : "desc";
                LastSorting[value] = order;
            }
            else
            {
                LastSorting.Add(value, order);
            }

            return new KeyValuePair<string, string>(sortBy, order);
        }

        #region Implementation_IInfiniteScrollLoader
        /// <summary>
        /// Before any result this returns true. After that the live DataSource.CanLoadMore wins,
        /// and the stored value is used only when DataSource is null.
        /// </summary>
        public override bool CanLoadMore
        {
            get
            {
                if (canLoadMore == null)
                {
                    // No request happen yet, let the control ask for initial data load.
                    return true;
                }

                return DataSource?.CanLoadMore ?? canLoadMore.Value;
            }
        }
        /// <summary>
        /// Returns true only when a non-empty page arrives. ConfigureAwait(false) may resume off
        /// the UI thread, so AddRange is posted to the main thread. The indicator can be turned off
        /// before that append runs.
        /// </summary>
        public override async Task<bool> LoadMoreAsync()
        {
            bool result = false;

            if (DataSource == null)
                return result;

            UpdateIsLoadingMoreIndicatorStatus(true);

            await Task.Yield();

            var pageItems = await DataSource.LoadMoreAsync().ConfigureAwait(false);
            if (pageItems != null && pageItems.Any())
            {
                Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                {
                    CollectionData.AddRange(pageItems.ToRangedObservableDataCollection(Transform));
                });

                await Task.Yield();

                result = true;
            }

            UpdateIsLoadingMoreIndicatorStatus(false);

            return result;
        }
        #endregion

        #region Implementation_IProjectionShow

        public virtual List<MenuItem> ProjectionItems
        {
            get => GetValue<List<MenuItem>>(nameof(ProjectionItems));
            protected set => SetValue(value, nameof(ProjectionItems));
        }
        /// <summary>
        /// The parameter's lowercased text is tried first as an index into ProjectionItems ("1"
        /// picks the second item), then as a name, so only lowercase names can match. Otherwise
        /// lastUsedItem is used. The list is cleared, the item's Parametar goes to
        /// OnShowProjections, and the item becomes lastUsedItem; exceptions are logged and give
        /// false.
        /// </summary>
        public virtual async Task<bool> ShowProjections(object parametar)
        {
            bool output = false;
            try
            {
                var value = parametar?.ToString().ToLower();
                if (value == null)
                {
                    return output;
                }

                MenuItem item;
                if (int.TryParse(value, out int positon) && positon >= 0 && positon < ProjectionItems.Count)
                {
                    item = ProjectionItems[positon];
                }
                else
                {
                item = ProjectionItems.Where(x => x.Name == value).FirstOrDefault();
                }

                if (item == null)
                {
                    item = lastUsedItem;
                }

                if (item != null)
                {
                    CollectionDataClear();
                    output = await OnShowProjections(item.Parametar);
                    lastUsedItem = item;
                }
            }
            catch (Exception ex)
            {
                App.Logger.LogAlways(ex);
            }

            return output;
        }

        public virtual async Task<bool> OnShowProjections(string parametar)
        {
            return await Task.FromResult(true);
        }
        #endregion

        #region Implementation_ISwipe
        /// <summary>
        /// Swiping is allowed only once the view-model is started, and a swipe is handled as a
        /// projection change.
        /// </summary>
        public virtual bool CanSwipe => IsStarted;
        public virtual async Task<bool> OnSwipe(object parametar)
        {
            return await this.ShowProjections(parametar);
        }
        #endregion Implementation_ISwipe

        #region Implementation_IRefreshable

        /// <summary>
        /// Passes the last MenuItem itself, and when its lowered text matches no index or name, the
        /// lastUsedItem fallback picks it again, so refresh reruns the current projection. Before
        /// any projection it returns false.
        /// </summary>
        public virtual async Task<bool> RefreshAsync()
        {
            return await ShowProjections(lastUsedItem);
        }
        #endregion
    }
}
