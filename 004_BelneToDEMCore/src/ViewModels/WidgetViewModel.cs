/*
 * Widget view models that load either one data object or a collection through overridable loaders
 * and expose loading and has-data flags for binding. Each creates its Xamarin.Forms view on
 * demand, with itself as the binding context. LoadAsync picks the path from IsCollectionData,
 * reports loader failures to the device handler, then calls OnLoadAsync and updates the flags.
 * UnhookView drops the view, so a later GetView builds a new one.
 */
using BelneTo.DEM.Core.Models;
using BelneTo.DEM.Core.Services;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace BelneTo.DEM.Core.ViewModels
{
    public abstract class WidgetView : Xamarin.Forms.ContentPage
    {
        protected WidgetView()
        {

        }
    }

    /// <summary>
    /// T is the view type built on demand, and K is the payload type wrapped in DataObject.
    /// </summary>
    public abstract class WidgetViewModel<T, K> : WidgetViewModel where T : Xamarin.Forms.View, new() where K : class
    {
        protected T view;

        public WidgetViewModel()
        {
            IsLoading = true;
            HasCollectionData = false;
            HasData = false;
        }


        public RangedObservableCollection<DataObject<K>> CollectionData
        {
            get => GetValue<RangedObservableCollection<DataObject<K>>>();
            set => SetValue(value);
        }

        public bool HasCollectionData
        {
            get => GetValue<bool>();
            set => SetValue(value);
        }

        public DataObject<K> Data { get; protected set; }

        public bool HasData
        {
            get => GetValue<bool>();
            set => SetValue(value);
        }




        /// <summary>
        /// Creates the view once and reuses it until UnhookView clears it.
        /// </summary>
        public override Xamarin.Forms.View GetView()
        {
            if (this.view == null)
            {
                this.view = new T() { BindingContext = this };
            }
            return view;
        }


        public override Task<bool> StartAsync()
        {
            return base.StartAsync();
        }


        public bool IsLoading
        {
            get
            {
                return GetValue<bool>();
            }
            set
            {
                SetValue(value);
            }
        }
        /// <summary>
        /// IsCollectionData must be set before calling; its default of false takes the
        /// single-object path. Loader exceptions are passed to the device handler and not rethrown,
        /// so loading continues to OnLoadAsync.
        /// </summary>
        public override async Task<bool> LoadAsync()
        {
            IsLoading = true;
            if (IsCollectionData)
            {
                try
                {
                    var data = (await LoadCollectionDataAsync());

                   // A null result becomes an empty collection. With the default loader, for
                   // example, CollectionData ends empty and HasCollectionData false.
                   CollectionData = data ?? new RangedObservableCollection<DataObject<K>>();
                }
                catch (Exception ex)
                {
                    await App.Device.HandleExceptionAsync(ex);
                }
            }
            else {
                try
                {
                    // Data is a plain auto-property. If the loader throws, it keeps its earlier
                    // value, and HasData reflects that value.
                    Data = await LoadDataAsync();
                    
                }
                catch (Exception ex)
                {
                    await App.Device.HandleExceptionAsync(ex);
                }
            }

            // An exception from OnLoadAsync propagates to the caller, but the finally block still
            // clears IsLoading and recomputes the matching flag.
            try
            {
                await OnLoadAsync();
            }
            finally {
                IsLoading = false;
                if (IsCollectionData)
                {
                    HasCollectionData = CollectionData != null && CollectionData.Any();
                }
                else
                {
                    HasData = Data != null;
                }
            }

            

            return true;
        }

        protected virtual async Task OnLoadAsync()
        {
            await Task.FromResult(true);
        }

        public bool IsCollectionData { get; set; }

        protected virtual async Task<RangedObservableCollection<DataObject<K>>> LoadCollectionDataAsync()
        {
            return await Task.FromResult((RangedObservableCollection<DataObject<K>>)null);
        }

        protected virtual async Task<DataObject<K>> LoadDataAsync()
        {
            return await Task.FromResult((DataObject<K>)null);
        }

        protected override void UnhookView()
        {
            if (view != null)
            {
                this.view.BindingContext = null;
            }
            view = null;
        }
    }

    /// <summary>
    /// Non-generic base that lets callers reach a widget's view, widget type and load method
    /// without knowing its type arguments.
    /// </summary>
    public abstract class WidgetViewModel : ViewModel
    {

        public abstract Xamarin.Forms.View GetView();

        public abstract ViewType WidgetType
        {
            get;
        }

        public abstract Task<bool> LoadAsync();


    }

}
