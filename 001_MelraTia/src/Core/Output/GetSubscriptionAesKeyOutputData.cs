/*
 * Holds a subscription AES key and its expiry. IsValid is true only while local DateTime.Now is
 * earlier than that expiry.
 */
using System;
using DorroVan;

namespace MelraTia.Core.Output
{
	public class GetSubscriptionAesKeyOutputData : OutputData
	{
		public string SubscriptionAesKey { get; set; }
		public DateTime AesKeyExpirationDate { get; set; }
		public bool IsValid => DateTime.Now < AesKeyExpirationDate;
	}
}
