/*
 * CallMethodAsync serialises a method's Input once and posts it to the methods URL plus the
 * operation name. It sends the current session's headers and a signature over that same body. It
 * then checks the JSON reply in a fixed order: Error, then Challenge, then Output. One shared
 * HttpClient and the single Current instance carry every call. An error naming a known state is
 * broadcast on OnApplicationErrorStateEvent before it is thrown.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using AlriTo.Core.Exceptions;
using meltania.Exceptions;
using meltania.Proxies;
using meltania.Security;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace meltania.Methods
{
    /// <summary>
    /// Sends a method to the bank's server: posts its Input as JSON under the session's header and signature,
    /// and turns the answer into its Output, a challenge, or an error.
    /// </summary>
    public class MethodManager
    {
        /// <summary>
        /// Parsed by name from the reply's Error.State; NONE, a missing state or an unknown name
        /// raises no event.
        /// </summary>
        public enum ServerApplicationErrorState
        {
            NONE,
            INVALID_APP_INVALID_SUBSCRIPTION,
            SESSION_EXPIRED,
            INCOMPATIBLE,
            INACTIVE
        }

        /// <summary>
        /// Shared by every call; a request running past 60 seconds is cancelled, which surfaces
        /// below as AlriToTimeOutException.
        /// </summary>
        private static readonly HttpClient Client = new HttpClient { Timeout = TimeSpan.FromSeconds(60) };

        public static MethodManager Current { get; } = new MethodManager();

        public event Action<ServerApplicationErrorState> OnApplicationErrorStateEvent;

        /// <summary>
        /// Returns the method with its Output filled, or an <see cref="AlriToChallengeMethod"/> when the server
        /// asks for the matrix card's positions.
        /// </summary>
        public async Task<AlriToMethod> CallMethodAsync(AlriToMethod method)
        {
            var body = JsonConvert.SerializeObject(method.Input);
            var request = new HttpRequestMessage(HttpMethod.Post, AlriTo.Core.Utils.Environment.GetMethodsUrl() + "/" + method.OperationName)
            {
                Content = new StringContent(body, Encoding.UTF8, "application/json")
            };
            var session = CAOnlineSession.Current;
            void AddHeader(string name, string value)
            {
                if (!string.IsNullOrEmpty(value))
                    request.Headers.Add(name, value);
            }
            AddHeader("X-Subscription-Id", session.SubscriptionId);
            AddHeader("X-Device-Id", session.DeviceID);
            AddHeader("X-Session-Id", session.SessionID);
            // The signature covers the exact body string sent; with no encryption provider the
            // header is left out, because AddHeader skips null and empty values.
            AddHeader("X-Signature", session.EncryptionProvider?.Sign(body));

            string answer;
            try
            {
                using (var response = await Client.SendAsync(request))
                {
                    // A non-success status throws HttpRequestException, which is not caught here
                    // and reaches the caller as it is.
                    response.EnsureSuccessStatusCode();
                    answer = await response.Content.ReadAsStringAsync();
                }
            }
            catch (TaskCanceledException ex)
            {
                throw new AlriToTimeOutException(method.OperationName + " timed out", ex);
            }

            var reply = JObject.Parse(answer);
            if (reply["Error"] is JObject error)
            {
                // For example, a State of "SESSION_EXPIRED" raises the event with that value. In
                // every case the ServiceException carrying the server's message and code is then
                // thrown.
                if (Enum.TryParse((string)error["State"], out ServerApplicationErrorState state) && state != ServerApplicationErrorState.NONE)
                    OnApplicationErrorStateEvent?.Invoke(state);
                throw new ServiceException((string)error["Message"], (string)error["Code"]);
            }
            // The challenge answer keeps the original Input. The method passed in is not returned,
            // and its Output stays unset.
            if (reply["Challenge"] is JObject challenge)
                return new AlriToChallengeMethod { Input = method.Input, Output = challenge.ToObject<GetMobileChallengeOutput>() };
            // A reply without Output leaves Output null; otherwise the Output is read as the
            // method's OutputType.
            method.Output = (MethodOutput)reply["Output"]?.ToObject(method.OutputType);
            return method;
        }
    }
}
