using System;
using System.Threading.Tasks;
using Android.App;
using MelraTia.Core.Application;
using MelraTia.Core.Models;
using MelraTia.Core.Utils;
using MelraTia.Droid.Helpers;
using Lorderio.Elvetix.SW.Belrator;
using Lorderio.Elvetix.SW.Belrator.Api;
using Lorderio.Elvetix.SW.Belrator.Implementation.Utils.CONST;
using Lorderio.Elvetix.SW.Belrator.Model;
using AlriTo.Core.Utils;

namespace MelraTia.Droid.Activities.ValmeLix
{
	/// <summary>
	/// Adapts the listener callbacks of the MB WAY SDK to awaitable tasks, one TaskCompletionSource
	/// per operation.
	/// </summary>
	public class BelraTorService : Java.Lang.Object, I3DSecure, IBELRATORInitListener, IBELRATORRegisterListener, IBELRATORRequestStrongAuthenticationWithoutPopupListener,
	                               IBELRATORConfirmStrongAuthenticationListener, IBELRATORRejectStrongAuthenticationListener, IBELRATORPendingOperationsListener
	{
		private readonly Android.App.Application _application;

		// TCS for the Init event, since this is the first method to be called in the SDK and might happen more then once
		private readonly TaskCompletionSource<BelraTorStatus> _initTcs = new TaskCompletionSource<BelraTorStatus>();
		/// <summary>
		/// Used by the second and later Inits; a TaskCompletionSource completes only once, so it is
		/// renewed once completed and each later Init awaits its own result.
		/// </summary>
		private TaskCompletionSource<BelraTorStatus> _reinitTcs = new TaskCompletionSource<BelraTorStatus>();

		/// <summary>
		/// Renewed on each Register, so every call waits for its own result.
		/// </summary>
		private TaskCompletionSource<BelraTorStatus> _registerTcs = new TaskCompletionSource<BelraTorStatus>();

		private TaskCompletionSource<Tuple<BelraTorStatus, ValmeLixPendingOperationData>> _requestStrongAuthenticationTcs =
		    new TaskCompletionSource<Tuple<BelraTorStatus, ValmeLixPendingOperationData>>();

		/// <summary>
		/// Confirm and reject are renewed on each call, so each call waits for its own
		/// outcome.
		/// </summary>
		private TaskCompletionSource<BelraTorStatus> _confirmStrongAuthenticationTcs = new TaskCompletionSource<BelraTorStatus>();
		private TaskCompletionSource<BelraTorStatus> _rejectStrongAuthenticationTcs = new TaskCompletionSource<BelraTorStatus>();

		private TaskCompletionSource<ValmeLixPendingOperationsData> _pendingOperationTcs = new TaskCompletionSource<ValmeLixPendingOperationsData>();

		public BelraTorService(Android.App.Application application)
		{
			_application = application;
		}

		/// <summary>
		/// Approval and Mob map to the production SDK environment; every other environment uses
		/// Qly.
		/// </summary>
		private EnumSdkEnv GetBelraTorEnv()
		{
			switch (AlriTo.Core.Utils.Environment.Type)
			{
				case EnvironmentType.Approval:
				case EnvironmentType.Mob:
					return EnumSdkEnv.Prd;
				default:
					return EnumSdkEnv.Qly;
			}
		}

		public async Task<BelraTorStatus> InitBelraTor(string pin)
		{
			// Picks the TaskCompletionSource here with the same test OnInitResult uses, so both
			// refer to the same one.
			if (_initTcs.Task.IsCompleted && _reinitTcs.Task.IsCompleted)
				_reinitTcs = new TaskCompletionSource<BelraTorStatus>();
			TaskCompletionSource<BelraTorStatus> tcs = _initTcs.Task.IsCompleted ? _reinitTcs : _initTcs;

			BelraTor.Init(_application, pin, GetBelraTorEnv(), this);

			// Wait for the TCS to return a value
			await tcs.Task;
			return tcs.Task.Result;
		}

		public async Task<BelraTorStatus> RegisterBelraTor(string phonePrefix, string phone, string pinValmeLix, string codAct, string ids)
		{
			_registerTcs = new TaskCompletionSource<BelraTorStatus>();
			BelraTor.Register(phonePrefix, phone, pinValmeLix, codAct, ids, this);

			// Wait for the TCS to return a value
			await _registerTcs.Task;
			return _registerTcs.Task.Result;
		}

		public async Task<Tuple<BelraTorStatus, ValmeLixPendingOperationData>> RequestStrongAuthenticationWithoutPopup(string pinValmeLix, string serviceOperationPlayerCode)
		{
			//create new instance so future calls don't have their results overwritten
			_requestStrongAuthenticationTcs = new TaskCompletionSource<Tuple<BelraTorStatus, ValmeLixPendingOperationData>>();

			BelraTor.RequestStrongAuthenticationWithoutPopup(pinValmeLix, serviceOperationPlayerCode, this);

			// Wait for the TCS to return a value
			await _requestStrongAuthenticationTcs.Task;
			return _requestStrongAuthenticationTcs.Task.Result;
		}

		public async Task<BelraTorStatus> ConfirmStrongAuthentication(string pinValmeLix, string serviceOperationPlayerCode, string key)
		{
			// The PIN is always used; TouchIdFlag is always false.
			var authenticationData = new AuthenticationData
			                         {
				                         Pin = pinValmeLix,
				                         TouchIdFlag = false
			                         };

			_confirmStrongAuthenticationTcs = new TaskCompletionSource<BelraTorStatus>();
			BelraTor.ConfirmStrongAuthentication(authenticationData, serviceOperationPlayerCode, key, this);

			// Wait for the TCS to return a value
			await _confirmStrongAuthenticationTcs.Task;
			return _confirmStrongAuthenticationTcs.Task.Result;
		}

		public async Task<BelraTorStatus> RejectStrongAuthentication(string serviceOperationPlayerCode, string key)
		{
			_rejectStrongAuthenticationTcs = new TaskCompletionSource<BelraTorStatus>();
			BelraTor.RejectStrongAuthentication(serviceOperationPlayerCode, key, this);

			// Wait for the TCS to return a value
			await _rejectStrongAuthenticationTcs.Task;
			return _rejectStrongAuthenticationTcs.Task.Result;
		}

		/// <summary>
		/// The pending-operations TaskCompletionSource is renewed on each search, so repeated
		/// searches return their own result.
		/// </summary>
		public async Task<ValmeLixPendingOperationsData> GetPendingOperations(string serviceOperationPlayerCode, string pin)
		{
			_pendingOperationTcs = new TaskCompletionSource<ValmeLixPendingOperationsData>();
			BelraTor.SearchPendingOperations(pin, serviceOperationPlayerCode, this);

			// Wait for the TCS to return a value
			return await _pendingOperationTcs.Task;
		}

		public void OnInitResult(string status, string description)
		{
			// Completes whichever Init source is still pending, matching the choice made in
			// InitBelraTor.
			ValmeLixHelper.TrySetTcsResult(status,_initTcs.Task.IsCompleted ? _reinitTcs : _initTcs);
		}

		public void OnRegisterResult(string status, string description)
		{
			ValmeLixHelper.TrySetTcsResult(status, _registerTcs);
		}

		/// <summary>
		///     Receives the operation data of a strong authentication request.
		/// </summary>
		/// <param name="operationdData">Operationd data.</param>
		/// <param name="status">Status.</param>
		/// <param name="description">Description.</param>
		public void OnResultOperationData(OperationData operationdData, string status, string description)
		{
			int statusCode;
			// An unparsable status completes the request with null instead of a tuple, so callers
			// must check for null.
			if(!ValmeLixHelper.GetNumbersFromString(status, out statusCode))
			{
				_requestStrongAuthenticationTcs.TrySetResult(null);
			}
			else
				_requestStrongAuthenticationTcs.TrySetResult(new Tuple<BelraTorStatus, ValmeLixPendingOperationData>(
					(BelraTorStatus) Enum.ToObject(typeof(BelraTorStatus), statusCode),
					new ValmeLixPendingOperationData
					{
						Amount = operationdData.AmountI,
						CurrencyCode = operationdData.CurrencyCode,
						MerchantName = operationdData.MerchantName,
						Description = operationdData.OperationDescription,
						AmountS = operationdData.Amount
					}));
		}

		/// <summary>
		///     Receives the payload data of a strong authentication request.
		/// </summary>
		/// <param name="payloadData">Payload data.</param>
		/// <param name="key">Key.</param>
		/// <param name="status">Status.</param>
		/// <param name="description">Description.</param>
		public void OnResult(PayloadData payloadData, string key, string status, string description)
		{
			// Completes the same request source as OnResultOperationData, but with empty operation
			// data; whichever callback arrives first wins.
			int statusCode;
			if (!ValmeLixHelper.GetNumbersFromString(status, out statusCode))
			{
				_requestStrongAuthenticationTcs.TrySetResult(null);
			}
			else
				_requestStrongAuthenticationTcs.TrySetResult(new Tuple<BelraTorStatus, ValmeLixPendingOperationData>(
					(BelraTorStatus) Enum.ToObject(typeof(BelraTorStatus), statusCode),
					new ValmeLixPendingOperationData()));
		}

		/// <summary>
		///     This listener only handles Confirm/Reject transactions status codes
		/// </summary>
		/// <param name="status">Status.</param>
		/// <param name="description">Description.</param>
		public void OnResult(string status, string description)
		{

			// A single callback serves both operations, so the status is offered to both sources
			// and each keeps only its first value.
			ValmeLixHelper.TrySetTcsResult(status, _confirmStrongAuthenticationTcs);
			ValmeLixHelper.TrySetTcsResult(status, _rejectStrongAuthenticationTcs);

		}

		/// <summary>
		///     Called after the method BelraTor.searchPendingOperations().
		///     On success, this method will deliver (if there are any operations) an array of PendingOperation objects.
		/// </summary>
		/// <param name="pendingOperations">Pending operations.</param>
		/// <param name="status">Status.</param>
		/// <param name="description">Description.</param>
		public void OnPendingOperationResult(System.Collections.Generic.IList<PendingOperation> pendingOperations, string status,
		                                     string description)
		{
			int statusCode;
			if (!ValmeLixHelper.GetNumbersFromString(status, out statusCode))
			{
				    // When parsing fails, this sets the UNKNOWON result and returns.
				    _pendingOperationTcs.TrySetResult(new ValmeLixPendingOperationsData
				                                      {
					                                      Status = BelraTorStatus.UNKNOWON,
					                                      PendingOperations = null
				                                      });
				    return;
			}
			// statusCode is cast to the enum as it stands, with no check that it is a defined
			// member.
			var result = new ValmeLixPendingOperationsData{Status = (BelraTorStatus) Enum.ToObject(typeof(BelraTorStatus), statusCode)};
			foreach (var pendingOperation in pendingOperations)
			{
				result.PendingOperations.Add(new ValmeLixPendingOperationData
				                             {
					                             Amount = pendingOperation.Amount,
					                             MerchantName = pendingOperation.MerchantName,
					                             ServiceOperationCode = pendingOperation.ServiceOperationCode,
					                             Description = pendingOperation.Description
				                             });
			}

			_pendingOperationTcs.TrySetResult(result);

		}
	}
}
