using AlriTo.Core.Data;

namespace MelraTia.Core.Input.MyProject
{
    /// <summary>
    /// CloseGoal.
    /// </summary>
    public class CloseGoalInputData : InputData
    {
        /// <summary>
        /// Gets or sets Goal ID.
        /// </summary>
        public string Id { get; set; }
    }
}
