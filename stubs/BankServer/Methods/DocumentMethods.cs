// Stands in for the bank's servers.
namespace BankServer
{
    static class DocumentMethods
    {
        public static void Register()
        {
        }
    }
}
