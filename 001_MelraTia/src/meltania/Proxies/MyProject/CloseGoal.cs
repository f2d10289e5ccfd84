namespace meltania.Proxies.MyProject
{
    public class CloseGoalMobileInput
    {
        public CloseGoalMobileInput()
        {
            Input = new CloseGoalInput();
        }

        public CloseGoalInput Input { get; set; }
    }

    public class CloseGoalInput
    {
        public string Id { get; set; }
    }

    public class CloseGoalOutput : MethodOutput
    {
    }
}
