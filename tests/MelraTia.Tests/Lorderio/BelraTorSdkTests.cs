using System.Collections.Generic;
using Lorderio.Elvetix.SW.Belrator;
using Lorderio.Elvetix.SW.Belrator.Api;
using Lorderio.Elvetix.SW.Belrator.Implementation.Utils.CONST;
using Lorderio.Elvetix.SW.Belrator.Model;
using Xunit;

namespace MelraTia.Tests.Lorderio
{
    // 003's BelraTor calls reach the SDK stand-in through the JNI routing, and its answers come back to the listener.
    public class BelraTorSdkTests
    {
        class Listener : Java.Lang.Object, IBELRATORInitListener, IBELRATORRegisterListener, IBELRATORPendingOperationsListener
        {
            public string Status;
            public IList<PendingOperation> Operations;

            public void OnInitResult(string status, string description) => Status = status;

            public void OnRegisterResult(string status, string description) => Status = status;

            public void OnPendingOperationResult(IList<PendingOperation> operations, string status, string description)
            {
                Operations = operations;
                Status = status;
            }
        }

        [Fact]
        public void InitOpensTheRegisteredWalletWithItsPinThenListsThePendingOperations()
        {
            var listener = new Listener();
            Sdk.Belrator.BelraTor.AddPendingOperation("0123456789ABCDEF", 1250, 9782, "Loja Azul", "Encomenda 7");

            BelraTor.Init(null, "1357", EnumSdkEnv.Qly, listener);
            Assert.Equal(Sdk.Belrator.BelraTor.NotOpen, listener.Status);
            BelraTor.Register("351", "912345678", "1357", "A1B2C3", "7", listener);
            Assert.Equal(Sdk.Belrator.BelraTor.Success, listener.Status);
            BelraTor.Init(null, "9999", EnumSdkEnv.Qly, listener);
            Assert.Equal(Sdk.Belrator.BelraTor.WrongPin, listener.Status);
            BelraTor.Init(null, "1357", EnumSdkEnv.Qly, listener);
            Assert.Equal(Sdk.Belrator.BelraTor.Success, listener.Status);

            BelraTor.SearchPendingOperations("1357", "", listener);

            Assert.Equal(Sdk.Belrator.BelraTor.Success, listener.Status);
            PendingOperation operation = Assert.Single(listener.Operations);
            Assert.Equal(1250, operation.Amount);
            Assert.Equal("Loja Azul", operation.MerchantName);
            Assert.Equal("0123456789ABCDEF", operation.ServiceOperationCode);
        }
    }
}
