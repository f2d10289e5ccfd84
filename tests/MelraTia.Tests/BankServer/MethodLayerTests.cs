using System;
using System.Linq;
using System.Threading.Tasks;
using AlriTo.Core.Exceptions;
using BankServer;
using meltania;
using meltania.Methods;
using meltania.Proxies;
using meltania.Security;
using meltania.Utils;
using Xunit;

namespace MelraTia.Tests.Bank
{
    /// <summary>The bank server's rules through the app's own client (MethodManager, CAOnlineSession), one server per test.</summary>
    [Collection("BankServer")]
    public class MethodLayerTests : IAsyncLifetime
    {
        const string Subscription = "10000001";
        BankState _state;
        string _url;

        public async Task InitializeAsync()
        {
            _state = BankState.Load();
            _url = await BankServerHost.StartAsync(0, _state);
            AlriTo.Core.Utils.Environment.ServerUrl = _url;
        }

        public Task DisposeAsync() => BankServerHost.StopAsync(_url);

        [Fact]
        public async Task Login_OpensASessionWithTheRightPinAndRefusesAWrongOne()
        {
            var deviceId = await RegisterDevice("1234");

            var wrong = await Assert.ThrowsAsync<ServiceException>(() => StartSession(deviceId, "9999"));
            Assert.Equal("INVALID_PIN", wrong.Code);
            var output = await StartSession(deviceId, "1234");
            Assert.True(output.MustSignContract);
            Assert.Equal(32, Convert.FromBase64String(output.MobileSessionId).Length);
        }

        [Fact]
        public async Task Transfer_MovesTheMoneyToTheOtherCustomerAndIsRefusedBeyondTheBalance()
        {
            await StartSession(await RegisterDevice("1234"), "1234");
            var payee = _state.Account("40000000303");

            var refused = await Assert.ThrowsAsync<ServiceException>(() => Transfer(payee.Nib, 2500.01));
            Assert.Equal("INSUFFICIENT_FUNDS", refused.Code);
            await Transfer(payee.Nib, 100);

            Assert.Equal(2400m, _state.Account("40000000101").Balance);
            Assert.Equal(440.50m, payee.Balance);
            Assert.Contains(payee.Movements, m => m.DC == "1" && m.Amount == 100m && m.PayerName == "Ana Maria Sousa");
        }

        [Fact]
        public async Task CreditCardPayment_LowersTheCardDebtAndTheAccountBalance()
        {
            await StartSession(await RegisterDevice("1234"), "1234");
            var method = new CAPagamentoCtaCartaoV2Method();
            var input = (PagamentoCtaCartaoV2MobileInput)method.Input;
            (input.Input.NrCtaCartao, input.Input.NrCtaDO, input.Input.Montante) = ("91000000505", "40000000101", 120.40m);
            input.MobileCredentials = Answer(await MethodManager.Current.CallMethodAsync(method));
            await MethodManager.Current.CallMethodAsync(method);

            Assert.Equal(200m, _state.Cards.Single(c => c.CardAccount == "91000000505").Debt);
            Assert.Equal(2379.60m, _state.Account("40000000101").Balance);
        }

        async Task<string> RegisterDevice(string pin)
        {
            CAOnlineSession.Current.Invalidate();
            CAOnlineSession.Current.SetSessionHeaderInfo(Subscription, "000000-00000");
            var getDevice = new CAGetMobileDeviceIdMethod();
            var deviceInput = ((GetMobileDeviceIdMobileInput)getDevice.Input).Input;
            deviceInput.SubscriptionId = Subscription;
            deviceInput.MobileCredentials = Answer(await MethodManager.Current.CallMethodAsync(getDevice));
            var deviceId = ((GetMobileDeviceIdOutput)(await MethodManager.Current.CallMethodAsync(getDevice)).Output).DeviceId;

            CAOnlineSession.Current.SetSessionHeaderInfo(Subscription, deviceId);
            var register = new CARegisterMobileMethod();
            ((RegisterMobileMobileInput)register.Input).Input.SubscriptionId = Subscription;
            ((RegisterMobileMobileInput)register.Input).Input.DeviceId = deviceId;
            await MethodManager.Current.CallMethodAsync(register);

            CAOnlineSession.Current.SetSessionEncryptionProviderInfo(pin, EncryptionProvider.CreateSHA1("11223344"), null);
            var activate = new CAActivateMobileMethod();
            var activateInput = ((ActivateMobileMobileInput)activate.Input).Input;
            activateInput.SubscriptionId = Subscription;
            activateInput.DeviceUID = deviceId + ":test";
            activateInput.DeviceInfo = new meltania.Proxies.DeviceInfo { DeviceId = deviceId };
            activateInput.MobileCredentials = Answer(await MethodManager.Current.CallMethodAsync(activate));
            await MethodManager.Current.CallMethodAsync(activate);
            return deviceId;
        }

        async Task<StartSessionMobileOutput> StartSession(string deviceId, string pin)
        {
            var smsHash = EncryptionProvider.CreateSHA1("11223344");
            CAOnlineSession.Current.SetSessionHeaderInfo(Subscription, deviceId);
            CAOnlineSession.Current.SetSessionEncryptionProviderInfo(pin, smsHash, EncryptionProvider.CreateSHA1(deviceId + ":test"));
            var method = new CAStartSessionMobileMethod();
            ((StartSessionMobileMobileInput)method.Input).Input.SubscriptionId = Subscription;
            var output = (StartSessionMobileOutput)(await MethodManager.Current.CallMethodAsync(method)).Output;
            CAOnlineSession.Current.SetSessionEncryptionProviderInfo(pin, smsHash, Convert.FromBase64String(output.MobileSessionId));
            return output;
        }

        async Task Transfer(string nib, double amount)
        {
            var method = new JalriRoenciaInterbancariaMethod();
            var input = (TransferenciaInterbancariaMobileInput)method.Input;
            (input.Input.accountNumber, input.Input.nib, input.Input.amount, input.Input.nomeBeneficiario) = ("40000000101", nib, amount, "Rui Pedro Costa");
            var result = await MethodManager.Current.CallMethodAsync(method);
            if (result is AlriToChallengeMethod)
            {
                input.MobileCredentials = Answer(result);
                await MethodManager.Current.CallMethodAsync(method);
            }
        }

        /// <summary>The matrix-card values at the positions the server asked (zero-based on the wire).</summary>
        MobileCredentials Answer(AlriToMethod challenge)
        {
            var asked = ((GetMobileChallengeOutput)Assert.IsType<AlriToChallengeMethod>(challenge).Output).MobileChallenge;
            var card = _state.Subscription(Subscription).MatrixCard;
            return new MobileCredentials { Value1 = card[asked.Position1 + 1], Value2 = card[asked.Position2 + 1], Value3 = card[asked.Position3 + 1] };
        }
    }
}
