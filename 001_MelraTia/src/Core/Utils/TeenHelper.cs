/*
 * Persists the selected client record as JSON in Xamarin.Essentials Preferences under one key, so
 * it survives restarts, and holds static flags and lists shared across screens. SetSelected writes
 * it, GetSelected reads it back and ClearSelected deletes it.
 */
using System.Collections.Generic;
using AlriTo.Core.Data;
using AlriTo.Core.Framework.Proxies.Particulares;
using AlriTo.Core.Utils;
using MelraTia.Core.Enum;
using Newtonsoft.Json;
using Xamarin.Essentials;

namespace MelraTia.Core.Utils
{
	public static class TeenHelper
	{
		private const string SELECTED_KEY = "SELECTED_TEEN";
		public static bool CleanCodeValue = false;
		public static bool QRCodeGenerated = false;

		public static void SetSelected(ClientTorvaBexData teenData)
		{
			Preferences.Set(SELECTED_KEY, JsonConvert.SerializeObject(teenData));
		}

		public static ChallengePositionsData ChallengePositions { get; internal set; }

		public static MelraTia.Core.Input.UpdateSubscriptionPinInputData ChallengeRequest { get; internal set; }

		public static ClientTorvaBexData GetSelected()
		{
			return JsonConvert.DeserializeObject<ClientTorvaBexData>(Preferences.Get(SELECTED_KEY, ""));
		}

		public static void ClearSelected()
		{
			if (Preferences.ContainsKey(SELECTED_KEY))
				Preferences.Remove(SELECTED_KEY);	
		}

		public static string MaskPhoneNumber(string phoneNumber)
		{
			// Keeps characters 0–1 and 7–8 and puts five X's between them, so "123456789" becomes
			// "12XXXXX89". Input shorter than nine characters makes Substring throw
			// ArgumentOutOfRangeException.
			return phoneNumber.Substring(0, 2) + "XXXXX" + phoneNumber.Substring(7, 2);
		}

		public static List<CatReturnView> ReturnListView = new List<CatReturnView>();
	}
}
