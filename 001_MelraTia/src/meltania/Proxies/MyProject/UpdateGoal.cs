namespace meltania.Proxies.MyProject
{
    public class UpdateGoalMobileInput
    {
        public UpdateGoalMobileInput()
        {
            Input = new UpdateGoalInput();
        }

        public UpdateGoalInput Input { get; set; }
    }

    public class UpdateGoalInput
    {
        public string Id { get; set; }
        public string CategoryId { get; set; }
        public string Name { get; set; }
        public string Base64Photo { get; set; }
        public GoalSettingsUpdateDto GoalSettings { get; set; }
    }

    public class UpdateGoalOutput : MethodOutput
    {
    }
}
