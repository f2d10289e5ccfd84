/*
 * Posts two account numbers and a GoalCreateDto through MobileInput; the reply returns a
 * SavingAccountId and a List of DocumentDto.
 */
using System.Collections.Generic;

namespace meltania.Proxies.MyProject
{
    public class CreateMyProjectMobileInput : MobileInput<CreateMyProjectInput> { }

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
