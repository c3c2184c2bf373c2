/*
 * An electronic-access product contract adding nothing to Product except a Kind value set in its
 * constructor.
 */
using System; 

namespace BelneTo.Rest.ProductAPI.DataContracts.Models
{
	/// <summary>
	/// Class ElectronicAccessProduct
	/// </summary>

	[System.Runtime.Serialization.DataContract(Name = "electronic-access-product", Namespace = "product")]
	[System.Serializable()]
	[System.Xml.Serialization.XmlRoot(Namespace = "http://vendor.example/product")]

	public class ElectronicAccessProduct : Product
	{
		public ElectronicAccessProduct()
		{
			// Kind here repeats the DataContract Name string.
			Kind = @"electronic-access-product";
		}
	}
}
