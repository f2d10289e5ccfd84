/*
 * Carries GoalPhoto as one string, and no encoding is fixed here.
 */
using DorroVan;

namespace MelraTia.Core.Output.MyProject
{
    public class GetGoalPhotoOutputData: OutputData
    {
        // <summary>Gets or sets GoalPhoto</summary>
        public string GoalPhoto { get; set; }
    }
}
