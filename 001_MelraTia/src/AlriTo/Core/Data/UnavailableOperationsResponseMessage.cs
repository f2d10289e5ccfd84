/*
 * Response listing the operations that are unavailable, with a message and status; the list is
 * null until assigned.
 */
using System.Collections.Generic;

using MelraTia.Core.Enum;

namespace AlriTo.Core.Data
{
    public class UnavailableOperationsResponseMessage
    {
        public string Message { get; set; }

        public ResponseStatusEnum ResponseStatus { get; set; }

        public List<AppOperationId> UnavaialableOperations { get; set; }
    }
}
