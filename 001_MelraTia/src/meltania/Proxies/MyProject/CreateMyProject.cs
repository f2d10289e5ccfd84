using System.Collections.Generic;

namespace meltania.Proxies.MyProject
{
    public class CreateMyProjectMobileInput
    {
        public CreateMyProjectMobileInput()
        {
            Input = new CreateMyProjectInput();
        }

        public CreateMyProjectInput Input { get; set; }
    }

    public class CreateMyProjectInput
    {
        public string AccountNumber { get; set; }
        public string SavingsAccountNumber { get; set; }
        public GoalCreateDto Goal { get; set; }
    }

    public class CreateMyProjectOutput : MethodOutput
    {
        public string SavingAccountId { get; set; }
        public List<DocumentDto> Documents { get; set; }
    }
}
