/*
 * Opens a customer account end to end against the bank server: a fresh opening process, the
 * digital-ID sign-in posted as a browser would, then the Cmd view model and the opening services
 * step by step, each request carrying the same process id. Codes the customer would get by email
 * or SMS are read from the server's state instead. The account, branch and subscription the
 * opening creates are checked in that state, and the new subscription must then be able to begin
 * device registration, whose first step asks a matrix-card challenge.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using DorroVan;
using MelraTia.App;
using MelraTia.Core.HttpRequests.Models.CMD.Requests;
using MelraTia.Core.HttpRequests.Services.CMD;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Cmd;
using MelraTia.Tests.Framework;
using Xunit;

namespace MelraTia.Tests.Bank
{
    public partial class MethodLayerTests
    {
        /// <summary>
        /// The account-opening services as the Cmd view models call them, from a new process; the digital-ID sign-in is the web page the
        /// app shows, whose address after the sign-in CmdGovAuthenticationViewModel takes on to the customer's data.
        /// </summary>
        [Fact]
        public async Task AccountOpening_FromANewProcessThroughTheSignInToChallenge_CreatesACustomerWhoCanRegisterTheApp()
        {
            // Recorders stand in for the alerts and navigation services so the view model's calls
            // can be inspected instead of shown.
            EvreTor.Instance.AlertsService = System.Reflection.DispatchProxy.Create<IAlertsService, FrameworkTests.Recorder<IAlertsService>>();
            EvreTor.Instance.NavigationService = System.Reflection.DispatchProxy.Create<MelraTia.Core.INavigationService, FrameworkTests.Recorder<MelraTia.Core.INavigationService>>();
            // Clears the cached opening data so that the process id below is a new one, which the
            // server reports as NotStarted.
            EvreTor.Instance.CmdClearAccountCreationCache();
            var processId = await EvreTor.Instance.CmdCache.GetProcessId(true);
            Assert.Equal((int)CmdAccountCreationStep.NotStarted, (await OpeningProcessStatusService.Invoke()).StatusId);
            var link = await AmaAuthenticationLinkService.Invoke();
            // Redirects are not followed, so the successful sign-in's Location header, the address
            // the app would see, can be handed to the view model.
            using var browser = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false });
            Task<HttpResponseMessage> SignIn(string pin) =>
                browser.PostAsync(link.AuthUrl, new FormUrlEncodedContent(new Dictionary<string, string> { ["process_id"] = processId, ["nif"] = "245678905", ["pin"] = pin }));

            // A wrong PIN gets the sign-in page back with its error text instead of a redirect.
            var refused = await SignIn("9999");
            Assert.Contains("O NIF ou o PIN não estão corretos.", await refused.Content.ReadAsStringAsync());
            var government = new CmdGovAuthenticationViewModel();
            // GetAuthTokenFrom takes the token from the redirect address and returns true once it
            // has one.
            Assert.True(government.GetAuthTokenFrom((await SignIn("1234")).Headers.Location.ToString()));
            await government.NavigateNextAsync();

            // After the sign-in the view model must have sent the app on to the email step, and
            // the server must now report the process at AMAReturned with the customer's name
            // cached.
            Assert.Equal(nameof(MelraTia.Core.INavigationService.GoToCmdSetEmail), FrameworkTests.Recorder<MelraTia.Core.INavigationService>.Calls.Last().Name);
            Assert.Equal((int)CmdAccountCreationStep.AMAReturned, (await OpeningProcessStatusService.Invoke()).StatusId);
            Assert.StartsWith("Marta", EvreTor.Instance.CmdCache.CustomerName);
            Assert.True(await SaveOpeningBranchService.Invoke(new SaveOpeningBranchRequest { Code = 202, ProcessId = processId }));
            Assert.True(await SaveOpeningGeneralTermsService.Invoke(new SaveOpeningGeneralTermsRequest { GeneralTerms = true, ProcessId = processId }));
            Assert.True(await SaveOpeningGeneralDataProtectionService.Invoke(new SaveOpeningGeneralDataProtectionRequest { CommunicationFromCA = true, ProcessId = processId }));
            Assert.True(await SaveOpeningEmailService.Invoke(new SaveOpeningEmailRequest { Email = "marta@example.pt", ProcessId = processId }));
            // The email code comes from the server's state in place of the email the customer
            // would receive.
            await ValidateEmailService.Invoke(new ValidateEmailRequest { Token = _state.OpeningProcesses[processId].EmailCode, ProcessId = processId });
            Assert.True(await SaveOpeningPinService.Invoke(new SaveOpeningPinRequest { MobilePin = "2468", ProcessId = processId }));

            // The first call, with the request alone, must return a result; the second call below
            // passes the mobile code from the server's state.
            Assert.NotNull(await OpenClientAccountMobileService.Invoke(new OpenClientAccountMobileRequest { ProcessId = processId }));
            var console = System.Console.Out;
            var printed = new System.IO.StringWriter();
            // The activation code and matrix card are printed to the console during the second
            // call, so output is captured for that call alone and restored in finally even if its
            // assertion fails.
            System.Console.SetOut(printed);
            try
            {
                Assert.Equal("OK", (await OpenClientAccountMobileService.Invoke(_state.OpeningProcesses[processId].MobileCode)).ErrorCode);
            }
            finally
            {
                System.Console.SetOut(console);
            }
            var opened = await OpeningAccountService.Invoke();

            var customer = _state.Customers.Single(c => c.Nif == "245678905");
            Assert.Equal(customer.CustomerNumber, opened.Number);
            // Branch 202 from the opening request is stored as the four-digit code 0202.
            Assert.Equal("0202", _state.Accounts.Single(a => a.CustomerNumber == customer.CustomerNumber).BranchCode);
            Assert.Equal(customer.CustomerNumber, _state.Subscription(opened.SubscriptionId).CustomerNumber);
            // The console prints the new subscription's activation code and its matrix card, which the registration's challenge asks.
            var subscription = _state.Subscription(opened.SubscriptionId);
            Assert.Contains($"activation code {subscription.SmsCode}, matrix card {string.Join(" ", subscription.MatrixCard.Select(c => $"{c.Key}:{c.Value}"))}", printed.ToString());
            // The first GetMobileDeviceId call on the new subscription must ask for challenge
            // positions, the opening step of registering the app.
            Assert.IsType<AlriTo.Core.Data.ChallengePositionsData>(await Invoke<MelraTia.Core.Services.GetMobileDeviceId>(new AlriTo.Core.Data.GetMobileDeviceIdMobileData { SubscriptionId = opened.SubscriptionId }));
        }
    }
}
