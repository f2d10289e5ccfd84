/*
 * Calls DummyV2Method with no input. It throws NoValidSessionException when the output is not a
 * DummyV2Output, null included, and otherwise returns a plain SucessData that carries none of the
 * output.
 */
using AlriTo.Core.Framework.Methods.CardWallets;
using AlriTo.Core.Framework.Proxies.CardWallets;
using AlriTo.Core.Services;
using System;
using System.Threading.Tasks;
using meltania.Methods;
using meltania.Proxies;

namespace MelraTia.Core.Services.CardWallets
{
    public class DummyV2 : BaseService
    {
        public override async Task<DorroVan.OutputData> _Invoke()
        {
            DummyV2Method method = new DummyV2Method();
            await base.CallMethod(method);
            
            if (!(method.Output is DummyV2Output))
            {
                throw new NoValidSessionException();
            }

            return new AlriTo.Core.Data.SucessData();
        }
    }
    /// <summary>
    /// Thrown by DummyV2 after a failed output check; it carries no message.
    /// </summary>
    public class NoValidSessionException : Exception
    {
        public NoValidSessionException() : base() { }
    }
}
