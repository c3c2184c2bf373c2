/*
 * Describes a view model type for registration: its type and assembly-qualified name, name, URI,
 * display data, view type and page types. OverrideViewModelInfo copies a replacement's fields and
 * keeps the description it replaces in BaseType.
 */
using System;

namespace BelneTo.DEM.Core.ViewModels
{
    public class ViewModelInfo : IViewModelInfo, ITypeInfo
    {

        public Type Type { get; set; }

        public string TypeName { get; set; }

        public string Name { get; set; }

        public string Uri { get; set; }
        public ViewModelDisplayData DisplayData { get; set; }
        public ViewType ViewType { get; set; }
        public ViewModelInfo()
        {

        }
        public ViewModelInfo(Type viewModelType, string name = null, ViewType viewType = ViewType.Postlogin)
        {
            // Only types assignable to ViewModel are accepted, and any other type throws
            // CoreException. Without a name, the type's own name is used.
            if (!typeof(ViewModel).IsAssignableFrom(viewModelType))
            {
                throw new CoreException("The type for a usecase viewmodel must subclass ViewModel (commonly, subclass either SinglePageViewModel or MultiPageViewModel for pages)");
            }
            this.TypeName = viewModelType.AssemblyQualifiedName;
            this.Type = viewModelType;
            this.Name = name ?? viewModelType.Name;
            this.ViewType = viewType;
            // ShowLoading is true only through this constructor. The parameterless constructor,
            // which OverrideViewModelInfo uses, leaves it false, and the override does not copy
            // it.
            ShowLoading = true;
        }

        public bool ShowLoading { get; set; }
        public Type[] PageTypes { get; set; }
    }
    public class OverrideViewModelInfo : ViewModelInfo
    {
       
        public OverrideViewModelInfo(ViewModelInfo overrideInfo, ViewModelInfo baseInfo)
        {
            this.Type = overrideInfo.Type;
            this.TypeName = overrideInfo.TypeName;
            
            this.Name = overrideInfo.Name;
            this.Uri = overrideInfo.Uri;
            this.DisplayData = overrideInfo.DisplayData;
            this.ViewType = overrideInfo.ViewType;
            this.PageTypes = overrideInfo.PageTypes;
           
            this.BaseType = baseInfo;

            

        
        }
        public ViewModelInfo BaseType { get; set; }
    }

}
