/*
 * Result envelope that pairs an HTTP status with a message, an optional ApiError and a correlation
 * id. The generic form adds a typed Data value, and IsOk and IsNotAcceptable read only StatusCode.
 */
using System.Net;

namespace MelraTia.Core.HttpRequests.API.ApiClient
{
    public class ApiResult
    {
        public ApiResult() {
        }

        public ApiResult(string message)
        {
            StatusCode = HttpStatusCode.OK;
            Message = message;
        }

        public ApiResult(HttpStatusCode code, string message)
        {
            StatusCode = code;
            Message = message;
        }

        public HttpStatusCode StatusCode { get; set; }

        public ApiError Error { get; set; }

        public string Message { get; set; }

        public string CorrelationId { get; set; }

        public bool IsOk => StatusCode == HttpStatusCode.OK;

        public bool IsNotAcceptable => StatusCode == HttpStatusCode.NotAcceptable;
    }



    public class ApiResult<T> : ApiResult
    {
        public ApiResult()
        {
        }

        public ApiResult(T result)
        {
            Data = result;
            StatusCode = HttpStatusCode.OK;
        }

        /// <summary>
        /// StatusCode is not set here, so it stays 0 and IsOk is false unless it is assigned
        /// afterwards.
        /// </summary>
        public ApiResult(T result, string message)
        {
            Data = result;
            Message = message;
        }

        public ApiResult(HttpStatusCode code, string message)
        {
            StatusCode = code;
            Message = message;
        }

        public ApiResult(HttpStatusCode code, T result)
        {
            StatusCode = code;
            Data = result;
        }

        public T Data { get; set; }
    }
}
