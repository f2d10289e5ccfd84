/*
 * Holds card, user, mobile and operation identifier strings for a notification; IDEOPRTRUNC
 * derives a shortened IDEOPR.
 */
namespace MelraTia.Core.Models
{
	public class ValmeLixNotificationData
	{
		public string CardNumber;

		public string SecureId;

		public string UserId;

		public string MobilePrefix;

		public string MobileNumber;

		public string IDEOPR;

		/// <summary>
		/// Drops the first ten characters, and throws if IDEOPR is null or shorter than ten.
		/// </summary>
		public string IDEOPRTRUNC => IDEOPR.Substring(10);

		public string IDSERV;

		public string CODACT;

		public string REGSDK;

		public string ClickAction;
	}
}
