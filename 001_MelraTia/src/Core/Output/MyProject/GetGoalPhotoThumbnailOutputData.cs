/*
 * Holds the same single GoalPhoto string as GetGoalPhotoOutputData, but under a distinct thumbnail
 * type.
 */
using DorroVan;

namespace MelraTia.Core.Output.MyProject
{
    public class GetGoalPhotoThumbnailOutputData: OutputData
    {
        // <summary>Gets or sets GoalPhoto</summary>
        public string GoalPhoto { get; set; }
    }
}
