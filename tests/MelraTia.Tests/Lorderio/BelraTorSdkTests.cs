using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using AlriTo.Core.Data;
using DorroVan;
using MelraTia.App;
using MelraTia.Core.Input.CardWallets;
using MelraTia.Core.Input.ValmeLix;
using MelraTia.Core.Output.ValmeLix;
using MelraTia.Core.Services.CardWallets;
using MelraTia.Core.Services.ValmeLix;
using MelraTia.Core.Services;
using MelraTia.Core.ViewModels.ValmeLix;
using MelraTia.Droid.Activities.ValmeLix;
using MelraTia.Tests.Framework;
using meltania.Proxies;
using Newtonsoft.Json.Linq;
using Xunit;

namespace MelraTia.Tests.Bank
{
    // The "Compra Online" screens' view models with BelraTorService, whose calls go through 003's BelraTor bindings and the JNI routing
    // to the SDK stand-in; the stand-in reads and answers the purchases at the bank server's MB WAY service.
    public partial class MethodLayerTests
    {
        [Fact]
        public async Task OnlinePurchases_ListedThroughTheSdk_OneAuthorisedAndOneRejectedSettleAtTheBankAndTheCardShowsTheAuthorisedOne()
        {
            await SignInForOnlinePurchases();
            // The list as its screen loads it: the bank's purchases waiting for the holder, each read through the SDK.
            var list = new ValmeLixOperationsListViewModel { I3DSecure = new BelraTorService(null) };
            Appear(list, () => list.Operations?.PendingOperations.Count == 2);
            var purchases = list.Operations.PendingOperations;
            Assert.Equal(new[] { ("Livraria Online", 2490), ("Loja de Música", 999) }, purchases.Select(p => (p.MerchantName, p.Amount)));
            // One service searched before and after the answers: the second search gives its own result, not the first one's.
            var sdk = new BelraTorService(null);
            Assert.Equal(2, (await sdk.GetPendingOperations("", EvreTor.Instance.ValmeLixPin)).PendingOperations.Count);

            await new ValmeLixConfirmationViewModel { I3DSecure = new BelraTorService(null), OperationData = purchases[0] }.ValmeLixAuthAction(ValmeLixAction.Accept);
            await new ValmeLixConfirmationViewModel { I3DSecure = new BelraTorService(null), OperationData = purchases[1] }.ValmeLixAuthAction(ValmeLixAction.Reject);

            Assert.Equal(2, FrameworkTests.Recorder<MelraTia.Core.INavigationService>.Calls.Count(c => c.Name == nameof(MelraTia.Core.INavigationService.GoToValmeLixAuthComplete)));
            Assert.Equal(new[] { "AUTHORISED", "REJECTED" }, _state.SecureAuthorisations.Select(a => a.State));
            Assert.Empty(Assert.IsType<ConsultarMobile3DSOutputData>(await Invoke<ConsultarMobile3DS>(new ConsultarMobile3DSInputData())).Cartoes);
            Assert.Empty((await new BelraTorService(null).GetPendingOperations("", EvreTor.Instance.ValmeLixPin)).PendingOperations);
            Assert.Empty((await sdk.GetPendingOperations("", EvreTor.Instance.ValmeLixPin)).PendingOperations);
            var movements = Assert.IsType<ConsultaMovimentosCartaoCreditoRequestData>(await Invoke<ConsultaMovimentosCartaoCredito>(
                new MovimentoCartaoCreditoData { NrContaCartao = "91000000505", DataInicio = System.DateTime.Today, DataFim = System.DateTime.Today }));
            Assert.Equal(("D", -24.90m), movements.Movimentos.Where(m => m.LinhaDescritivo1 == "LIVRARIA ONLINE").Select(m => (m.DC, m.Montante)).Single());
        }

        [Fact]
        public async Task MerchantPurchase_AfterLogin_ReachesTheRegisteredDeviceAsAPushThatOpensItsConfirmation()
        {
            await SignInForOnlinePurchases();
            // As NewDashboardViewModel registers the device's Firebase token after the login.
            await Invoke<RegistarDispositivo>(new RegistarDispositivoInputData { DeviceHandle = "firebase-token-7", TagNotificacao = "Subs" });
            using var merchant = new HttpClient { BaseAddress = new System.Uri(_url) };
            var purchase = await merchant.PostAsync("/merchant/purchase", new StringContent("{\"CardNumber\":\"5583240000005678\",\"Merchant\":\"Loja Verde\",\"Amount\":12.50}", System.Text.Encoding.UTF8, "application/json"));
            var code = (string)JObject.Parse(await purchase.Content.ReadAsStringAsync())["OperationCode"];

            var push = (JObject)Assert.Single(JArray.Parse(await merchant.GetStringAsync("/push/firebase-token-7")));
            Assert.Empty(JArray.Parse(await merchant.GetStringAsync("/push/firebase-token-7")));
            Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity = new global::Android.App.Activity();
            Firebase.Messaging.FirebaseMessagingService.Deliver(typeof(MelraTia.Droid.Services.CAFirebaseMessagingService),
                new Firebase.Messaging.RemoteMessage(push["Data"].ToObject<Dictionary<string, string>>(), (string)push["Title"], (string)push["Body"]));
            // MainActivity's valmelix link opens the confirmation with no operation: it reads the pushed one through the SDK.
            var confirmation = new ValmeLixConfirmationViewModel { I3DSecure = new BelraTorService(null) };
            Appear(confirmation, () => confirmation.OperationData != null);

            Assert.Equal(("Loja Verde", 1250, code), (confirmation.OperationData.MerchantName, confirmation.OperationData.Amount, confirmation.OperationData.ServiceOperationCode));
        }

        [Fact]
        public void Push_WithoutThePurchaseFields_IsShownAndItsFieldsKept()
        {
            Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity = new global::Android.App.Activity();
            Firebase.Messaging.FirebaseMessagingService.Deliver(typeof(MelraTia.Droid.Services.CAFirebaseMessagingService),
                new Firebase.Messaging.RemoteMessage(new Dictionary<string, string> { ["userId"] = Subscription }, "Novidades", "Conheça o novo cartão."));
            Assert.Equal("Conheça o novo cartão.", global::Android.App.NotificationManager.FromContext(null).Posted[0].Text);
            Assert.Equal(Subscription, EvreTor.Instance.ValmeLixNotificationData.UserId);
        }

        /// <summary>The login, and the SDK's service at this test's bank server with no wallet opened yet on the app's side, as after a logout.</summary>
        async Task SignInForOnlinePurchases()
        {
            await Login();
            System.Environment.SetEnvironmentVariable("MELRATIA_SERVER", _url);
            EvreTor.Instance.ClearValmeLixData();
            EvreTor.Instance.AlertsService = System.Reflection.DispatchProxy.Create<IAlertsService, FrameworkTests.Recorder<IAlertsService>>();
            EvreTor.Instance.NavigationService = System.Reflection.DispatchProxy.Create<MelraTia.Core.INavigationService, FrameworkTests.Recorder<MelraTia.Core.INavigationService>>();
            FrameworkTests.Recorder<MelraTia.Core.INavigationService>.Calls.Clear();
        }

        /// <summary>A screen's view model appears on the UI thread, to which its calls come back as on the phone, until the screen shows what is asked.</summary>
        static void Appear(BaseValmeLixViewModel viewModel, System.Func<bool> shown)
        {
            global::Android.OS.Looper.Reset();
            new global::Android.OS.Handler().Post(viewModel.ViewWillAppear);
            Assert.True(global::Android.Runtime.Phone.RunUntil(shown));
        }
    }
}
