/*
 * Calls the CAConsultaContasAssociadas method and turns its output into a
 * ConsultaContasAssociadasV2Data. Customer fields are copied across, text dates are parsed to
 * DateTime, and each alert and each account becomes its own data object. The accounts are then
 * sorted by account number. The output is cast only after CallMethod has been awaited.
 */
using AlriTo.Core.Data;
using AlriTo.Core.Framework.Methods.Particulares;
using AlriTo.Core.Framework.Proxies.Particulares;
using AlriTo.Core.Services;
using meltania.Proxies;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using DorroVan;

namespace MelraTia.Core.Services
{
    public class ConsultaContasAssociadas : BaseService
    {
        public override async Task<OutputData> _Invoke()
        {
            meltania.Methods.CAConsultaContasAssociadasMethod _method = new meltania.Methods.CAConsultaContasAssociadasMethod();
            ConsultaContasAssociadasV2MobileInput input = _method.Input as ConsultaContasAssociadasV2MobileInput;

            await CallMethod(_method);

            // The `as` cast gives null when Output is missing or of another type, and the field
            // reads below would then throw a NullReferenceException, so the call must leave a
            // ConsultaContasAssociadasV2Output.
            ConsultaContasAssociadasV2Output output = _method.Output as ConsultaContasAssociadasV2Output;

            // DateTime.Parse throws on a null or unparseable value and uses the invariant culture,
            // so both dates must come back in a format the invariant culture accepts.
            ConsultaContasAssociadasV2Data contasAssociadas = new ConsultaContasAssociadasV2Data()
            {
                CustomerBranchOffice = output.CustomerBranchOffice,
                CustomerName = output.CustomerName,
                CustomerNumber = output.CustomerNumber,
                CustomerTitle = output.CustomerTitle,
                Nif = output.Nif,
                Alerts = new List<ConsultaContasAssociadasV2AlertaData>(),
                AccountNumbers = new List<ConsultaContasAssociadasV2ContaData>(),
                ClienteAbertoAlriTo = output.ClienteAbertoAlriTo,
                DataAberturaCliente = DateTime.Parse(output.DataAberturaCliente, CultureInfo.InvariantCulture),
                ClienteComCartoes = output.ClienteComCartoes,
                DataNascimento = DateTime.Parse(output.dataNascimento, CultureInfo.InvariantCulture)
            };

            // Alerts may be absent. A null list leaves the empty Alerts list created above, so
            // callers always get a list, never null.
            if (output.Alerts != null)
            {
                foreach (meltania.Proxies.ConsultaContasAssociadasV2OutputAlert alerta in output.Alerts)
                {
                    contasAssociadas.Alerts.Add(new ConsultaContasAssociadasV2AlertaData()
                    {
                        Label = alerta.Label,
                        NrAlerta = alerta.AlertNumber,
                        Variavel = alerta.Variable
                    });
                }
            }

            // ContasList is iterated without a null check, so the output must carry a list. An
            // empty list gives an empty AccountNumbers. Each account's opening date is parsed the
            // same way as the customer dates.
            foreach (meltania.Proxies.ConsultaContasAssociadasV2OutputAccountNumbers conta in output.ContasList)
            {
                contasAssociadas.AccountNumbers.Add(new ConsultaContasAssociadasV2ContaData()
                {
                    AccountNumber = conta.AccountNumber,
                    NickName = conta.NickName,
                    DescProduto = conta.DescProduto,
                    DescBalcao = conta.DescBalcao,
                    PrimeiroTitular = conta.PrimeiroTitular,
                    DigiSit = conta.DigiSit,
                    CondicaoActivacao = conta.CondicaoActivacao,
                    ContaProdutoSMB = conta.ContaProdutoSMB,
                    ContaPreferencial = conta.ContaPreferencial,
                    ContaAbertaAlriTo = conta.ContaAbertaAlriTo,
                    DataAberturaConta = DateTime.Parse(conta.DataAberturaConta, CultureInfo.InvariantCulture),
                    DepositoEfectuado = conta.DepositoEfectuado,
                    ContaBloqueada = conta.ContaBloqueada,
                    CodigoCaixa = conta.CodigoCaixa,
                    CodigoBalcao = conta.CodigoBalcao
                });
            }
            // Each account number is parsed as a double, so the order is numeric: "900" comes
            // before "1000", which string ordering would reverse, and "0012" sorts as 12.
            // double.Parse uses the current culture here and throws on a value that isn't numeric.
            // OrderBy is stable, so equal numbers keep the service's order.
            contasAssociadas.AccountNumbers = contasAssociadas.AccountNumbers.OrderBy(item => double.Parse(item.AccountNumber)).ToList();
            return contasAssociadas;
        }
    }
}
