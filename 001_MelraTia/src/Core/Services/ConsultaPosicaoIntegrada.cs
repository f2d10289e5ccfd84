/*
 * Builds the integrated position from three remote calls: the position itself, the securities
 * accounts and the product list. The calls are started together and awaited as a group, after
 * which ProcessData merges them into one PosicaoIntegradaData. The securities total and the fund
 * total are added to the position's deposit total, each gets a class "D" summary row in front of
 * the list, and every class "D" percentage is recomputed against the enlarged total. Group
 * descriptions are then looked up in language resources. ProcessData edits the position output
 * object in place before copying it into the result.
 */
using AlriTo.Core.Data;
using meltania.Methods;
using meltania.Proxies;
using meltania.Security;
using AlriTo.Core.Services;
using MelraTia.App;
using MelraTia.Core.Language;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DorroVan;

namespace MelraTia.Core.Services
{
    public class ConsultaPosicaoIntegrada : BaseService
    {
        public override async Task<OutputData> _Invoke()
        {            
            CAConsultarPosicaoIntegradaMethod methodConsultarPosicaoIntegrada = new CAConsultarPosicaoIntegradaMethod();
            ConsultarPosicaoIntegradaMobileInput input = methodConsultarPosicaoIntegrada.Input as ConsultarPosicaoIntegradaMobileInput;
            input.Input.SubscriptionId = CAOnlineSession.Current.SubscriptionId;
            // The task is kept and awaited further down, so the three requests overlap instead of
            // running one after another.
            var callConsultarPosiçãoIntegradaTask = CallMethod(methodConsultarPosicaoIntegrada);
            
            CAContasTitulosNrAdesaoMethod methodContasTitulos = new CAContasTitulosNrAdesaoMethod();
            ContasTitulosNrAdesaoMobileInput inputContasTitulos = methodContasTitulos.Input as ContasTitulosNrAdesaoMobileInput;
            inputContasTitulos.Input.SubscriptionId = CAOnlineSession.Current.SubscriptionId;
            var callContasTitulosTask = CallMethod(methodContasTitulos);

            CAListaProdutosMethod methodListaProdutos = new CAListaProdutosMethod();
            ListaProdutosMobileInput inputListaProdutos = methodListaProdutos.Input as ListaProdutosMobileInput;
            // The product list is keyed by the NIF stored in
            // AccountsManager.AccountAssociatedData, so that data must be loaded before this
            // service runs.
            inputListaProdutos.Input.NIF = AccountsManager.AccountAssociatedData.Nif;
            var callListaProdutosTask = CallMethod(methodListaProdutos);

            // If any of the three calls faults, awaiting WhenAll rethrows and ProcessData is never
            // reached.
            await Task.WhenAll(callContasTitulosTask, callConsultarPosiçãoIntegradaTask, callListaProdutosTask);
            
            PosicaoIntegradaData data = new PosicaoIntegradaData();
            ProcessData(methodContasTitulos, methodConsultarPosicaoIntegrada, methodListaProdutos, data); 
            return data;
        }

        /// <summary>
        /// Reads the three outputs once all have completed. A null position output leaves data
        /// empty, and data is filled only when the product list output is present as well.
        /// </summary>
        private static void ProcessData(CAContasTitulosNrAdesaoMethod methodContasTitulos, CAConsultarPosicaoIntegradaMethod methodConsultarPosicaoIntegrada, CAListaProdutosMethod methodListaProdutos, PosicaoIntegradaData data)
        {
            LanguageService portugese = EvreTor.Instance.LanguageService;

            if (methodConsultarPosicaoIntegrada.Output != null)
            {
                ConsultarPosicaoIntegradaOutput output = methodConsultarPosicaoIntegrada.Output as ConsultarPosicaoIntegradaOutput;
                if (methodContasTitulos.Output != null)
                {
                    var contasTitulosOutput = methodContasTitulos.Output as ContasTitulosNrAdesaoOutput;
                    // The securities total is added to TotalDepositos first, so the new row's
                    // percentage uses the enlarged total. With deposits of 900 and securities of
                    // 100, the total becomes 1000, the BLT row gets 10%, and a class D account of
                    // 900 drops from 100% to 90%.
                    if (contasTitulosOutput.HasBolsa)
                    {
                        output.TotalDepositos += contasTitulosOutput.TotalBolsa;
                        var resumoBolsa = new ConsultarPosicaoIntegradaContasDetalhe()
                        {
                            CodigoClasse = "D",
                            CodigoGrupo = "BLT",
                            SaldoTotal = contasTitulosOutput.TotalBolsa,
                            Percentagem = (contasTitulosOutput.TotalBolsa / output.TotalDepositos) * 100
                        };

                        // The BLT row goes first, followed by the existing rows in service order.
                        // Only class D percentages change, so liability rows keep theirs.
                        List<ConsultarPosicaoIntegradaContasDetalhe> newContas = new List<ConsultarPosicaoIntegradaContasDetalhe>() { resumoBolsa };
                        
                        if (output.Contas != null)
                        {
                            foreach (ConsultarPosicaoIntegradaContasDetalhe contas in output.Contas)
                            {
                                if (contas.CodigoClasse == "D")
                                {
                                    contas.Percentagem = (contas.SaldoTotal / output.TotalDepositos) * 100;
                                }
                                newContas.Add(contas);
                            }
                        }

                        output.Contas = new ConsultarPosicaoIntegradaContasDetalhe[newContas.Count];
                        output.Contas = newContas.ToArray();
                    }
                }


                if (methodListaProdutos.Output != null)
                {
                    // Policy type "1" balances go to totalSeguros and type "0" balances to
                    // totalFundos. Rows with any other type are skipped.
                    decimal totalSeguros = 0;
                    decimal totalFundos = 0;
                    var listaProdutosOutput = methodListaProdutos.Output as ListaProdutosOutput;
                    if (listaProdutosOutput.Produtos != null)
                    {
                        foreach (Produto item in listaProdutosOutput.Produtos)
                        {
                            if (item.CodigoTipoApolice == "1")
                            {
                                //Soma os Seguros e Poupsnça Reforma
                                totalSeguros += item.Saldo;
                            }
                            else if (item.CodigoTipoApolice == "0")
                            {
                                //Soma os Fundos
                                totalFundos += item.Saldo;
                            }
                        }
                    }

                    // Only the fund total enlarges the deposit total. It is added even when zero,
                    // which leaves the total unchanged.
                    output.TotalDepositos += totalFundos;

                    var newContas = new List<ConsultarPosicaoIntegradaContasDetalhe>();

                    // Continuing the example, funds of 250 raise the total to 1250: the SEGC row
                    // gets 20%, the BLT row 8%, and the account 72%.
                    if (totalFundos > 0)
                    {
                        var posGlobalFundos = new ConsultarPosicaoIntegradaContasDetalhe()
                        {
                            CodigoClasse = "D",
                            CodigoGrupo = "SEGC",
                            SaldoTotal = totalFundos,
                            Percentagem = (totalFundos / output.TotalDepositos) * 100
                        };
                        newContas.Add(posGlobalFundos);
                    }

                    // The list is rebuilt only when funds exist: the SEGC row first, then the
                    // existing rows, including any BLT row added above, with class D percentages
                    // recomputed. Without funds, the list and percentages stay as the securities
                    // step left them.
                    if (totalFundos > 0)
                    {
                        foreach (ConsultarPosicaoIntegradaContasDetalhe contasOrdered in output.Contas ?? new ConsultarPosicaoIntegradaContasDetalhe[0])
                        {
                            if (contasOrdered.CodigoClasse == "D")
                            {
                                contasOrdered.Percentagem = (contasOrdered.SaldoTotal / output.TotalDepositos) * 100;
                            }
                            newContas.Add(contasOrdered);
                        }

                        output.Contas = new ConsultarPosicaoIntegradaContasDetalhe[newContas.Count];
                        output.Contas = newContas.ToArray();
                    }

                    // Totals and headings are set only inside this product-list branch.
                    // TotalResponsabilidades passes through unchanged, since neither merge touches
                    // liabilities.
                    data.TotalDepositos = output.TotalDepositos;
                    data.TotalResponsabilidades = output.TotalResponsabilidades;
                    // Both headings come from the CONTROLS resource table and are upper-cased for
                    // display.
                    data.Depositos = portugese["Controls_Label_lblPatrimonio", string.Empty, TextResource.CONTROLS].ToUpper();
                    data.Responsabilidades = portugese["Controls_Label_lblResponsabilidades", string.Empty, TextResource.CONTROLS].ToUpper();
                    
                    data.Contas = new List<PosicaoIntegradaContasData>();
                    foreach (ConsultarPosicaoIntegradaContasDetalhe posicao in output.Contas ?? new ConsultarPosicaoIntegradaContasDetalhe[0])
                    {
                        // Rows in group GAR are left out of the result, matched case-insensitively
                        // through ToUpper.
                        if (posicao.CodigoGrupo.ToUpper().Equals("GAR")) { continue; }
                        
                        // Class "D" reads from the patrimony resource tables; every other class
                        // reads from the liabilities table.
                        TextResource resource = posicao.CodigoClasse == "D" ? TextResource.VALORES_GRUPOS_POSICAO_INTEGRADA_PATRIMONIO : TextResource.VALORES_GRUPOS_POSICAO_INTEGRADA_RESPONSABILIDADES;
                        var description = string.Empty;
                        // Patrimony groups are first looked up in
                        // VALORES_GRUPOS_POSICAO_INTEGRADA_PATRIMONIO with an empty second
                        // argument. When that gives a blank result,
                        // VALORES_GRUPOS_POSICAO_INTEGR_PATRIMONIO is asked with "!" + code + "!"
                        // as the second argument, for example "!BLT!" for the securities row.
                        if (resource.Equals(TextResource.VALORES_GRUPOS_POSICAO_INTEGRADA_PATRIMONIO))
                        {
                            var localDescription = portugese[posicao.CodigoGrupo, string.Empty, TextResource.VALORES_GRUPOS_POSICAO_INTEGRADA_PATRIMONIO];
                            description = !string.IsNullOrWhiteSpace(localDescription) ? localDescription : portugese[posicao.CodigoGrupo, "!" + posicao.CodigoGrupo + "!", TextResource.VALORES_GRUPOS_POSICAO_INTEGR_PATRIMONIO];
                        }
                        else
                        {
                            description = portugese[posicao.CodigoGrupo, "!" + posicao.CodigoGrupo + "!", TextResource.VALORES_GRUPOS_POSICAO_INTEGRADA_RESPONSABILIDADES];
                        }

                        // Each result row keeps the recomputed percentage and the upper-cased
                        // description.
                        data.Contas.Add(new PosicaoIntegradaContasData()
                        {
                            CodigoClasse = posicao.CodigoClasse,
                            CodigoGrupo = posicao.CodigoGrupo,
                            DescricaoGrupo = description.ToUpper(),
                            Percentagem = posicao.Percentagem,
                            SaldoTotal = posicao.SaldoTotal
                        });
                    }
                }
            }
        }
    }
}
