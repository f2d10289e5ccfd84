/*
 * Request and reply shapes taking a reference string and a decimal amount in a plain MobileInput
 * envelope, answered by a TransactionOutput with no extra fields.
 */
using meltania.Proxies;

namespace meltania.Proxies.Particular
{
    public class ExecutePreProcessedOperationMobileInput : MobileInput<ExecutePreProcessedOperationInput> { }

    public class ExecutePreProcessedOperationInput
    {
        public string ReferenceNumber { get; set; }
        public decimal Amount { get; set; }
    }

    public class ExecutePreProcessedOperationOutput : TransactionOutput { }
}
