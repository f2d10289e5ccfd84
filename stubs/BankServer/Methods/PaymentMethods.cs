// Stands in for the bank's servers.
namespace BankServer
{
    static class PaymentMethods
    {
        public static void Register()
        {
        }
    }
}
