/*
 * A current-account product contract that adds no members to Product; all it does is set Kind when
 * constructed.
 */
using System; 

namespace BelneTo.Rest.ProductAPI.DataContracts.Models
{
	/// <summary>
	/// Class CurrentAccountProduct
	/// </summary>	

	[System.Runtime.Serialization.DataContract(Name = "current-account-product", Namespace = "product")]
	[System.Serializable()]
	[System.Xml.Serialization.XmlRoot(Namespace = "http://vendor.example/product")]
	public class CurrentAccountProduct : Product
	{
		public CurrentAccountProduct()
		{
			// Kind takes the same string as the DataContract Name above.
			Kind = @"current-account-product";
		}
	}
}
