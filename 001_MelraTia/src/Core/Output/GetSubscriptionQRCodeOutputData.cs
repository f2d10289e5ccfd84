/*
 * Output data carrying the subscription QR code as a single string.
 */
using DorroVan;

namespace MelraTia.Core.Output
{
	public class GetSubscriptionQRCodeOutputData : OutputData
	{
		public string SubscriptionQRCode { get; set; }
	}
}
