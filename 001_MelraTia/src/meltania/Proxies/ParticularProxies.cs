using System;
using System.Collections.Generic;
using meltania.Proxies;

namespace meltania.Proxies.Particular
{
    public class ExecutePreProcessedOperationMobileInput
    {
        public ExecutePreProcessedOperationInput Input { get; set; } = new ExecutePreProcessedOperationInput();
    }

    public class ExecutePreProcessedOperationInput
    {
        public string ReferenceNumber { get; set; }
        public decimal Amount { get; set; }
    }

    public class ExecutePreProcessedOperationOutput : TransactionOutput
    {
    }
}
