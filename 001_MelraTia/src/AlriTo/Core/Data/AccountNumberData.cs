/*
 * Carries one account number as input data. It can be filled through the one-argument constructor
 * or left empty by the parameterless one and assigned later.
 */
namespace AlriTo.Core.Data
{
    public class AccountNumberData : InputData
    {
        public string AccountNumber;

        public AccountNumberData(string accountNumber)
        {
            AccountNumber = accountNumber;
        }

        public AccountNumberData()
        {
        }
    }
}
