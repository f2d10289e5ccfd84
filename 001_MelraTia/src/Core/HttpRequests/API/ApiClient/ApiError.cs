/*
 * Shape of the error body that the ApiClient extensions parse from failed responses, including
 * optional message lists and ids.
 */
using System;

namespace MelraTia.Core.HttpRequests.API.ApiClient
{
    public class ApiError
    {
        public string ErrorCode { get; set; }

        public enum ErrorType
        {
            Validation,
            Authentication,
            Authorization,
            Unknown,
            Connection,
            Business,
            Technical
        }

        public string Type { get; set; }

        public string CorrelationId { get; set; }

        public string TechnicalErrorMessage { get; set; }

        public string FriendlyErrorMessage { get; set; }

        public string[] ErrorMessages { get; set; }

        public string LogEntryId { get; set; }

        public string ClientMessageId { get; set; }

        /// <summary>
        /// Returns true when all four fields are null, as for "{}" or a body with other field
        /// names. PostAsync and PutAsync then substitute the raw response text.
        /// </summary>
        public bool IsApiErrorNull()
            => ErrorCode is null && FriendlyErrorMessage is null && CorrelationId is null && LogEntryId is null;

    }
}
