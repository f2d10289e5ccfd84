/*
 * Static gateway for CMD backend calls. Each public method creates the shared client if needed,
 * reads the auth token from the CMD cache, builds the request, adds a Base64 process-id header
 * when an id exists, sends it and wraps the reply in an ApiResult. Exceptions are reported to
 * analytics and swallowed, so callers get null and must check for it before reading IsOk. A non-OK
 * reply becomes a status-and-message result, and an OK reply is deserialized into the requested
 * DTO.
 */
using MelraTia.Core.HttpRequests.Utils.CMD;
using System.Threading.Tasks;
using MelraTia.Core.HttpRequests.API.ApiClient;
using MelraTia.Core.HttpRequests.Models;
using Newtonsoft.Json;
using MelraTia.App;
using MelraTia.Core.HttpRequests.API.Encoding;
using MelraTia.Core.HttpRequests.Models.CMD.Requests;
using RestSharp;

namespace MelraTia.Core.HttpRequests.Services.CMD
{
    public class BaseCmdACService : ApiClient
    {
        /// <summary>
        /// The single shared instance, created on first use and reused by every later call.
        /// </summary>
        private static BaseCmdACService _service;

        private BaseCmdACService(CmdServicesConfig config) :
            base(config.Host, config.ApiSubscriptionKey, string.Empty, config.Version, config.Product)
        {
        }

        /// <summary>
        /// Every public method calls this first inside its try block, so a failure in the config or
        /// constructor is reported and returned as null like any other call error.
        /// </summary>
        private static void InitService()
        {
            if (_service == null){
                _service = new BaseCmdACService(new CmdServicesConfig());
            }
        }

        /// <summary>
        /// With a null or empty id no header is added. Otherwise the value is the JSON text
        /// {"ClientMessageId":"&lt;id&gt;"} encoded with Base64.
        /// </summary>
        private static void AddProcessIdRequestHeader(RestRequest request, string cachedProcessId){

            if (!string.IsNullOrEmpty(cachedProcessId)){
                request.AddHeader("caprot-op-ctx",
                    Base64.Encode("{\"ClientMessageId\":\"" + cachedProcessId + "\"}"));
            }
        }


        public static async Task<ApiResult<T>> GetAsync<T>(string endpoint, bool useProcessId = true) where T : SerializableDTO
        {
            IRestResponse<SerializableDTO> result = null;
            try
            {
                InitService();
                var authToken = await EvreTor.Instance.CmdCache.GetAuthToken();

                string endpointString = endpoint;
                string processId = string.Empty;

                // The process id is appended to endpoint with no separator added, so "a/b/" plus
                // "42" gives "a/b/42".
                if (useProcessId)
                {
                    processId = await EvreTor.Instance.CmdCache.GetProcessId(false, false);
                    endpointString = endpoint + processId;
                }
                var request = _service.CreateRequest(endpointString, authToken);

                // When no id was fetched for the path, because useProcessId is false or the lookup
                // returned empty, a second cache lookup with different flags supplies the header
                // value.
                string cachedProcessId = string.IsNullOrEmpty(processId) ? await EvreTor.Instance.CmdCache.GetProcessId(false, true) : processId;
                AddProcessIdRequestHeader(request, cachedProcessId);

                result = await _service.Client.GetAsync<SerializableDTO>(request);
            }
            catch (System.Exception e)
            {
               EvreTor.Instance.AnalyticsService.ReportError(e, "Error calling service " + endpoint);
            }
            // Null means an exception was thrown before any response existed. Otherwise IsOk()
            // decides between an error result and one deserialized from the body.
            if(result == null){return null;}
            return !result.IsOk() ? new ApiResult<T>(result.StatusCode,result.ErrorMessage) : new ApiResult<T>(SerializableDTO.FromJson<T>(result.Content));
        }

        /// <summary>
        /// Sends input as a JSON body. hasChallenge only changes how a Not Acceptable reply is
        /// handled.
        /// </summary>
        public static async Task<ApiResult<TReturn>> PutAsync<TInput, TReturn>(TInput input, string endpoint, bool hasChallenge = false)
            where TInput : SerializableDTO
            where TReturn : SerializableDTO
        {
            IRestResponse<SerializableDTO> result = null;
            try
            {
                InitService();
                var authToken = await EvreTor.Instance.CmdCache.GetAuthToken();

                string content = JsonConvert.SerializeObject(input);
                var request = _service.CreateRequest(endpoint, authToken);
                request.AddParameter("application/json", content, ParameterType.RequestBody);

                AddProcessIdRequestHeader(request, await EvreTor.Instance.CmdCache.GetProcessId(false, true));

                result = await _service.Client.PutAsync<SerializableDTO>(request);
            }
            catch (System.Exception e)
            {
               EvreTor.Instance.AnalyticsService.ReportError(e, "Error calling service " + endpoint);
            }

            if(result == null){ return null;}

            // With hasChallenge, a Not Acceptable reply is not treated as an error. Its body is
            // deserialized into TReturn and returned with the status code. Without the flag, the
            // same reply becomes an error result.
            if (hasChallenge && result.IsNotAcceptable())
            {
                return new ApiResult<TReturn>(result.StatusCode, SerializableDTO.FromJson<TReturn>(result.Content));
            }

            return !result.IsOk() ? new ApiResult<TReturn>(result.StatusCode, result.ErrorMessage) : new ApiResult<TReturn>(SerializableDTO.FromJson<TReturn>(result.Content));
        }

        /// <summary>
        /// Same flow as PutAsync but sent as a POST, with no challenge handling.
        /// </summary>
        public static async Task<ApiResult<TReturn>> PostAsync<TInput, TReturn>(TInput input, string endpoint)
            where TInput : SerializableDTO
            where TReturn : SerializableDTO
        {
            IRestResponse<SerializableDTO> result = null;
            try
            {
                InitService();
                var authToken = await EvreTor.Instance.CmdCache.GetAuthToken();

                var request = _service.CreateRequest(endpoint, authToken);
                string content = JsonConvert.SerializeObject(input);
                request.AddParameter("application/json", content, ParameterType.RequestBody);

                AddProcessIdRequestHeader(request, await EvreTor.Instance.CmdCache.GetProcessId(false, true));

                result = await _service.Client.PostAsync<SerializableDTO>(request);
            }catch (System.Exception e){
               EvreTor.Instance.AnalyticsService.ReportError(e, "Error calling service " + endpoint);
            }

            if(result == null){return null;}
            return !result.IsOk() ? new ApiResult<TReturn>(result.StatusCode,result.ErrorMessage) : new ApiResult<TReturn>(SerializableDTO.FromJson<TReturn>(result.Content));
        }

        /// <summary>
        /// Always targets customer/open/mobile. It sends the SMS token Base64-encoded in its own
        /// header, with an empty JSON object as the body.
        /// </summary>
        public static async Task<ApiResult<T>> PutAsyncFor<T>(string smsToken) where T : SerializableDTO
        {
            IRestResponse<SerializableDTO> result = null;
            try
            {
                InitService();
                var authToken = await EvreTor.Instance.CmdCache.GetAuthToken();
                var request = _service.CreateRequest("customer/open/mobile", authToken);
                request.AddHeader("caprot-auth-ctx", Base64.Encode(smsToken));
                request.AddParameter("application/json", "{}", ParameterType.RequestBody);

                AddProcessIdRequestHeader(request, await EvreTor.Instance.CmdCache.GetProcessId(false, true));

                result = await _service.Client.PutAsync<SerializableDTO>(request);
            }
            catch (System.Exception e)
            {
               EvreTor.Instance.AnalyticsService.ReportError(e, "Error calling service customer/open/mobile");
            }

            if(result == null){return null;}
            // OK and Not Acceptable replies are both deserialized into T. Any other status gives
            // an error carrying StatusDescription, not ErrorMessage.
            return !(result.IsOk() || result.IsNotAcceptable()) ? new ApiResult<T>(result.StatusCode, result.StatusDescription) : new ApiResult<T>(SerializableDTO.FromJson<T>(result.Content));
        }
    }
}
