namespace meltania.Proxies.MyProject
{
    public class GetGoalPhotoMobileInput
    {
        public GetGoalPhotoMobileInput()
        {
            Input = new GetGoalPhotoInput();
        }

        public GetGoalPhotoInput Input { get; set; }
    }

    public class GetGoalPhotoInput
    {
        public string GoalId { get; set; }
    }

    public class GetGoalPhotoOutput : MethodOutput
    {
        public string GoalPhoto { get; set; }
    }
}
