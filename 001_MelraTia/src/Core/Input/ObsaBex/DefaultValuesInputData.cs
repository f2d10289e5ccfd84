using AlriTo.Core.Data;

namespace MelraTia.Core.Input.ObsaBex
{
    /// <summary>
    /// Input data with the goal and rate ids and the credit family.
    /// </summary>
    public class DefaultValuesInputData : InputData
    {
        public string IdGoal { get; set; }
        public string IdRate { get; set; }
        public string CreditFamily { get; set; }
    }
}
