/*
 * Base for result models, giving them a static Newtonsoft deserialization helper.
 */
using Newtonsoft.Json;

namespace MelraTia.Core.HttpRequests.Models
{
	public class SerializableDTO
	{
		public static T FromJson<T>(string json)
		{
			return JsonConvert.DeserializeObject<T>(json);
		}
	}
}
