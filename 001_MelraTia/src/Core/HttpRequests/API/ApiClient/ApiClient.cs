/*
 * Builds RestSharp and HttpClient requests that carry a subscription key header and a bearer
 * token, and turns their responses into awaitable results. A subclass of ApiClient supplies the
 * base URL, key, product and version through a constructor or the settable properties. It then
 * builds a request with CreateRequest or a token-request builder and sends it through Client with
 * the GetAsync, PostAsync or PutAsync extensions. Those extensions complete a TaskCompletionSource
 * from the RestSharp callback. An accepted status yields the response. Any other status is parsed
 * into ApiError with TryDeserializeObject and raised as ApiClientException, whose message is
 * FriendlyErrorMessage or empty.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Newtonsoft.Json;
using RestSharp;

namespace MelraTia.Core.HttpRequests.API.ApiClient
{
    public class ApiClientException : Exception
    {
        public ApiClientException()
        {

        }

        /// <summary>
        /// Every '|' in the message becomes a newline, so "Step failed|Try again" shows on two
        /// lines. The extensions below always pass a non-null string.
        /// </summary>
        public ApiClientException(string message) : base(message.Replace('|', '\n'))
        {

        }

        /// <summary>
        /// Chains to the string constructor, so the '|' replacement applies here too. error is null
        /// when the body could not be parsed.
        /// </summary>
        public ApiClientException(ApiError error, string message) : this(message)
        {
            Error = error;
        }

        public ApiError Error { get; set; }
    }


    public abstract class ApiClient
    {
        /// <summary>
        /// Set from the argument, built from the URL, or left null by the parameterless
        /// constructor. The extensions throw ArgumentException on a null client.
        /// </summary>
        protected readonly RestClient Client;
        protected readonly string ApiKey;
        /// <summary>
        /// UrlClient and ApiUser are set only by the URL-taking constructors.
        /// </summary>
        protected readonly string UrlClient;

        protected readonly string ApiUser;

        /// <summary>
        /// Leaves Product and Version unset, so they must be assigned through the properties before
        /// CreateRequest builds a path.
        /// </summary>
        protected ApiClient(RestClient client, string apiKey)
        {
            Client = client;
            ApiKey = apiKey;
        }

        protected ApiClient(string clientUrl, string apiKey,  string apiUser)
        {
            Client = new RestClient(clientUrl);
            UrlClient = clientUrl;
            ApiKey = apiKey;
            ApiUser = apiUser;
        }

        protected ApiClient(string clientUrl, string apiKey, string apiUser, string version)
        {
            Client = new RestClient(clientUrl);
            UrlClient = clientUrl;
            ApiKey = apiKey;
            Version = version;
            ApiUser = apiUser;

        }

        protected ApiClient(string clientUrl, string apiKey, string apiUser, string version, string product)
        {
            Client = new RestClient(clientUrl);
            UrlClient = clientUrl;
            ApiKey = apiKey;
            Version = version;
            ApiUser = apiUser;
            Product = product;
        }

        protected ApiClient() { }

        #region Instance Properties
        public string ResourceName { get; set; }

        public string Version { get; set; }

        public string Product { get; set; }

        #endregion

        #region Instance Methods

        /// <summary>
        /// Builds a request relative to Client's base URL, with the key and the bearer token as
        /// headers. jsonContent selects application/json when true and form-urlencoded when false.
        /// </summary>
        protected RestRequest CreateRequest(string endpoint, string token, bool jsonContent = false)
        {
            // Product "cmd", Version "v1" and endpoint "opening/email" give
            // "cmd/v1/opening/email". A null Product or Version interpolates as empty, giving
            // "/v1/..." or "cmd//...".
            var request = new RestRequest($"{Product}/{Version}/{endpoint}");
            request.AddHeader("Ocp-Apim-Subscription-Key", ApiKey);
            request.AddHeader("Content-Type", jsonContent? "application/json" : "application/x-www-form-urlencoded");
            // A null token still yields the value "Bearer " with nothing after it.
            request.AddHeader("Authorization", "Bearer " + token);
            request.UseDefaultCredentials = true;
            return request;
        }

        /// <summary>
        /// Creates a new HttpClient on every call, which the caller owns. Its default headers apply
        /// to each request it sends. It adds no Product or Version, so a requestUri resolves
        /// directly against endpoint.
        /// </summary>
        protected HttpClient CreateClientRequest(string endpoint = null, string token = null)
        {
            var client = new HttpClient
            {
                BaseAddress = new Uri(endpoint ?? "")
            };

            client.DefaultRequestHeaders.Add("Ocp-Apim-Subscription-Key", ApiKey);
            client.DefaultRequestHeaders.TryAddWithoutValidation("Content-Type", "application/json; charset=utf-8");
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);

            return client;
        }

        /// <summary>
        /// Builds a form-urlencoded token request under Product/endpoint, without Version.
        /// client_id, client_secret, grant_type and scope are inserted as given, without escaping.
        /// </summary>
        protected RestRequest CreateClientToRequestTokenWithUserPass(string endpoint, string clientId, string secret, string grant, string scope, string userName = "", string password = "")
        {
            var request = new RestRequest($"{ Product}/{endpoint}");
            request.AddHeader("Cache-Control", "no-cache");
            request.AddHeader("Content-Type", "application/x-www-form-urlencoded");

            var bodyTokenAspNetCoreCmd = $"client_id={clientId}&client_secret={secret}&grant_type={grant}&scope={scope}";

            // Only when both values are non-empty are they appended, escaped with
            // Uri.EscapeDataString, so user "a b" is sent as "username=a%20b".
            var userPasswordBody = !string.IsNullOrEmpty(userName) && !string.IsNullOrEmpty(password)
                    ? $"&username={Uri.EscapeDataString(userName)}&password={Uri.EscapeDataString(password)}"
                    : string.Empty;

            // The whole encoded string goes in as a single request-body parameter, not as separate
            // form fields.
            request.AddParameter("undefined", bodyTokenAspNetCoreCmd + userPasswordBody, ParameterType.RequestBody);

            return request;
        }

        /// <summary>
        /// Same as the password variant, but it sends pin under the same rule that both values must
        /// be non-empty.
        /// </summary>
        protected RestRequest CreateClientToRequestTokenWithUserPin(string endpoint, string clientId, string secret, string grant, string scope, string userName = "", string pin = "")
        {
            var request = new RestRequest($"{ Product}/{endpoint}");
            request.AddHeader("Cache-Control", "no-cache");
            request.AddHeader("Content-Type", "application/x-www-form-urlencoded");

            var bodyTokenAspNetCoreCmd = $"client_id={clientId}&client_secret={secret}&grant_type={grant}&scope={scope}";

            var userPasswordBody = !string.IsNullOrEmpty(userName) && !string.IsNullOrEmpty(pin)
                    ? $"&username={Uri.EscapeDataString(userName)}&pin={Uri.EscapeDataString(pin)}"
                    : string.Empty;

            request.AddParameter("undefined", bodyTokenAspNetCoreCmd + userPasswordBody, ParameterType.RequestBody);

            return request;
        }

        #endregion
    }

    public static class ApiClientExtensions
    {
        /// <summary>
        /// Only 200 counts, so a 201 or 204 is reported as false.
        /// </summary>
        public static bool IsOk(this IRestResponse response)
            => response.StatusCode == System.Net.HttpStatusCode.OK;

        public static bool IsNotAcceptable(this IRestResponse response)
            => response.StatusCode == System.Net.HttpStatusCode.NotAcceptable;


        /// <summary>
        /// Wraps RestSharp's callback API in a task. Any status other than 200 surfaces as
        /// ApiClientException when the task is awaited.
        /// </summary>
        public static async Task<IRestResponse<T>> GetAsync<T>(this RestClient client, RestRequest request) where T : new()
        {
            if (client == null) throw new ArgumentException();

            var tcs = new TaskCompletionSource<IRestResponse<T>>();

            client.GetAsync<T>(request, (response, callback) =>
            {
                if (response.IsOk())
                    tcs.TrySetResult(response);
                else
                {
                    // A body that is empty or fails to parse gives null here, leaving the
                    // exception with a null Error and an empty message.
                    var apiError = TryDeserializeObject<ApiError>(response.Content);
                    tcs.TrySetException(new ApiClientException(apiError, apiError?.FriendlyErrorMessage ?? string.Empty));
                }

            });

            return await tcs.Task;
        }


        /// <summary>
        /// Same as GetAsync, plus a fallback that keeps the server's raw text visible in the
        /// exception message.
        /// </summary>
        public static async Task<IRestResponse<T>> PostAsync<T>(this RestClient client, RestRequest request) where T : new()
        {
            if (client == null) throw new ArgumentException();

            var tcs = new TaskCompletionSource<IRestResponse<T>>();

            client.PostAsync<T>(request, (response, callback) =>
            {
                if (response.IsOk())
                    tcs.TrySetResult(response);
                else
                {
                    var apiError = TryDeserializeObject<ApiError>(response.Content);
                    // A body such as {"message":"x"} parses with all four checked fields null, so
                    // the raw text becomes FriendlyErrorMessage.
                    if (apiError != null && apiError.IsApiErrorNull())
                    {
                        apiError.FriendlyErrorMessage = response.Content;
                    }
                    tcs.TrySetException(new ApiClientException(apiError, apiError?.FriendlyErrorMessage ?? string.Empty));
                }
            });

            return await tcs.Task;
        }


        /// <summary>
        /// Any 2xx status counts as success here, and a success body that fails to parse returns
        /// null. Errors get no raw-text fallback.
        /// </summary>
        public static async Task<T> PostClientAsync<T>(this HttpClient client, string requestUri, string content) where T : class
        {
            if (client == null) throw new ArgumentException();

            var tcs = new TaskCompletionSource<T>();

            var request = await client.PostAsync(requestUri, new StringContent(content, System.Text.Encoding.UTF8, "application/json"));
            if (request.IsSuccessStatusCode)
                tcs.TrySetResult(TryDeserializeObject<T>( await request.Content.ReadAsStringAsync()));
            else
            {
                var error = TryDeserializeObject<ApiError>(await request.Content.ReadAsStringAsync());
                tcs.TrySetException(new ApiClientException(error, error?.FriendlyErrorMessage ?? string.Empty));
            }

            return await tcs.Task;
        }

        public static async Task<IRestResponse<T>> PutAsync<T>(this RestClient client, RestRequest request) where T : new()
        {
            if (client == null) throw new ArgumentException();

            var tcs = new TaskCompletionSource<IRestResponse<T>>();

            client.PutAsync<T>(request, (response, callback) =>
            {
                // A 406 response is returned rather than thrown, so callers must test
                // IsNotAcceptable themselves.
                if (response.IsOk() || response.IsNotAcceptable())
                    tcs.TrySetResult(response);
                else
                {
                    var apiError = TryDeserializeObject<ApiError>(response.Content);
                    if (apiError != null && apiError.IsApiErrorNull())
                    {
                        apiError.FriendlyErrorMessage = response.Content;
                    }
                    tcs.TrySetException(new ApiClientException(apiError, apiError?.FriendlyErrorMessage ?? string.Empty));
                }
            });

            return await tcs.Task;

        }

        /// <summary>
        /// Every Json.NET exception, including the one for null content, is turned into a null
        /// result, so callers check for null instead of catching.
        /// </summary>
        public static T TryDeserializeObject<T>(string content) where T : class
        {
            try
            {
                return JsonConvert.DeserializeObject<T>(content);
            }
            catch (Exception)
            {
                return default;
            }
        }
    }
}
