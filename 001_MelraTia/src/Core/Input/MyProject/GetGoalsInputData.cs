using AlriTo.Core.Data;

namespace MelraTia.Core.Input.MyProject
{
    /// <summary>
    /// GetGoals.
    /// </summary>
    public class GetGoalsInputData : InputData
    {
    }
}
