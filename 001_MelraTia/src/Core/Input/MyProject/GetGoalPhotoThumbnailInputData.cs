using AlriTo.Core.Data;
using meltania.Proxies.MyProject;

namespace MelraTia.Core.Input.MyProject
{
    /// <summary>
    /// GetGoalPhotoThumbnail.
    /// </summary>
    public class GetGoalPhotoThumbnailInputData : InputData
    {
        /// <summary>
        /// Gets or sets goalId.
        /// </summary>
        public string GoalId { get; set; }

        /// <summary>
        /// Gets or sets ThumbnailDTO.
        /// </summary>
        public PhotoThumbnailSize ThumbnailSize { get; set; }
    }
}
