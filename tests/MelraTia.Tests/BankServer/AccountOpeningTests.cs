using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using BankServer;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace MelraTia.Tests.Bank
{
    /// <summary>The account-opening API through its wire (the app's RestSharp services need the whole app to run).</summary>
    public class AccountOpeningTests : IAsyncLifetime
    {
        BankState _state;
        string _url;
        readonly HttpClient _client = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false });
        string _processId;

        public async Task InitializeAsync()
        {
            _state = BankState.Load();
            _url = await BankServerHost.StartAsync(0, _state);
        }

        public Task DisposeAsync() => BankServerHost.StopAsync(_url);

        [Fact]
        public async Task Opening_FromTokenToChallenge_CreatesACustomerWhoCanRegisterTheApp()
        {
            var token = await _client.PostAsync(_url + "/cmd/connect/token", new FormUrlEncodedContent(new Dictionary<string, string>
                { ["client_id"] = "app", ["client_secret"] = "secret", ["grant_type"] = "client_credentials", ["scope"] = "cmd" }));
            _client.DefaultRequestHeaders.Add("Ocp-Apim-Subscription-Key", "key");
            _client.DefaultRequestHeaders.Add("Authorization", "Bearer " + (string)JObject.Parse(await token.Content.ReadAsStringAsync())["access_token"]);
            _processId = (string)(await Call("PUT", "service/ama/register_mobile", new { device_id = "device-1" }))["process_id"];
            _client.DefaultRequestHeaders.Add("caprot-op-ctx", Convert.ToBase64String(Encoding.UTF8.GetBytes("{\"ClientMessageId\":\"" + _processId + "\"}")));

            var signIn = await _client.PostAsync(_url + "/ama/authorize", new FormUrlEncodedContent(new Dictionary<string, string> { ["process_id"] = _processId, ["nif"] = "245678903", ["pin"] = "1234" }));
            var amaToken = signIn.Headers.Location.Fragment.Split('#', '&').First(p => p.StartsWith("access_token=")).Substring("access_token=".Length);
            await Call("POST", "service/ama/authorization", new { ama_token = amaToken, process_id = _processId });
            var identity = (await Call("GET", "service/ama/customer/" + _processId, null)).ToObject<MelraTia.Core.HttpRequests.Models.CMD.Results.GetCustomerDataAmaResult>();
            Assert.Equal(("245678903", "Marta"), (identity.Customers.TaxNumber, identity.Customers.Name));
            await Call("PUT", "customer/open/branch", new { branch_code = 202, process_id = _processId });
            await Call("PUT", "customer/open/general_terms", new { general_terms = true, process_id = _processId });
            await Call("PUT", "customer/open/general_data_protection", new { receive_communication_from_ca = true, receive_communication_from_tp = false, process_id = _processId });
            await Call("PUT", "service/email/open/email", new { email = "marta@example.pt", process_id = _processId });
            await Call("POST", "service/email/open/validate", new { token = _state.OpeningProcesses[_processId].EmailCode, process_id = _processId });
            await Call("PUT", "service/mobile/open/pin", new { mobile_pin = "2468", process_id = _processId });

            var challenge = await Call("PUT", "customer/open/mobile", new { process_id = _processId }, HttpStatusCode.NotAcceptable);
            challenge["ChallengeList"][0]["Value"] = _state.OpeningProcesses[_processId].MobileCode;
            var request = new HttpRequestMessage(HttpMethod.Put, $"{_url}/cmd/v1/customer/open/mobile") { Content = new StringContent("{}", Encoding.UTF8, "application/json") };
            request.Headers.Add("caprot-auth-ctx", Convert.ToBase64String(Encoding.UTF8.GetBytes(challenge.ToString())));
            Assert.Equal("OK", (string)JObject.Parse(await (await _client.SendAsync(request)).Content.ReadAsStringAsync())["ErrorCode"]);

            var opened = await Call("GET", "customer/open/account/" + _processId, null);
            var customer = _state.Customers.Single(c => c.Nif == "245678903");
            Assert.Equal(customer.CustomerNumber, (string)opened["customer_number"]);
            Assert.Equal("0202", _state.Accounts.Single(a => a.CustomerNumber == customer.CustomerNumber).BranchCode);
            Assert.Equal(customer.CustomerNumber, _state.Subscription((string)opened["subscription_id"]).CustomerNumber);
            var register = await _client.PostAsync(_url + "/methods/CAGetMobileDeviceId", new StringContent("{\"Input\":{\"SubscriptionId\":\"" + (string)opened["subscription_id"] + "\"}}", Encoding.UTF8, "application/json"));
            Assert.NotNull(JObject.Parse(await register.Content.ReadAsStringAsync())["Challenge"]);
        }

        async Task<JObject> Call(string method, string path, object body, HttpStatusCode expected = HttpStatusCode.OK)
        {
            var request = new HttpRequestMessage(new HttpMethod(method), $"{_url}/cmd/v1/{path}");
            if (body != null)
                request.Content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
            var response = await _client.SendAsync(request);
            var text = await response.Content.ReadAsStringAsync();
            Assert.True(expected == response.StatusCode, $"{path}: {response.StatusCode} {text}");
            return JObject.Parse(text);
        }
    }
}
