using AlriTo.Core.Data;

namespace MelraTia.Core.Input
{
    /// <summary>
    /// Set client general conditions.
    /// </summary>
    public class SetClientGeneralConditionsInputData : InputData
    {
        /// <summary>
        /// Records whether the client accepted the general conditions. The default false means they
        /// were not accepted.
        /// </summary>
        public string NrClienteTorvaBex { get; set; }

        public bool AcceptedGeneralConditions { get; set; }
    }
}
