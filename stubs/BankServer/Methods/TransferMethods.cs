// Stands in for the bank's servers.
namespace BankServer
{
    static class TransferMethods
    {
        public static void Register()
        {
        }
    }
}
