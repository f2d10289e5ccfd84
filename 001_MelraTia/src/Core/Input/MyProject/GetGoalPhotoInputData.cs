using AlriTo.Core.Data;

namespace MelraTia.Core.Input.MyProject
{
    /// <summary>
    /// GetGoalPhoto.
    /// </summary>
    public class GetGoalPhotoInputData : InputData
    {
        /// <summary>
        /// Gets or sets goalId.
        /// </summary>
        public string GoalId { get; set; }
    }
}
