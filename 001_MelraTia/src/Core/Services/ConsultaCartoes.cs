/*
 * Lists the client's cards of the type requested in CartaoData. The cards from the reply go into a
 * CartaoRequestData together with the client number. Each card is marked virtual when the
 * requested type was the virtual card type.
 */
using AlriTo.Core.Data;
using AlriTo.Core.Services;
using meltania.Methods;
using meltania.Proxies;
using System.Threading.Tasks;
using DorroVan;

namespace MelraTia.Core.Services
{
    public class ConsultaCartoes : BaseService
    {
        public override async Task<OutputData> _Invoke()
        {
            var method = new CAConsultaCartoesMethod();
            var input = method.Input as ConsultaCartoesMobileInput;

            input.Input.TipoCartao = (Input1 as CartaoData).Type;

            await CallMethod(method);

            var cards = new CartaoRequestData();
            var output = method.Output as ConsultaCartoesOutput;
            // A null output, null Cartoes or an empty array leave NrCliente and Cartoes unset, so
            // the caller gets an object whose Cartoes is null.
            if (output?.Cartoes?.Length > 0)
            {
                cards.NrCliente = output.NrCliente;
                cards.Cartoes = new System.Collections.Generic.List<ConsultaCartoesOutputCartao>();
                foreach (var item in output.Cartoes)
                {
                    // The flag follows the requested type, not per-card data. The same item
                    // objects are added, so the flag is also set on the output's items.
                    if (input.Input.TipoCartao == (int)CmdCardTypes.Virtual)
                        item.IsVirtualCard = true;

                    cards.Cartoes.Add(item);
                }
            }

            return cards;
        }
    }
}
