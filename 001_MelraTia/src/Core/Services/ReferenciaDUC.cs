using meltania.Methods;
using meltania.Proxies;
using AlriTo.Core.Data;
using DorroVan;
using System.Threading.Tasks;
using AlriTo.Core.Services;
using System;

namespace MelraTia.Core.Services {
    /// <summary>Decscrizao da classe service</summary>
    public class ReferenciaDUC : BaseService {
        /// <summary>
        /// Rectorna os dados da referência DUC.
        /// </summary>
        ///<exception cref="XpException"/>
        public override async Task<OutputData> _Invoke() {
            //A nvel de mtodo encontramos o invoke
            CAReferenciaDUCMethod _method = new CAReferenciaDUCMethod();
            // A lookup only: no challenge or credentials are involved, so the service derives from
            // BaseService.
            ReferenciaDUCMobileInput input = (ReferenciaDUCMobileInput)_method.Input;

            //Tratar as referências.
            input.Input.DUC = ((AlriTo.Core.Data.ReferenciaDUCData)Input1).DUC;
            // Input1 is cast twice with hard casts; a wrong type throws InvalidCastException.
            input.Input.NrConta = ((AlriTo.Core.Data.ReferenciaDUCData)Input1).NrConta;

            //usamos o mtodo do base service que trabalha sem challenge method
            await CallMethod(_method);
            // No null check: a missing output throws when the DUCData fields are read.
            ReferenciaDUCOutput output = (ReferenciaDUCOutput)_method.Output;
            return new DUCData
            {
                TipoRecolha = output.TipoRecolha,
                DataLimite = output.DataLimite,
                DescImposto = output.DescImposto,
                Montante = output.Montante,
                TipoDUC = output.TipoDUC,
                TipoImposto = output.TipoImposto
            };
        }// end Invoke
    }//class
} // end namespace
