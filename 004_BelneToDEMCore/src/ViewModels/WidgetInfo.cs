/*
 * Registration record for a widget view model type, holding its type, names, view type and region
 * names. It also holds an enabled state and an order, plus flags saying whether those two may be
 * changed. IsEnabled and Order are written through the inherited SetProperty, while the other
 * members are plain auto-properties.
 */
using BelneTo.DEM.Core.Models;
using System;

namespace BelneTo.DEM.Core.ViewModels
{
    public class WidgetInfo : ObservableObject, IWidgetInfo, ITypeInfo
    {
        protected bool isEnabled = true;
        protected int order = 0;
        

        public WidgetInfo()
        { }

        public WidgetInfo(Type viewModelType, string name = null, ViewType viewType = ViewType.Postlogin)
        {
            // Types not derived from WidgetViewModel throw CoreException. The parameterless
            // constructor skips this check and leaves CanChangeIsEnabled and CanChangeOrder false,
            // while IsEnabled starts as true.
            if (!typeof(WidgetViewModel).IsAssignableFrom(viewModelType))
            {
                throw new CoreException("The type for a usecase viewmodel must subclass WidgetViewModelBase");
            }
            this.TypeName = viewModelType.AssemblyQualifiedName;
            this.Type = viewModelType;
            this.Name = name ?? viewModelType.Name;
            this.ViewType = viewType;
            this.CanChangeIsEnabled = true;
            this.CanChangeOrder = true;
        }

        public bool CanChangeIsEnabled
        {
            get;
            set;
        }

        public bool CanChangeOrder
        {
            get;
            set;
        }

        public bool IsEnabled {
            get {
                return this.isEnabled;
            }
            set {
                SetProperty<bool>(ref this.isEnabled, value);
            }
        }
        public int Order {
            get {
                return this.order;
            }
            set
            {
                SetProperty<int>(ref this.order, value);
            }
        }

        public Type Type { get; set; }

        public string TypeName { get; set; }
        public string Name
        {
            get; set;
        }

        public ViewType ViewType
        {
            get; set;
        }

        public string[] RegionNames { get; set; }
    }
}
