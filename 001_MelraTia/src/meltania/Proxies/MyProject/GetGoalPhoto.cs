/*
 * Posts a GoalId and receives the photo as a single string, GoalPhoto.
 */
namespace meltania.Proxies.MyProject
{
    public class GetGoalPhotoMobileInput : MobileInput<GetGoalPhotoInput> { }

    public class GetGoalPhotoInput
    {
        public string GoalId { get; set; }
    }

    public class GetGoalPhotoOutput : MethodOutput
    {
        public string GoalPhoto { get; set; }
    }
}
