/*
 * Signs the client's contract by calling CASignContractV2Method with no input fields set, and
 * returns SucessData once the call completes.
 */
using System.Threading.Tasks;
using AlriTo.Core.Data;
using AlriTo.Core.Services;
using meltania.Methods;
using DorroVan;

namespace MelraTia.Core.Services
{
    public class SignContract : BaseService
    {
        public async override Task<OutputData> _Invoke()
        {
            CASignContractV2Method _method = new CASignContractV2Method();

            await CallMethod(_method);

            return new SucessData();
        }
    }
}
