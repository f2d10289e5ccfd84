// Stands in for the bank's servers.
namespace BankServer
{
    static class AccountMethods
    {
        public static void Register()
        {
        }
    }
}
