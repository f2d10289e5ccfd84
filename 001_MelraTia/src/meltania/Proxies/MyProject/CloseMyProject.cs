namespace meltania.Proxies.MyProject
{
    public class CloseMyProjectMobileInput
    {
        public CloseMyProjectMobileInput()
        {
            Input = new CloseMyProjectInput();
        }

        public CloseMyProjectInput Input { get; set; }
    }

    public class CloseMyProjectInput
    {
    }

    public class CloseMyProjectOutput : MethodOutput
    {
    }
}
