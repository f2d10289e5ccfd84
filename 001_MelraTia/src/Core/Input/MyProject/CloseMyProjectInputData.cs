using AlriTo.Core.Data;

namespace MelraTia.Core.Input.MyProject
{
    /// <summary>
    /// CloseMyProject.
    /// </summary>
    public class CloseMyProjectInputData : InputData
    {
    }
}
