// Stands in for the payment-authorisation SDK, the Java library behind 003's Lorderio.Elvetix.SW.Belrator.BelraTor,
// registered in the stand-in VM under that class's JNI name. A plain sign-in service on the device: register keeps
// the wallet (phone, PIN, activation code, ids), init opens it with the PIN, and the purchases waiting for the
// customer's authorisation are listed, read, confirmed or rejected with it at the bank's MB WAY service (the bank
// server MELRATIA_SERVER names, default http://127.0.0.1:5080). Each call answers its listener with a status code and
// a description, as the Java SDK does.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using Java.Interop;

namespace Sdk.Belrator
{
	public static class BelraTor
	{
		public const string Success = "1", NotOpen = "2", NotPending = "3", WrongPin = "5", Incomplete = "6";

		const string StatusCallback = "(Ljava/lang/String;Ljava/lang/String;)V";

		static readonly object gate = new object ();
		static readonly HttpClient http = new HttpClient ();
		static string [] wallet;
		static bool open;

#pragma warning disable CA2255 // the SDK is on the class path from the start, as in the app
		[ModuleInitializer]
#pragma warning restore CA2255
		internal static void Load ()
		{
			JavaVM.RegisterClass ("lorderio/elvetix/sw/belrator/BelraTor", typeof (BelraTor));
			JavaVM.RegisterClass ("lorderio/elvetix/sw/belrator/model/AuthenticationData", typeof (AuthenticationData));
			JavaVM.RegisterClass ("lorderio/elvetix/sw/belrator/model/OperationData", typeof (OperationData));
			JavaVM.RegisterClass ("lorderio/elvetix/sw/belrator/model/PendingOperation", typeof (PendingOperation));
			JavaVM.RegisterClass ("lorderio/elvetix/sw/belrator/implementation/utils/CONST$EnumSdkEnv", typeof (EnumSdkEnv));
		}

		public static void init (object context, string pin, EnumSdkEnv env, object listener)
		{
			string status;
			lock (gate) {
				open = wallet != null && wallet [2] == pin;
				status = wallet == null ? NotOpen : open ? Success : WrongPin;
			}
			Answer (listener, "onInitResult", StatusCallback, status);
		}

		public static void register (string phonePrefix, string phone, string pin, string activationCode, string ids, object listener)
		{
			string [] given = { phonePrefix, phone, pin, activationCode, ids };
			bool complete = given.Take (4).All (s => !string.IsNullOrEmpty (s));
			lock (gate) {
				if (complete) {
					wallet = given;
					open = false;
				}
			}
			Answer (listener, "onRegisterResult", StatusCallback, complete ? Success : Incomplete);
		}

		public static void requestStrongAuthenticationWithoutPopup (string pin, string serviceOperationCode, object listener)
		{
			PendingOperation operation;
			string status = Find (pin, serviceOperationCode, null, out operation);
			if (operation != null)
				Answer (listener, "onResult", "(Lsibs/elvetix/sw/belrator/model/OperationData;Ljava/lang/String;Ljava/lang/String;)V", status, new OperationData (operation));
			else
				Answer (listener, "onResult", "(Lsibs/elvetix/sw/belrator/model/PayloadData;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", status, null, null);
		}

		public static void confirmStrongAuthentication (AuthenticationData authentication, string serviceOperationCode, string key, object listener)
		{
			Answer (listener, "onResult", StatusCallback, Find (authentication?.getPin (), serviceOperationCode, true, out _));
		}

		public static void rejectStrongAuthentication (string serviceOperationCode, string key, object listener)
		{
			string pin;
			lock (gate)
				pin = wallet? [2];
			Answer (listener, "onResult", StatusCallback, Find (pin, serviceOperationCode, false, out _));
		}

		// The wallet's pending operations; a code narrows them to that operation.
		public static void searchPendingOperations (string pin, string serviceOperationCode, object listener)
		{
			string status;
			var found = new List<object> ();
			lock (gate) {
				var pending = Pending (pin, out status);
				if (status == Success)
					found.AddRange (pending.Where (o => string.IsNullOrEmpty (serviceOperationCode) || o.getServiceOperationCode () == serviceOperationCode));
			}
			Answer (listener, "onPendingOperationResult", "(Ljava/util/List;Ljava/lang/String;Ljava/lang/String;)V", status, found);
		}

		static string Check (string pin) => !open ? NotOpen : wallet [2] != pin ? WrongPin : Success;

		// The purchases waiting for the wallet's holder at the bank, once the PIN opens the wallet (the bank checks it too).
		static List<PendingOperation> Pending (string pin, out string status)
		{
			status = Check (pin);
			if (status != Success)
				return new List<PendingOperation> ();
			var answer = Ask ("/mbway/pending", new { Ids = wallet [4], Pin = pin });
			if (answer == null)
				status = WrongPin;
			return answer?.EnumerateArray ().Select (o => new PendingOperation (o.GetProperty ("Id").GetString (), (int) Math.Round (o.GetProperty ("Amount").GetDecimal () * 100), 9782,
				o.GetProperty ("Merchant").GetString (), o.GetProperty ("Description").GetString ())).ToList () ?? new List<PendingOperation> ();
		}

		// The operation of that code once the PIN opens the wallet; an answer (authorised or not) settles it at the bank,
		// which takes it off the pending list.
		static string Find (string pin, string serviceOperationCode, bool? authorise, out PendingOperation operation)
		{
			lock (gate) {
				operation = Pending (pin, out string status).FirstOrDefault (o => o.getServiceOperationCode () == serviceOperationCode);
				if (operation != null && authorise != null && Ask ("/mbway/answer", new { Ids = wallet [4], Pin = pin, Id = serviceOperationCode, Authorised = authorise }) == null)
					operation = null;
				return status == Success && operation == null ? NotPending : status;
			}
		}

		// A JSON request to the bank's MB WAY service; null when the bank refuses it.
		static JsonElement? Ask (string route, object request)
		{
			string server = Environment.GetEnvironmentVariable ("MELRATIA_SERVER");
			var message = new HttpRequestMessage (HttpMethod.Post, (string.IsNullOrEmpty (server) ? "http://127.0.0.1:5080" : server.TrimEnd ('/')) + route) {
				Content = new StringContent (JsonSerializer.Serialize (request), Encoding.UTF8, "application/json")
			};
			using var response = http.Send (message);
			return response.IsSuccessStatusCode ? JsonDocument.Parse (response.Content.ReadAsStream ()).RootElement.Clone () : null;
		}

		// Calls the listener's Java method with the leading arguments, then the status and its description.
		static void Answer (object listener, string name, string signature, string status, params object [] leading)
		{
			string description = status switch {
				Success => "OK",
				NotOpen => "wallet not registered or not opened",
				NotPending => "no such pending operation",
				WrongPin => "wrong PIN",
				_ => "registration data missing",
			};
			JavaVM.Call (listener, name, signature, leading.Concat (new object [] { status, description }).ToArray ());
		}
	}

	public sealed class AuthenticationData
	{
		string pin;
		bool touchIdFlag;

		public string getPin () => pin;
		public void setPin (string value) => pin = value;
		public bool isTouchIdFlag () => touchIdFlag;
		public void setTouchIdFlag (bool value) => touchIdFlag = value;
	}

	public sealed class PendingOperation
	{
		readonly string serviceOperationCode, merchantName, description;
		readonly int amount;

		public PendingOperation (string serviceOperationCode, int amount, int currencyCode, string merchantName, string description)
		{
			this.serviceOperationCode = serviceOperationCode;
			this.amount = amount;
			CurrencyCode = currencyCode;
			this.merchantName = merchantName;
			this.description = description;
		}

		internal int CurrencyCode { get; }

		public int getAmount () => amount;
		public string getMerchantName () => merchantName;
		public string getServiceOperationCode () => serviceOperationCode;
		public string getDescription () => description;
	}

	// What a pending operation shows when its authorisation is requested; the currency code's last digit is the
	// number of decimals of the amount.
	public sealed class OperationData
	{
		readonly PendingOperation operation;

		public OperationData (PendingOperation operation) => this.operation = operation;

		public int getAmountI () => operation.getAmount ();
		public int getCurrencyCode () => operation.CurrencyCode;
		public string getMerchantName () => operation.getMerchantName ();
		public string getOperationDescription () => operation.getDescription ();
		public string getAmount ()
		{
			int decimals = operation.CurrencyCode % 10;
			return (operation.getAmount () / (decimal) Math.Pow (10, decimals)).ToString ("F" + decimals, CultureInfo.InvariantCulture);
		}
	}

	public sealed class EnumSdkEnv
	{
		public static readonly EnumSdkEnv PRD = new EnumSdkEnv ("PRD");
		public static readonly EnumSdkEnv QLY = new EnumSdkEnv ("QLY");

		readonly string name;

		EnumSdkEnv (string name) => this.name = name;

		public override string ToString () => name;
	}
}
