/*
 * A demand-deposit product contract with no members beyond Product; constructing it presets Kind
 * to its contract name.
 */
using System;

namespace BelneTo.Rest.ProductAPI.DataContracts.Models
{
	/// <summary>
	/// Class DemandDepositProduct
	/// </summary> 	
	[System.Runtime.Serialization.DataContract(Name = "demand-deposit-product", Namespace = "product")]
	[System.Serializable()]
	[System.Xml.Serialization.XmlRoot(Namespace = "http://vendor.example/product")]
	public class DemandDepositProduct : Product
	{

		public DemandDepositProduct()
		{
			// Same string as the DataContract Name above.
			Kind = @"demand-deposit-product";
		}

	  }
}
