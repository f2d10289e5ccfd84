using AlriTo.Core.Data;

namespace MelraTia.Core.Input.ObsaBex
{
    /// <summary>
    /// Input data that adds no fields to InputData.
    /// </summary>
    public class GetAuthorizationCRCInputData : InputData
    {
    }
}
