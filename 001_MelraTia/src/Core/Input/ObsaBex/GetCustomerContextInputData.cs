using AlriTo.Core.Data;

namespace MelraTia.Core.Input.ObsaBex
{
    /// <summary>
    /// Input data carrying a single SubscriptionId string.
    /// </summary>
    public class GetCustomerContextInputData : InputData
    {
        public string SubscriptionId { get; set; }
    }
}
