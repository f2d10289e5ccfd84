using AlriTo.Core.Data;

namespace MelraTia.Core.Input.MyProject
{
    /// <summary>
    /// Gets GoalsVision.
    /// </summary>
    public class GetGoalsVisionInputData : InputData
    {
    }
}
