/*
 * Builds a national transfer request by creating five nested input sections and copying
 * TransferenciaNacionalData into them field by field. It then takes one of three branches. A
 * pre-authenticated operation is executed by reference and returns SucessData with IsPending set.
 * When a challenge answer is present in Input2, the transfer runs with those credentials and a PDF
 * is made. Otherwise the first call is expected to return an AlriToChallengeMethod, whose
 * challenge positions are returned. Every failure on that last branch is reported as the same
 * ErrorData.
 */
using Data = AlriTo.Core.Data;
using System;
using System.Threading.Tasks;
using meltania.Methods;
using meltania.Proxies;
using meltania.Proxies.Particular;
using AlriTo.Core;
using AlriTo.Core.Data;
using AlriTo.Core.Exceptions;
using AlriTo.Core.Services;
using AlriTo.Core.Utils;
using MelraTia.Core.Input;
using MelraTia.Core.Language;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using DorroVan;
using Xamarin.Essentials;

namespace MelraTia.Core.Services
{
	public class TransferenciaNacional : BaseServiceWithChallenge
	{
		public TransferenciaNacional()
		{
		}

		/// <summary>
		/// The sections are always filled before the branch is chosen, so every path sees the same
		/// populated input, even the one that never calls the transfer method.
		/// </summary>
		public override async Task<OutputData> _Invoke()
		{

			var method = new JalriRoenciaNacionalMethod();
			// Both casts use as, and every later line assumes neither result is null.
			var input = method.Input as TransferenciaNacionalMobileInput;
			var inputData = Input1 as TransferenciaNacionalData;

			// Each section is created fresh, so values already on the method's input are replaced,
			// not merged.
			input.Input.dadosBeneficiario = new TransferenciaNacionalInputDadosBeneficiario();
			input.Input.dadosGerais = new TransferenciaNacionalInputDadosGerais();
			input.Input.dadosOperacao = new TransferenciaNacionalInputDadosOperacao();
			input.Input.dadosOrdenante = new TransferenciaNacionalInputDadosOrdenante();
			input.Input.dadosBancoBeneficiario = new TransferenciaNacionalInputDadosBancoBeneficiario();

			// The copy dereferences each inputData section, so all five sections of
			// TransferenciaNacionalData must be non-null or a NullReferenceException is thrown.
			input.Input.dadosBeneficiario.IBANContaBeneficiario = inputData.dadosBeneficiario.IBANContaBeneficiario;
			input.Input.dadosBeneficiario.TipoContaBeneficiario = inputData.dadosBeneficiario.TipoContaBeneficiario;
			input.Input.dadosBeneficiario.NomeBenificiario = inputData.dadosBeneficiario.NomeBenificiario;
			input.Input.dadosBeneficiario.MoradaBeneficiario = inputData.dadosBeneficiario.MoradaBeneficiario;
			input.Input.dadosBeneficiario.LocalidadeBeneficiario = inputData.dadosBeneficiario.LocalidadeBeneficiario;
			input.Input.dadosBeneficiario.PaisBeneficiario = inputData.dadosBeneficiario.PaisBeneficiario;

			input.Input.dadosGerais.CodigoOrigem = inputData.dadosGerais.CodigoOrigem;

			input.Input.dadosOperacao.CodigoDespesas = inputData.dadosOperacao.CodigoDespesas;
			input.Input.dadosOperacao.CodigoMoedaOperacao = inputData.dadosOperacao.CodigoMoedaOperacao;
			input.Input.dadosOperacao.CodigoOperacao = inputData.dadosOperacao.CodigoOperacao;
			input.Input.dadosOperacao.InformacaoComplementar = inputData.dadosOperacao.InformacaoComplementar;
			input.Input.dadosOperacao.Montante = inputData.dadosOperacao.Montante;
			input.Input.dadosOperacao.DataDispinibilizacaoBeneficiario = inputData.dadosOperacao.DataDispinibilizacaoBeneficiario;
			input.Input.dadosOperacao.Urgente = inputData.dadosOperacao.Urgente;

			input.Input.dadosOrdenante.CodigoMoedaContaOrdenante = inputData.dadosOrdenante.CodigoMoedaContaOrdenante;
			input.Input.dadosOrdenante.CodigoTransaccao = inputData.dadosOrdenante.CodigoTransaccao;
			input.Input.dadosOrdenante.TipoNotificacao = inputData.dadosOrdenante.TipoNotificacao;
			input.Input.dadosOrdenante.ContactoNotificacao = inputData.dadosOrdenante.ContactoNotificacao;
			input.Input.dadosOrdenante.ContaOrdenante = inputData.dadosOrdenante.ContaOrdenante;
			input.Input.dadosOrdenante.NomeOrdenante = inputData.dadosOrdenante.NomeOrdenante;
			input.Input.dadosOrdenante.SubscriptionId = inputData.dadosOrdenante.SubscriptionId;
			input.Input.dadosOrdenante.TipoOrdenante = inputData.dadosOrdenante.TipoOrdenante;

			input.Input.dadosBancoBeneficiario.BICBancoBeneficiario = inputData.dadosBancoBeneficiario.BICBancoBeneficiario;
			input.Input.dadosBancoBeneficiario.NomeBancoBeneficiario = inputData.dadosBancoBeneficiario.NomeBancoBeneficiario;
			input.Input.dadosBancoBeneficiario.BalcaoBancoBeneficiario = inputData.dadosBancoBeneficiario.BalcaoBancoBeneficiario;
			input.Input.dadosBancoBeneficiario.EnderecoBancoBeneficiario = inputData.dadosBancoBeneficiario.EnderecoBancoBeneficiario;
			input.Input.dadosBancoBeneficiario.CodigoPaisBancoBeneficiario = inputData.dadosBancoBeneficiario.CodigoPaisBancoBeneficiario;

			// The top-level SubscriptionId repeats the ordering-party section's value, so both
			// levels carry the same id.
			input.Input.SubscriptionId = inputData.dadosOrdenante.SubscriptionId;

			// Pre-authenticated branch: the operation is executed by reference through a separate
			// method, and the transfer method built above is not called.
			if (inputData.IsPreAuthenticated)
			{
				var methodPreA = new CAExecutePreAuthenticatedOperationMethod();
                var inputPreA = methodPreA.Input as ExecutePreProcessedOperationMobileInput;

                // Only the reference number and the amount from the operation section go to the
                // execution call.
                inputPreA.Input.ReferenceNumber = inputData.PreAuthenticatedReferenceNumber;
                inputPreA.Input.Amount = inputData.dadosOperacao.Montante;

                await CallMethod(methodPreA);
                var transactionOutput = methodPreA.Output;

                // If this cast gives null, the PDF is skipped but success is still returned, with
                // IsPending false.
                var transactionOutputCasted = transactionOutput as ExecutePreProcessedOperationOutput;

                if(transactionOutputCasted != null)
                {
                    // Charge and tax figures come from the consulta output held in
                    // App.TransferenciaNacionalPdfData.Current, so that object must be set before
                    // this branch runs. Only PmcLogEntryId and name come from the execution
                    // result.
                    var consultaTransferenciaNacionalOutput = App.TransferenciaNacionalPdfData.Current.ConsultaTransferenciaNacionalOutput;

                    var transactionOutputForPdf = new TransferenciaNacionalOutput
                    {
                        BackEnd = consultaTransferenciaNacionalOutput.BackEnd,
                        Comissao = consultaTransferenciaNacionalOutput.Comissao,
                        ComissaoTransferenciaUrgente = consultaTransferenciaNacionalOutput.ComissaoTransferenciaUrgente,
                        Desc = consultaTransferenciaNacionalOutput.Desc,
                        DescricaoComissao = consultaTransferenciaNacionalOutput.DescricaoComissao,
                        DescricaoDespesas = consultaTransferenciaNacionalOutput.DescricaoDespesas,
                        DespesasOUR = consultaTransferenciaNacionalOutput.DespesasOUR,
                        DespesasTelegraficas = consultaTransferenciaNacionalOutput.DespesasTelegraficas,
                        ImpostoSobreDespesasTelegraficas = consultaTransferenciaNacionalOutput.ImpostoSobreDespesasTelegraficas,
                        ImpostoSelo = consultaTransferenciaNacionalOutput.ImpostoSelo,
                        ImpostoSobreComissaoTransferenciaUrgente = consultaTransferenciaNacionalOutput.ImpostoSobreComissaoTransferenciaUrgente,
                        ImpostoSobreDespesasOUR = consultaTransferenciaNacionalOutput.ImpostoSobreDespesasOUR,
                        MontanteComissao = consultaTransferenciaNacionalOutput.MontanteComissao,
                        MontanteDespesas = consultaTransferenciaNacionalOutput.MontanteDespesas,
                        PmcLogEntryId = transactionOutputCasted.PmcLogEntryID,
                        RefSrv = consultaTransferenciaNacionalOutput.RefSrv,
                        ValorIVA = consultaTransferenciaNacionalOutput.ValorIVA,
                        name = transactionOutputCasted.name,
                    };

                    PDFUtils.CreatePDFFromTransaction(transactionOutputForPdf, input);
                }

                // IsPending is true only when the execution output exists and its MessageType
                // equals PreAUTO. PreAUTO is carried across the two MessageType enums through its
                // int value, so both enums must share that number. A PreAUTO reply gives true; any
                // other type or a null output gives false.
                var wait = transactionOutputCasted != null && transactionOutputCasted.MessageType == (meltania.Proxies.MessageType)(int)MessageType.PreAUTO;

                return new SucessData() { IsPending = wait };
            }
            else if (Input2 != null)
            {
                input.MobileCredentials = new MobileCredentials
                {
                    Value1 = ((ChallengeData)Input2).Value1,
                    Value2 = ((ChallengeData)Input2).Value2,
                    Value3 = ((ChallengeData)Input2).Value3
                };
                await CallMethodWithChallenge(method);

				// The output is used only for the PDF, and success is returned whether or not a
				// typed output came back.
				var outp = method.Output;
				var outpCast = outp as meltania.Proxies.TransferenciaNacionalOutput;
				if (outpCast != null)
				{
                    PDFUtils.CreatePDFFromTransaction(outpCast, input);
                }

                return new SucessData();
            }
            else
            {
                // First-call branch with no answer yet. A null result is reported as an error.
                var result = await CallMethod(method);
                if (result == null)
                    return new ErrorData() { HasError = true, ErrorMessage = "Error on TransferSepa Method" };

                // The expected reply is an AlriToChallengeMethod whose output lists the positions
                // to answer. Any other result type gets the same error.
                if (result is AlriToChallengeMethod)
                {
                    var cm = result as AlriToChallengeMethod;

                    var challengePositions = new ChallengePositionsData();

                    var output = cm.Output as GetMobileChallengeOutput;

                    // A missing output or a missing MobileChallenge maps to that same error
                    // message.
                    if (output == null || output.MobileChallenge == null)
                        return new ErrorData() { HasError = true, ErrorMessage = "Error on TransferSepa Method" };

                    // NotRequired is copied along with the three positions, unchanged from the
                    // challenge output.
                    challengePositions.NotRequired = output.MobileChallenge.NotRequired;
                    challengePositions.Position1 = output.MobileChallenge.Position1;
                    challengePositions.Position2 = output.MobileChallenge.Position2;
                    challengePositions.Position3 = output.MobileChallenge.Position3;

                    return challengePositions;
                }
                else
                    return new ErrorData() { HasError = true, ErrorMessage = "Error on TransferSepa Method" };
            }
        }
    }
}
