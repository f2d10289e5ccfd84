/*
 * Queries the fee for a SEPA transfer from a source account to a destination IBAN, using the given
 * pricing channel and commission code. It returns a ComissoesData holding one ComissaoData, or an
 * empty list when the method gives no output.
 */
using System;
using System.Threading.Tasks;
using meltania.Methods;
using AlriTo.Core.Data;
using AlriTo.Core.Exceptions;

using MelraTia.App;
using MelraTia.Core.Input;
using MelraTia.Core.Language;
using meltania.Utils;
using meltania.Methods;
using AlriTo.Core;
using DorroVan;
using System.Collections.Generic;
using meltania.Proxies;
using AlriTo.Core.Framework.Methods.Particulares;
using AlriTo.Core.Framework.Proxies.Particulares;
using AlriTo.Core.Services;
using AlriTo.Core.Utils;


namespace MelraTia.Core.Services
{
    public class ConsultaPrecarioTransferenciaSepa : BaseService
    {
        public override async Task<OutputData> _Invoke()
        {

            var method = new CAConsultaPrecarioTransferenciaSepaMethod();
            var input = (ConsultaPrecarioTransferenciaSepaMobileInput)method.Input;

            // Input1 is cast directly, so an input other than ComissaoTransferenciaSepaData throws
            // InvalidCastException before any call is made.
            input.Input.ContaOrigem = ((ComissaoTransferenciaSepaData)(Input1)).ContaOrigem;
            input.Input.CanalPrecario = ((ComissaoTransferenciaSepaData)(Input1)).CanalPrecario;
            input.Input.CodigoComissao = ((ComissaoTransferenciaSepaData)(Input1)).CodigoComissao;
            input.Input.IBANDestino = ((ComissaoTransferenciaSepaData)(Input1)).IBANDestino;

            await base.CallMethod(method);

            var output = (ConsultaPrecarioTransferenciaSepaOutput)method.Output;

            ComissoesData retvalue = new ComissoesData();
            retvalue.Comissoes = new List<ComissaoData>();

            if (output != null)
            {
                // The output names differ from ComissaoData's: MontanteComissao becomes
                // ValorComissao, DescricaoExtrato becomes DescritivoComissao, and ImpostoSelo
                // becomes ValorImposto. CodigoComissao keeps its name.
                retvalue.Comissoes.Add(new ComissaoData() 
                { 
					CodigoComissao = output.CodigoComissao,
                    ValorComissao = output.MontanteComissao,
					DescritivoComissao = output.DescricaoExtrato,
                    ValorImposto = output.ImpostoSelo

                });

            }

            return retvalue;
        }
    }
}
