/*
 * Bindable wrapper for a list of DataObject items; HasCollectionData is a separate flag that
 * callers set, not something derived from CollectionData.
 */
namespace BelneTo.DEM.Core.Models
{
	public class DataListObject<TItem> : ObservableObject
	{
		protected bool hasCollectionData = false;
		public bool HasCollectionData
		{
			get => hasCollectionData;
			set => SetProperty(ref hasCollectionData, value);
		}

		private RangedObservableCollection<DataObject<TItem>> collectionData;
		public RangedObservableCollection<DataObject<TItem>> CollectionData
		{
			get => collectionData;
			set => SetProperty(ref collectionData, value);
		}
	}
}
