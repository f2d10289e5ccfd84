// Stands in for the bank's servers.
using Microsoft.AspNetCore.Builder;

namespace BankServer
{
    static class AccountOpening
    {
        public static void Map(WebApplication app, BankState state)
        {
        }
    }
}
