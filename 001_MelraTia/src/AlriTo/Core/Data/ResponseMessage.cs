/*
 * Top-level response with message, status, the Resources payload and its Links. Resources carries
 * its own message and status.
 */
namespace AlriTo.Core.Data
{
    public class ResponseMessage
    {
        public string Message { get; set; }

        public ResponseStatusEnum ResponseStatus { get; set; }

        public Resources Resources { get; set; }

        public Links _Links { get; set; }
    }
}
