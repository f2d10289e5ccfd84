/*
 * Carries only the ErrorCode string, read from JSON by Newtonsoft.
 */
using Newtonsoft.Json;

namespace MelraTia.Core.HttpRequests.Models.Results
{
	public class OpenClientAccountMobileResult : SerializableDTO
	{
		[JsonProperty("ErrorCode")]
		public string ErrorCode { get; set; }
	}
}
