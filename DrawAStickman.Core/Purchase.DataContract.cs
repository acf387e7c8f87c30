/*
 * Holds one store product's id, price and text plus its order codes; under DataContract only
 * PayCode and OrderNumber are serialized, as payCode and orderNumber.
 */
using System.Runtime.Serialization;

namespace DrawAStickman.Core
{
	/// <summary>
	/// Purchase.
	/// </summary>
	[DataContract]
	public class Purchase
	{
		public string Id { get; set; }

		[DataMember(Name = "payCode")]
		public string PayCode { get; set; }

		[DataMember(Name = "orderNumber")]
		public string OrderNumber { get; set; }

		public string Price { get; set; }

		public long PriceAsMicro { get; set; }

		public string Title { get; set; }

		public string Description { get; set; }
	}
}
