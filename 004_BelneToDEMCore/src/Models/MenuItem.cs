using System;

namespace BelneTo.DEM.Core.Models
{
    /// <summary>
    /// An entry of a menu, sub menu or pop-up menu: what it shows, and either the view model it
    /// opens, the action it runs or the parameter it hands back.
    /// </summary>
    public class MenuItem : ITypeInfo
    {
        public MenuItem()
        {
        }

        /// <summary>
        /// An entry that opens the given view model.
        /// </summary>
        public MenuItem(Type viewModelType)
        {
            this.Type = viewModelType;
            this.TypeName = viewModelType.AssemblyQualifiedName;
        }

        public Type Type { get; set; }

        /// <summary>
        /// Name of the view model to open; blank opens the empty view model.
        /// </summary>
        public string TypeName { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Text shown as is; when blank, TitleKey is translated instead.
        /// </summary>
        public string Title { get; set; }

        public string TitleKey { get; set; }

        public string TooltipKey { get; set; }

        /// <summary>
        /// Entries with the same group name are listed under one header.
        /// </summary>
        public string GroupName { get; set; }

        public string ImageUrl { get; set; }

        public object Icon { get; set; }

        public int SortOrder { get; set; }

        public string Parametar { get; set; }

        public object Data { get; set; }

        public Action Action { get; set; }

        public Type GetPageType()
        {
            return this.GetTypeByName();
        }

        /// <summary>
        /// The icon named by the image file name, e.g. "Archive.png" gives Archive; None when no
        /// icon has that name.
        /// </summary>
        public AllIcons GetAllIconFromImageUrl()
        {
            var name = System.IO.Path.GetFileNameWithoutExtension(this.ImageUrl ?? string.Empty);
            return Enum.TryParse(name, true, out AllIcons icon) ? icon : AllIcons.None;
        }
    }
}
