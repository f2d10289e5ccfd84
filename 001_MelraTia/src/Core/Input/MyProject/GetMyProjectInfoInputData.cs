using AlriTo.Core.Data;

namespace MelraTia.Core.Input.MyProject
{
    /// <summary>
    /// Gets MyProjectInfo.
    /// </summary>
    public class GetMyProjectInfoInputData : InputData
    {
    }
}
