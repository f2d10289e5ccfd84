using System.Threading.Tasks;
using MelraTia.Core.Application;
using MelraTia.Core.Models;
using MelraTia.Droid.Activities.ValmeLix;
using Xunit;

namespace MelraTia.Tests.Lorderio
{
    // BelraTorService's calls go through 003's BelraTor bindings and the JNI routing to the SDK stand-in, whose
    // answers come back to its listeners.
    public class BelraTorSdkTests
    {
        [Fact]
        public async Task InitOpensTheRegisteredWalletWithItsPinThenListsThePendingOperations()
        {
            Sdk.Belrator.BelraTor.AddPendingOperation("ABCDEF", 1250, 9782, "Loja Azul", "Encomenda 7");
            var service = new BelraTorService(null);

            Assert.Equal(BelraTorStatus.SUCCESS, await service.RegisterBelraTor("351", "912345678", "1357", "A1B2C3", "7"));
            Assert.Equal(int.Parse(Sdk.Belrator.BelraTor.WrongPin), (int) await service.InitBelraTor("9999"));
            Assert.Equal(BelraTorStatus.SUCCESS, await service.InitBelraTor("1357"));

            ValmeLixPendingOperationsData result = await service.GetPendingOperations("", "1357");

            Assert.Equal(BelraTorStatus.SUCCESS, result.Status);
            ValmeLixPendingOperationData operation = Assert.Single(result.PendingOperations);
            Assert.Equal(1250, operation.Amount);
            Assert.Equal("Loja Azul", operation.MerchantName);
            Assert.Equal("ABCDEF", operation.ServiceOperationCode);
        }
    }
}
