/*
 * Turns the results of banking operations into requests for the CreatePDF service. Each operation
 * overload fills a TransactionData with field values, a template id, a web method name and a log
 * entry id, then passes it to a shared sender. That sender loads the Portuguese LanguageService,
 * runs TransactionHelper over the data, merges the field lists and invokes CreatePDF. The document
 * methods (FIN, FID, general and specific conditions) take no operation output: they build fields
 * from consultation results and return the service's OutputData through
 * CreatePDFFromNothingWithReturnAsync. GetOperationNameFromCode and ParseDuration turn codes into
 * the Portuguese text that some overloads place in fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AlriTo.Core;
using AlriTo.Core.Data;
using AlriTo.Core.Framework.Proxies.DPNet;
using MelraTia.App;
using MelraTia.Core.Language;
using MelraTia.Core.Services;
using MelraTia.Core.Utils;
using meltania.Proxies;
using meltania.Proxies.CAPronto;
using meltania.Proxies.MyProject;
using meltania.Proxies.Particular;
using meltania.Security;
using Xamarin.Essentials;

using MelraTia.Core.Output.MyProject;
using MelraTia.Core.Output;
using DorroVan;
using System.Threading.Tasks;
using System.Globalization;
using System.Text;

namespace MelraTia.Core
{
	/// <summary>
	/// Builds PDF documents for banking operations. Each method maps one operation's input and
	/// output into a TransactionData (fields keyed by Source, template id, web method name, log
	/// entry id) and hands it to one of three senders. Receipt methods are fire-and-forget; the
	/// Create...Async methods return the service's OutputData. Many values come from shared state
	/// in AccountsManager, EvreTor.Instance and CardManager, so they reflect that
	/// state at the moment each method runs.
	/// </summary>
	public static class PDFUtils
	{
		/// <summary>
		/// Value sent in the Canal field. It is kept in one constant so that each method sending a
		/// Canal field sends the same text.
		/// </summary>
		private const string CanalAlriTo = "CA Mobile";

		/// <summary>
		/// Receipt for a service payment. isCardCharge switches the friendly name and the template
		/// id together: true gives the card-charge name with the card-charge template, false gives
		/// the services-payment name with template 89. The log id is sent both as a LogEntryId
		/// field and as TransactionData.LogEntryId, so the template and the service each receive
		/// it.
		/// </summary>
		public static void CreatePDFFromTransaction(PagamentoServicosOutput transactionOutput, PagamentoServicosMobileInput transactionInput, bool isCardCharge = false)
		{
			// AccountNumber and the CID field carry the same input CID. CustomerName is read from
			// AccountsManager at the moment this runs. CapitalSocial is looked up in the language
			// service by key, with a placeholder string as the second argument; the same lookup
			// recurs in most receipts below.
			TransactionData transactionData = new TransactionData
			{
				AccountNumber = transactionInput.Input.CID,
				InicialDetailFields = new List<TransactionDetailFieldData>
				{
					new TransactionDetailFieldData { Data = transactionInput.Input.CID, Source = "CID", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionInput.Input.ENTIDAD, Source = "ENTIDAD", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionInput.Input.ContactoNotificacao, Source = "ContactoNotificacao", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionInput.Input.TAMT.ToAmountFormat(), Source = "TAMT", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionInput.Input.TipoNotificacao, Source = "TipoNotificacao", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionInput.Input.REFPAG, Source = "REFPAG", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionOutput.DESCENT, Source = "DESCENT", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionOutput.PmcLogEntryID.ToString(), Source = "LogEntryId", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = isCardCharge ? "Carregamento Cartão" : "Pagamento de Serviços", Source = "WebMethodFriendlyName", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = AccountsManager.AccountAssociatedData.CustomerName, Source = "customerName", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = CanalAlriTo, Source = "Canal", Type = FieldPresentationType.Detail},
					new TransactionDetailFieldData { Data = EvreTor.Instance.LanguageService["Ecra_Message_CapitalSocial", "!EUR ---.---.---,--!", TextResource.MESSAGE], Source = "CapitalSocial", Type = FieldPresentationType.Detail}
				},
				LogEntryId = transactionOutput.PmcLogEntryID,
				WebMethodName = "PagamentoServicos",
				PdfTemplateId = isCardCharge ? "167 " : "89"
			};

			// Hands off to the async void sender. This call returns once the sender reaches its
			// first pending await, so the PDF may not exist yet when this method returns, and any
			// failure surfaces only through AnalyticsService.
			CreatePDFFromTransaction(transactionOutput, transactionData);
		}

		/// <summary>
		/// Receipt for a mobile or internet top-up (template 95). Most fields come from the input.
		/// The output's details block is added separately, so that a problem reading it does not
		/// stop the receipt.
		/// </summary>
		public static void CreatePDFFromTransaction(CarregamentoTelemovelInternetOutput transactionOutput, CarregamentoTelemovelInternetMobileInput transactionInput)
		{
			// Entidade uses Product, and falls back to Service when Product is null, empty or
			// whitespace. reference uses ReferenciaEspecial when IsSpecialReference is set,
			// otherwise the plain reference. The nullable amount is formatted with Amount() when
			// it has a value; a null amount is sent as an empty string.
			TransactionData transactionData = new TransactionData
			{
				AccountNumber = transactionInput.Input.account,
				InicialDetailFields = new List<TransactionDetailFieldData>
				{
					new TransactionDetailFieldData { Data = transactionInput.Input.CodigoParametro, Source = "CodigoParametro", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionInput.Input.ContactoNotificacao, Source = "ContactoNotificacao", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = string.IsNullOrWhiteSpace(transactionInput.Input.Product) ? transactionInput.Input.Service : transactionInput.Input.Product, Source = "Entidade", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionInput.Input.IsSpecialReference ? transactionInput.Input.ReferenciaEspecial : transactionInput.Input.reference, Source = "reference", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionInput.Input.amount.HasValue ? transactionInput.Input.amount.Value.Amount() : string.Empty, Source = "amount", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionInput.Input.ReferenciaAdicional, Source = "ReferenciaAdicional", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionInput.Input.ReferenciaEspecial, Source = "ReferenciaEspecial", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionInput.Input.TipoNotificacao, Source = "TipoNotificacao", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionInput.Input.account, Source = "account", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionInput.Input.entityId, Source = "entityId", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionInput.Input.nif, Source = "nif", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionOutput.PmcLogEntryID.ToString(), Source = "LogEntryId", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = "Carregamento", Source = "WebMethodFriendlyName", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = AccountsManager.AccountAssociatedData.CustomerName, Source = "customerName", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = CanalAlriTo, Source = "Canal", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = EvreTor.Instance.LanguageService["Ecra_Message_CapitalSocial", "!EUR ---.---.---,--!", TextResource.MESSAGE], Source = "CapitalSocial", Type = FieldPresentationType.Detail }
				},
				LogEntryId = transactionOutput.PmcLogEntryID,
				WebMethodName = "CarregamentoTelemovelInternet",
				PdfTemplateId = "95"
			};

			// Reading transactionOutput.details can throw, for example when details is null. The
			// empty catch keeps the receipt going, and PdfAditionalFields then keeps whatever
			// value it had before this block.
			try
			{
				// Each additional field has an explicit empty Label, unlike the initial fields.
				// The list is assigned only after every property read has succeeded, because the
				// whole list is built before the assignment runs.
				transactionData.PdfAditionalFields = new List<TransactionDetailFieldData>
				{
					new TransactionDetailFieldData { Data = transactionOutput.details.entity, Label = string.Empty, Source = "entity", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionOutput.details.entityAddress, Label = string.Empty, Source = "entityAddress", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionOutput.details.entityBusinessCapital, Label = string.Empty, Source = "entityBusinessCapital", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionOutput.details.entityNif, Label = string.Empty, Source = "entityNif", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionOutput.details.entityRegistryId, Label = string.Empty, Source = "entityRegistryId", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionOutput.details.receiptId, Label = string.Empty, Source = "receiptId", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionOutput.details.receiptReference, Label = string.Empty, Source = "receiptReference", Type = FieldPresentationType.Detail }
				};
			}
			catch (Exception)
			{ }

			CreatePDFFromTransaction(transactionOutput, transactionData);
		}

		/// <summary>
		/// Social security payment receipt (template 103). The output arrives as the base
		/// TransactionOutput and is cast to PagamentosSegSocialOutput to get paymentId. Callers
		/// pass that derived type: the as-cast yields null for any other type, and paymentId is
		/// read from it at once.
		/// </summary>
		public static void CreatePDFFromTransaction(TransactionOutput transactionOutput, PagamentosSegSocialMobileInput transactionInput)
		{
			PagamentosSegSocialOutput specificOutput = transactionOutput as PagamentosSegSocialOutput;
			// The CID field carries the input Account, the same value as AccountNumber. A null or
			// empty SsIdCompany is shown as "--" so the company slot is never blank. The other
			// text fields pass through unchanged, nulls included.
			TransactionData transactionData = new TransactionData
			{
				AccountNumber = transactionInput.Input.Account,
				InicialDetailFields = new List<TransactionDetailFieldData>
				{
					new TransactionDetailFieldData { Data = specificOutput.paymentId, Source = "paymentId", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionInput.Input.Account, Source = "CID", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionInput.Input.MonthPayment, Source = "monthPayment", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionInput.Input.Amount.ToAmountFormat(), Source = "amount", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionInput.Input.PaymentFrequenceDescription, Source = "paymentFrequenceType", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionInput.Input.PaymentDescription, Source = "paymentType", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionInput.Input.PaymentUnit, Source = "paymentUnit", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionInput.Input.SsId, Source = "ssId", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = string.IsNullOrEmpty(transactionInput.Input.SsIdCompany) ? "--" : transactionInput.Input.SsIdCompany, Source = "ssIdEntidade", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionInput.Input.YearPayment, Source = "yearPayment", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionInput.Input.MonthlyRemunerationValue.ToAmountFormat(), Source = "monthlyRemunerationValue", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionOutput.PmcLogEntryID.ToString(), Source = "LogEntryId", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = "Pagamento à Segurança Social", Source = "WebMethodFriendlyName", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = AccountsManager.AccountAssociatedData.CustomerName, Source = "customerName", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = CanalAlriTo, Source = "Canal", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = EvreTor.Instance.LanguageService["Ecra_Message_CapitalSocial", "!EUR ---.---.---,--!", TextResource.MESSAGE], Source = "CapitalSocial", Type = FieldPresentationType.Detail}
				},
				LogEntryId = transactionOutput.PmcLogEntryID,
				WebMethodName = "PagamentosSegSocial",
				PdfTemplateId = "103"
			};

			CreatePDFFromTransaction(transactionOutput, transactionData);
		}

		/// <summary>
		/// Card-account payment receipt (template 101). Besides the input fields, the output's
		/// address, holder name and available balance after the transaction go into
		/// PdfAditionalFields. The sender merges that list after the initial fields and the
		/// helper-filled fields.
		/// </summary>
		public static void CreatePDFFromTransaction(TransactionOutput transactionOutput, PagamentoCtaCartaoV2MobileInput transactionInput)
		{
			// The cast gives null unless the output is a PagamentoCtaCartaoV2Output. The
			// additional fields read its members inside the initializer, so callers pass that
			// type.
			PagamentoCtaCartaoV2Output specificOutput = transactionOutput as PagamentoCtaCartaoV2Output;
			// NrCtaDO appears twice under the same Source: from the input in the initial list and
			// from the output in the additional list. Both stay in the merged list unless the two
			// field objects compare equal under the type's default equality.
			TransactionData transactionData = new TransactionData
			{
				AccountNumber = transactionInput.Input.NrCtaCartao,
				InicialDetailFields = new List<TransactionDetailFieldData>
				{
					new TransactionDetailFieldData { Data = transactionInput.Input.NrCtaCartao, Source = "NrCtaCartao", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionInput.Input.NrCtaDO, Source = "NrCtaDO", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionInput.Input.NrCartao, Source = "NrCartao", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionInput.Input.IdCanal, Source = "IdCanal", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionInput.Input.Montante.ToAmountFormat(), Source = "Montante", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionOutput.PmcLogEntryID.ToString(), Source = "LogEntryId", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = "Pagamento de Conta Cartão", Source = "WebMethodFriendlyName", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = AccountsManager.AccountAssociatedData.CustomerName, Source = "customerName", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = CanalAlriTo, Source = "Canal", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = EvreTor.Instance.LanguageService["Ecra_Message_CapitalSocial", "!EUR ---.---.---,--!", TextResource.MESSAGE], Source = "CapitalSocial", Type = FieldPresentationType.Detail}
				},
				LogEntryId = transactionOutput.PmcLogEntryID,
				WebMethodName = "PagamentoCtaCartaoV2",
				PdfTemplateId = "101",
				PdfAditionalFields = new List<TransactionDetailFieldData>
				{
					new TransactionDetailFieldData { Data = specificOutput.CodigoPostal, Source = "CodigoPostal", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = specificOutput.LinhaMorada1, Source = "LinhaMorada1", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = specificOutput.LinhaMorada2, Source = "LinhaMorada2", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = specificOutput.Localidade, Source = "Localidade", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = specificOutput.MoedaConta, Source = "MoedaConta", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = specificOutput.NomePrimeiroTitular, Source = "NomePrimeiroTitular", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = specificOutput.NrCtaDO, Source = "NrCtaDO", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = specificOutput.PaisMorada, Source = "PaisMorada", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = specificOutput.SaldoDisponivelAposTransaccao.ToAmountFormat(), Source = "SaldoDisponivelAposTransaccao", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = specificOutput.name, Source = "name", Type = FieldPresentationType.Detail }
				}
			};

			CreatePDFFromTransaction(transactionOutput, transactionData);
		}

		/// <summary>
		/// Receipt for a transfer from a card account to a demand deposit account (template 108).
		/// The commission and tax come from CardManager's cached commissions, not from this output.
		/// Total comes from the output's Comissao.
		/// </summary>
		public static void CreatePDFFromTransaction(TransactionOutput transactionOutput, TransferenciaCtaCartaoCtaDOMobileInput transactionInput)
		{
			var specificOutput = transactionOutput as TransferenciaCtaCartaoCtaDOOutput;
			// Comissoes[0] takes the first cached commission entry, so that list must hold at
			// least one entry. The read happens in this method, before the sender's try block, so
			// an empty list throws to this method's caller and is not reported to
			// AnalyticsService.
			TransactionData transactionData = new TransactionData
			{
				AccountNumber = transactionInput.Input.ContaCartao,
				InicialDetailFields = new List<TransactionDetailFieldData>
				{
					new TransactionDetailFieldData { Data = transactionInput.Input.ContaCartao, Source = "ContaCartao", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionInput.Input.Montante.ToAmountFormat(), Source = "Montante", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionOutput.PmcLogEntryID.ToString(), Source = "LogEntryId", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = "Transferência de Conta Cartão para Conta à Ordem", Source = "WebMethodFriendlyName", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = AccountsManager.AccountAssociatedData.CustomerName, Source = "customerName", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = CanalAlriTo, Source = "Canal", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = EvreTor.Instance.LanguageService["Ecra_Message_CapitalSocial", "!EUR ---.---.---,--!", TextResource.MESSAGE], Source = "CapitalSocial", Type = FieldPresentationType.Detail }
				},
				LogEntryId = transactionOutput.PmcLogEntryID,
				WebMethodName = "TransferenciaCtaCartaoCtaDO",
				PdfTemplateId = "108",
				PdfAditionalFields = new List<TransactionDetailFieldData>
				{
					new TransactionDetailFieldData { Data = specificOutput.NomeTitular, Source = "NomeTitular", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = specificOutput.NrContaDO, Source = "NrContaDO", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = CardManager.Instance.ComissoesData.Comissoes[0].ValorComissao.ToAmountFormat(), Source = "ValorComissao", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = CardManager.Instance.ComissoesData.Comissoes[0].ValorImposto.ToAmountFormat(), Source = "ValorImposto", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = specificOutput.Comissao.ToAmountFormat(), Source = "Total", Type = FieldPresentationType.Detail }
				}
			};

			CreatePDFFromTransaction(transactionOutput, transactionData);
		}

		/// <summary>
		/// Receipt for moving card-account debt to a permanent account (template 109). ContaCartao
		/// and Montante each appear twice: the input values in the initial list and the output's
		/// values in the additional list.
		/// </summary>
		public static void CreatePDFFromTransaction(TransactionOutput transactionOutput, TransferenciaDividaCtaCartaoCtaPermanenteMobileInput transactionInput)
		{
			// As-cast to the concrete output type. The additional-field reads need a
			// TransferenciaDividaCtaCartaoCtaPermanenteOutput.
			var specificOutput = transactionOutput as TransferenciaDividaCtaCartaoCtaPermanenteOutput;
			TransactionData transactionData = new TransactionData
			{
				AccountNumber = transactionInput.Input.ContaCartao,
				InicialDetailFields = new List<TransactionDetailFieldData>
				{
					new TransactionDetailFieldData { Data = transactionInput.Input.ContaCartao, Source = "ContaCartao", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionInput.Input.ContaPermanente, Source = "ContaPermanente", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionInput.Input.Montante.ToAmountFormat(), Source = "Montante", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionOutput.PmcLogEntryID.ToString(), Source = "LogEntryId", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = "Transferência de dívida de Conta Cartão para Conta Permanente", Source = "WebMethodFriendlyName", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = AccountsManager.AccountAssociatedData.CustomerName, Source = "customerName", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = CanalAlriTo, Source = "Canal", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = EvreTor.Instance.LanguageService["Ecra_Message_CapitalSocial", "!EUR ---.---.---,--!", TextResource.MESSAGE], Source = "CapitalSocial", Type = FieldPresentationType.Detail }
				},
				LogEntryId = transactionOutput.PmcLogEntryID,
				WebMethodName = "TransferenciaDividaCtaCartaoCtaPermanente",
				PdfTemplateId = "109",
				PdfAditionalFields = new List<TransactionDetailFieldData>
				{
					new TransactionDetailFieldData { Data = specificOutput.NomeTitular, Source = "NomeTitular", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = specificOutput.ContaCartao, Source = "ContaCartao", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = specificOutput.name, Source = "name", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = specificOutput.Montante.ToAmountFormat(), Source = "Montante", Type = FieldPresentationType.Detail }
				}
			};

			CreatePDFFromTransaction(transactionOutput, transactionData);
		}

		/// <summary>
		/// Receipt for a change of credit-card payment modality (template 93). The requested
		/// modality comes from the input. ModalidadeActualPagamento is read from
		/// CardManager.Instance.ActualPaymentModality when this method runs, so the receipt shows
		/// whatever CardManager holds at that moment.
		/// </summary>
		public static void CreatePDFFromTransaction(TransactionOutput transactionOutput, AlteracaoModalidadePagamentoCartaoCreditoMobileInput transactionInput)
		{
			TransactionData transactionData = new TransactionData
			{
				AccountNumber = transactionInput.Input.NrContaCartao,
				InicialDetailFields = new List<TransactionDetailFieldData>
				{
					new TransactionDetailFieldData { Data = transactionInput.Input.NrContaCartao, Source = "NrContaCartao", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionInput.Input.ModalidadePagamento, Source = "ModalidadePagamento", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = CardManager.Instance.ActualPaymentModality, Source = "ModalidadeActualPagamento", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionOutput.PmcLogEntryID.ToString(), Source = "LogEntryId", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = "Alteração da Modalidade de Pagamento de Cartão de Crédito", Source = "WebMethodFriendlyName", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = AccountsManager.AccountAssociatedData.CustomerName, Source = "customerName", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = CanalAlriTo, Source = "Canal", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = EvreTor.Instance.LanguageService["Ecra_Message_CapitalSocial", "!EUR ---.---.---,--!", TextResource.MESSAGE], Source = "CapitalSocial", Type = FieldPresentationType.Detail }
				},
				LogEntryId = transactionOutput.PmcLogEntryID,
				WebMethodName = "AlteracaoModalidadePagamentoCartaoCredito",
				PdfTemplateId = "93"
			};

			CreatePDFFromTransaction(transactionOutput, transactionData);
		}

		/// <summary>
		/// Receipt for template 120, where AccaoPretendida from the input states the requested
		/// action on the card. No AccountNumber is set, so the request carries whatever
		/// TransactionData holds by default for it.
		/// </summary>
		public static void CreatePDFFromTransaction(TransactionOutput transactionOutput, InserirRetirarCartaoListaNegraMobileInput transactionInput)
		{
			InserirRetirarCartaoListaNegraOutput specificOutput = transactionOutput as InserirRetirarCartaoListaNegraOutput;
			TransactionData transactionData = new TransactionData
			{
				InicialDetailFields = new List<TransactionDetailFieldData>
				{
					new TransactionDetailFieldData { Data = transactionInput.Input.AccaoPretendida, Source = "AccaoPretendida", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionInput.Input.NrCartao, Source = "NrCartao", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionInput.Input.NomeCartao, Source = "NomeCartao", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionOutput.PmcLogEntryID.ToString(), Source = "LogEntryId", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = "Activação de Cartão", Source = "WebMethodFriendlyName", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = AccountsManager.AccountAssociatedData.CustomerName, Source = "customerName", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = CanalAlriTo, Source = "Canal", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = EvreTor.Instance.LanguageService["Ecra_Message_CapitalSocial", "!EUR ---.---.---,--!", TextResource.MESSAGE], Source = "CapitalSocial", Type = FieldPresentationType.Detail }
				},
				LogEntryId = transactionOutput.PmcLogEntryID,
				WebMethodName = "InserirRetirarCartaoListaNegra",
				PdfTemplateId = "120",
				PdfAditionalFields = new List<TransactionDetailFieldData>
				{
					new TransactionDetailFieldData { Data = specificOutput.name, Source = "name", Type = FieldPresentationType.Detail }
				}
			};

			CreatePDFFromTransaction(transactionOutput, transactionData);
		}

		/// <summary>
		/// National transfer receipt. Urgente equal to "3" selects template 256 and the
		/// immediate-transfer name. Any other value selects template 150 and the standard name.
		/// Both choices test the same field, so the template and the name always agree.
		/// </summary>
		public static void CreatePDFFromTransaction(TransferenciaNacionalOutput transactionOutput, TransferenciaNacionalMobileInput transactionInput)
		{
			// specificOutput is the same reference as transactionOutput, already typed as
			// TransferenciaNacionalOutput, so the additional fields need no cast.
			var specificOutput = transactionOutput;
			// Each guarded nested block (dadosOrdenante, dadosOperacao, dadosBeneficiario,
			// dadosBancoBeneficiario) yields an empty string for its fields when it is null.
			// ContaOrdenante is the IBAN of the account selected in AccountsManager. Totalamount
			// is the output's commission plus stamp duty: MontanteComissao 1.50 and ImpostoSelo
			// 0.06 give 1.56 before formatting.
			TransactionData transactionData = new TransactionData
			{
				AccountNumber = transactionInput.Input.dadosOrdenante.NumeroCliente,
				InicialDetailFields = new List<TransactionDetailFieldData>
				{
					new TransactionDetailFieldData { Data = transactionInput.Input.SubscriptionId, Source = "SubscriptionId", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = AccountsManager.GetSelectedAccountIBAN(), Source = "ContaOrdenante", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionInput.Input.dadosOrdenante == null ? string.Empty : transactionInput.Input.dadosOrdenante.NomeOrdenante, Source = "NomeOrdenante", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionInput.Input.dadosOrdenante == null ? string.Empty : transactionInput.Input.dadosOrdenante.ContactoNotificacao, Source = "ContactoNotificacao", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionInput.Input.dadosOrdenante == null ? string.Empty : transactionInput.Input.dadosOrdenante.TipoNotificacao, Source = "TipoNotificacao", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionInput.Input.dadosOperacao == null ? string.Empty : transactionInput.Input.dadosOperacao.Montante.ToAmountFormat(), Source = "Montante", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionInput.Input.dadosOperacao == null ? string.Empty : transactionInput.Input.dadosOperacao.InformacaoComplementar, Source = "InformacaoComplementar", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionInput.Input.dadosBeneficiario == null ? string.Empty : transactionInput.Input.dadosBeneficiario.NomeBenificiario, Source = "NomeBenificiario", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionInput.Input.dadosBeneficiario == null ? string.Empty : transactionInput.Input.dadosBeneficiario.IBANContaBeneficiario, Source = "IBANContaBeneficiario", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionInput.Input.dadosBancoBeneficiario == null ? string.Empty : transactionInput.Input.dadosBancoBeneficiario.NomeBancoBeneficiario, Source = "NomeBancoBeneficiario", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionInput.Input.dadosBancoBeneficiario == null ? string.Empty : transactionInput.Input.dadosBancoBeneficiario.EnderecoBancoBeneficiario, Source = "EnderecoBancoBeneficiario", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = GetOperationNameFromCode(transactionInput.Input.dadosOperacao.CodigoOperacao), Source = "TipoOperacao", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = (transactionOutput.MontanteComissao + transactionOutput.ImpostoSelo).ToAmountFormat(), Source = "Totalamount", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionOutput.PmcLogEntryId.ToString(), Source = "LogEntryId", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionInput.Input.dadosOperacao.Urgente == "3" ?  "Transferência Imediata Para Outras Instituições Nacionais" : "Transferência Para Outras Instituições Nacionais", Source = "WebMethodFriendlyName", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = AccountsManager.AccountAssociatedData.CustomerName, Source = "customerName", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = CanalAlriTo, Source = "Canal", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = EvreTor.Instance.LanguageService["Ecra_Message_CapitalSocial", "!EUR ---.---.---,--!", TextResource.MESSAGE], Source = "CapitalSocial", Type = FieldPresentationType.Detail }
				},
				LogEntryId = transactionOutput.PmcLogEntryId,
				WebMethodName = "TransferenciaNacional",
				PdfTemplateId = transactionInput.Input.dadosOperacao.Urgente == "3" ? "256" : "150",
				PdfAditionalFields = new List<TransactionDetailFieldData>
				{
					new TransactionDetailFieldData { Data = specificOutput.name, Source = "name", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = specificOutput.BackEnd, Source = "BackEnd", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = specificOutput.Desc, Source = "Desc", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = specificOutput.DescricaoComissao, Source = "DescricaoComissao", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = specificOutput.DescricaoDespesas, Source = "DescricaoDespesas", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = specificOutput.RefSrv, Source = "RefSrv", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = specificOutput.ComissaoTransferenciaUrgente.ToAmountFormat(), Source = "ComissaoTransferenciaUrgente", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = specificOutput.DespesasOUR.ToAmountFormat(), Source = "DespesasOUR", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = specificOutput.DespesasTelegraficas.ToAmountFormat(), Source = "DespesasTelegraficas", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = specificOutput.ImpostoSelo.ToAmountFormat(), Source = "ImpostoSelo", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = specificOutput.MontanteComissao.ToAmountFormat(), Source = "MontanteComissao", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = specificOutput.ImpostoSobreComissaoTransferenciaUrgente.ToAmountFormat(), Source = "ImpostoSobreComissaoTransferenciaUrgente", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = specificOutput.ImpostoSobreDespesasOUR.ToAmountFormat(), Source = "ImpostoSobreDespesasOUR", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = specificOutput.ImpostoSobreDespesasTelegraficas.ToAmountFormat(), Source = "ImpostoSobreDespesasTelegraficas", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = specificOutput.MontanteDespesas.ToAmountFormat(), Source = "MontanteDespesas", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = specificOutput.ValorIVA.ToAmountFormat(), Source = "ValorIVA", Type = FieldPresentationType.Detail }
				}
			};

			CreatePDFFromTransaction(transactionOutput, transactionData);
		}

		/// <summary>
		/// State payment receipt. paymentType picks the template: RVNT gives 152, RVN gives 151,
		/// and any other value gives 102. The friendly name is the same in all three cases.
		/// </summary>
		public static void CreatePDFFromTransaction(PagamentoDUCOutput transactionOutput, PagamentoDUCMobileInput transactionInput, MelraTia.App.StatePaymentType paymentType)
		{
			int templateId;
			// Every path through the switch assigns templateId, including default, so the variable
			// is always set before it is converted to text below.
			switch (paymentType)
			{
				case StatePaymentType.RVNT:
					templateId = 152;
					break;
				case StatePaymentType.RVN:
					templateId = 151;
					break;
				default:
					templateId = 102;
					break;
			}

			// Periodo and TipoImposto take the input's description fields (DescricaoPeriodo,
			// DescImposto). The output's short name and name go to the additional list with empty
			// labels.
			TransactionData transactionData = new TransactionData
			{
				AccountNumber = transactionInput.Input.NrContaDO,
				InicialDetailFields = new List<TransactionDetailFieldData>
				{
					new TransactionDetailFieldData { Data = transactionInput.Input.NrContaDO, Source = "NrContaDO", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionInput.Input.Ano, Source = "Ano", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionInput.Input.Montante.ToAmountFormat(), Source = "Montante", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionInput.Input.DUC, Source = "DUC", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionInput.Input.NIF, Source = "NIF", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionInput.Input.DescricaoPeriodo, Source = "Periodo", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionInput.Input.DescImposto, Source = "TipoImposto", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionOutput.PmcLogEntryID.ToString(), Source = "LogEntryId", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = "Pagamento ao Estado", Source = "WebMethodFriendlyName", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = AccountsManager.AccountAssociatedData.CustomerName, Source = "customerName", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = CanalAlriTo, Source = "Canal", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = EvreTor.Instance.LanguageService["Ecra_Message_CapitalSocial", "!EUR ---.---.---,--!", TextResource.MESSAGE], Source = "CapitalSocial", Type = FieldPresentationType.Detail }
				},
				LogEntryId = transactionOutput.PmcLogEntryID,
				WebMethodName = "PagamentoDUC",
				PdfTemplateId = templateId.ToString(),
				PdfAditionalFields = new List<TransactionDetailFieldData>
				{
					new TransactionDetailFieldData { Data = transactionOutput.NomeAbreviado, Label = string.Empty, Source = "NomeAbreviado", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionOutput.name, Label = string.Empty, Source = "name", Type = FieldPresentationType.Detail }
				}
			};

			CreatePDFFromTransaction(transactionOutput, transactionData);
		}

		/// <summary>
		/// Interbank transfer receipt (template 110). TransactionData.AccountNumber comes from the
		/// input accountNumber. The AccountNumber field printed on the PDF is the IBAN of the
		/// account selected in AccountsManager.
		/// </summary>
		public static void CreatePDFFromTransaction(TransactionOutput transactionOutput, TransferenciaInterbancariaMobileInput transactionInput)
		{
			// A null description becomes an empty string, and a null Notificacao empties both
			// Contacto and Tipo. operationCode is turned into a name: "07" gives "Rendas", and an
			// unlisted code gives an empty string. The amount goes through Amount() rather than
			// ToAmountFormat().
			TransactionData transactionData = new TransactionData
			{
				AccountNumber = transactionInput.Input.accountNumber,
				InicialDetailFields = new List<TransactionDetailFieldData>
				{
					new TransactionDetailFieldData { Data = AccountsManager.GetSelectedAccountIBAN(), Source = "AccountNumber", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionInput.Input.nib, Source = "nib", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionInput.Input.nomeBeneficiario, Source = "BeneficiaryName", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionInput.Input.amount.Amount(), Source = "Amount", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionInput.Input.description ?? string.Empty, Source = "description", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionInput.Input.Notificacao == null ? string.Empty : transactionInput.Input.Notificacao.Contacto, Source = "Contacto", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionInput.Input.Notificacao == null ? string.Empty : transactionInput.Input.Notificacao.Tipo, Source = "Tipo", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = GetOperationNameFromCode(transactionInput.Input.operationCode), Source = "operationCode", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionOutput.PmcLogEntryID.ToString(), Source = "LogEntryId", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = "Transferência", Source = "WebMethodFriendlyName", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = AccountsManager.AccountAssociatedData.CustomerName, Source = "customerName", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = CanalAlriTo, Source = "Canal", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = EvreTor.Instance.LanguageService["Ecra_Message_CapitalSocial", "!EUR ---.---.---,--!", TextResource.MESSAGE], Source = "CapitalSocial", Type = FieldPresentationType.Detail }
				},
				LogEntryId = transactionOutput.PmcLogEntryID,
				WebMethodName = "TransferenciaInterbancaria",
				PdfTemplateId = "110",
				PdfAditionalFields = new List<TransactionDetailFieldData>
				{
					new TransactionDetailFieldData { Data = transactionOutput.name, Source = "name", Type = FieldPresentationType.Detail }
				}
			};

			CreatePDFFromTransaction(transactionOutput, transactionData);
		}

		/// <summary>
		/// Receipt for a savings withdrawal (template 241). The friendly name says total or
		/// partial, depending on whether the amount equals the current goal balance.
		/// </summary>
		public static void CreatePDFFromTransaction(meltania.Proxies.MyProject.LevantamentoPpOutput transactionOutput, meltania.Proxies.MyProject.LevantamentoPpMobileInput transactionInput)
		{
			// Partial is the default. It is kept when neither goals object is loaded.
			string webMethodName = "Liquidação Parcial de Poupança";

			// MyProjectGoals is checked first; MyProjectGoalsVision is used only when the first is
			// null. An amount equal to TotalBalance selects the total name: Montante 500 against a
			// balance of 500 gives total, against 800 gives partial.
			if (EvreTor.Instance.MyProjectGoals != null)
				webMethodName = transactionInput.Input.Montante == EvreTor.Instance.MyProjectGoals.TotalBalance ? "Liquidação Total de Poupança" : "Liquidação Parcial de Poupança";
			else if (EvreTor.Instance.MyProjectGoalsVision != null)
				webMethodName = transactionInput.Input.Montante == EvreTor.Instance.MyProjectGoalsVision.TotalBalance ? "Liquidação Total de Poupança" : "Liquidação Parcial de Poupança";

			// DataValor, DataRegisto and DataOperacao all take the input's DataValor, formatted
			// dd-MM-yyyy, and Estado is fixed to "aceite". SubscriptionId comes from the current
			// CAOnlineSession. This receipt sends no CapitalSocial field.
			TransactionData transactionData = new TransactionData
			{
				AccountNumber = transactionInput.Input.NrDoAssociada,
				InicialDetailFields = new List<TransactionDetailFieldData>
				{
					new TransactionDetailFieldData { Data = CAOnlineSession.Current.SubscriptionId, Source = "SubscriptionId", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionInput.Input.NrContaPp, Source = "NrCtaPP", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionInput.Input.NrDoAssociada, Source = "NrCtaDOAssociada", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionInput.Input.Montante.ToAmountFormat(), Source = "MontanteLiquidacaoParcialTotal", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionInput.Input.DataValor.ToString("dd-MM-yyyy"), Source = "DataValor", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionOutput.PmcLogEntryID.ToString(), Source = "LogEntryId", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = webMethodName, Source = "WebMethodFriendlyName", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = AccountsManager.AccountAssociatedData.CustomerName, Source = "customerName", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = CanalAlriTo, Source = "Canal", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = "aceite", Source = "Estado", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionInput.Input.DataValor.ToString("dd-MM-yyyy"), Source = "DataRegisto", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionInput.Input.DataValor.ToString("dd-MM-yyyy"), Source = "DataOperacao", Type = FieldPresentationType.Detail }
				},
				LogEntryId = transactionOutput.PmcLogEntryID,
				WebMethodName = "LevantamentoPP",
				PdfTemplateId = "241"
			};

			CreatePDFFromTransaction(transactionOutput, transactionData);
		}

		/// <summary>
		/// Receipt for a total savings liquidation with account closure (template 242). The amount
		/// comes from MyProjectGoalsVision.TotalBalance, not from the input, so that object and its
		/// balance must be set when this runs; .Value throws on a null balance. All dates come from
		/// the output's DataInicio.
		/// </summary>
		public static void CreatePDFFromTransaction(meltania.Proxies.MyProject.LiquidacaoTotalPoupancaOutput transactionOutput, meltania.Proxies.MyProject.LiquidacaoTotalPoupanalriToInput transactionInput)
		{
			// AccountNumber and NrCtaDOAssociada both use EvreTor.Instance.SavingsDOAccount.
			// ContaCAPoupancaMyProjectEncerrada is always "Sim" for this operation.
			TransactionData transactionData = new TransactionData
			{
				AccountNumber = EvreTor.Instance.SavingsDOAccount,
				InicialDetailFields = new List<TransactionDetailFieldData>
				{
					new TransactionDetailFieldData { Data = CAOnlineSession.Current.SubscriptionId, Source = "SubscriptionId", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionInput.Input.NrCtaPP, Source = "NrCtaPP", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = EvreTor.Instance.SavingsDOAccount, Source = "NrCtaDOAssociada", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = EvreTor.Instance.MyProjectGoalsVision.TotalBalance.Value.ToAmountFormat(), Source = "MontanteLiquidacaoParcialTotal", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionOutput.DataInicio.ToString("dd-MM-yyyy"), Source = "DataValor", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = "Sim", Source = "ContaCAPoupancaMyProjectEncerrada", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionOutput.PmcLogEntryID.ToString(), Source = "LogEntryId", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = "Liquidação Total de Poupança com Encerramento", Source = "WebMethodFriendlyName", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = AccountsManager.AccountAssociatedData.CustomerName, Source = "customerName", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = CanalAlriTo, Source = "Canal", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = "aceite", Source = "Estado", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionOutput.DataInicio.ToString("dd-MM-yyyy"), Source = "DataRegisto", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionOutput.DataInicio.ToString("dd-MM-yyyy"), Source = "DataOperacao", Type = FieldPresentationType.Detail }
				},
				LogEntryId = transactionOutput.PmcLogEntryID,
				WebMethodName = "LiquidacaoTotalPoupanca",
				PdfTemplateId = "242"
			};

			CreatePDFFromTransaction(transactionOutput, transactionData);
		}

		/// <summary>
		/// Receipt for a savings top-up (template 240). The term and the dates depend on whether
		/// the customer already has a savings contract, as reported by ConsultaCompleta.
		/// </summary>
		public static void CreatePDFFromTransaction(meltania.Proxies.MyProject.TransferenciaPpOutput transactionOutput, meltania.Proxies.MyProject.TransferenciaPpMobileInput transactionInput)
		{
			// The customer is treated as having a first contract unless ConsultaCompleta holds a
			// non-empty account number.
			bool firstContract = true;
			ConsultaCompletaOutputData consultaCompleta = EvreTor.Instance.ConsultaCompleta;

			// A null ConsultaCompleta and an empty NrConta both keep firstContract true.
			if (consultaCompleta != null && !VMValidations.IsNullOrEmpty(consultaCompleta.NrConta))
			{
				firstContract = false;
			}
			// The product being set up and the account linked to the savings project. They are
			// read only on the first-contract path.
			ConsultaProdutosConstituirProdutoDto newProduct = EvreTor.Instance.ProdutoConstituir;
			ContaSAVPorAdesaoParticularDetalhe savDetail = EvreTor.Instance.ContaAssociadaMyProject;
			string durationAux;
			string dueDateAux;
			if (firstContract)
			{
				// First contract: the term is the product's DescricaoPrazo, or "12 meses" when
				// there is no product or its description is null.
				durationAux = newProduct?.DescricaoPrazo ?? "12 meses";
				// With no product, the null-conditional chain yields null and the due date falls
				// back to the linked account's DataVencimento, so savDetail must then be set.
				dueDateAux = newProduct?.DataVencimento.ToString("dd-MM-yyyy") ?? savDetail.DataVencimento.ToString("dd-MM-yyyy");
			}
			else
			{
				// Existing contract: the coded term is expanded, so "12M" becomes "12 Meses". The
				// due date is the contract's own.
				durationAux = PDFUtils.ParseDuration(consultaCompleta.Prazo);
				dueDateAux = consultaCompleta.DataVencimento.ToString("dd-MM-yyyy");
			}
			// DataInicio is the current operation date for a first contract and the contract's
			// opening date otherwise. On the first-contract path, CurrentOperationDate must have a
			// value, because .Value throws when it is null.
			TransactionData transactionData = new TransactionData
			{
				AccountNumber = transactionInput.Input.NrCtaContrapartida,
				InicialDetailFields = new List<TransactionDetailFieldData>
				{
					new TransactionDetailFieldData { Data = CAOnlineSession.Current.SubscriptionId, Source = "SubscriptionId", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionInput.Input.NrCtaPp, Source = "NrCtaPP", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionInput.Input.NrCtaContrapartida, Source = "NrCtaDOAssociada", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionInput.Input.Montante.ToAmountFormat(), Source = "Montante", Type = FieldPresentationType.Detail},

					new TransactionDetailFieldData { Data = durationAux, Source = "PrazoVencimento", Type = FieldPresentationType.Detail},
					new TransactionDetailFieldData { Data = (firstContract ? EvreTor.Instance.CurrentOperationDate.Value.ToString("dd-MM-yyyy") : consultaCompleta.DataAbertura.ToString("dd-MM-yyyy")), Source = "DataInicio", Type = FieldPresentationType.Detail},
					new TransactionDetailFieldData { Data = dueDateAux, Source = "DataVencimento", Type = FieldPresentationType.Detail},

					new TransactionDetailFieldData { Data = transactionOutput.PmcLogEntryID.ToString(), Source = "LogEntryId", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = "Reforço de Conta Poupança", Source = "WebMethodFriendlyName", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = AccountsManager.AccountAssociatedData.CustomerName, Source = "customerName", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = CanalAlriTo, Source = "Canal", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = "aceite", Source = "Estado", Type = FieldPresentationType.Detail }
				},
				LogEntryId = transactionOutput.PmcLogEntryID,
				WebMethodName = "TransferenciaPP",
				PdfTemplateId = "240"
			};

			// Sent through CreatePDFFromMethodOutput, which runs the same steps as the
			// TransactionData overload of CreatePDFFromTransaction.
			CreatePDFFromMethodOutput(transactionOutput, transactionData);
		}

		/// <summary>
		/// Receipt for opening a savings account (template 239). The new account number comes from
		/// the output. Term, rate and due date come from EvreTor.Instance.ProdutoConstituir, which
		/// must be set. The rate is Taxa.ToString() plus " %", in the current culture's number
		/// format. DataValor falls back to today when CurrentOperationDate is null.
		/// </summary>
		public static void CreatePDFFromTransaction(meltania.Proxies.MyProject.AberturaPoupancaOutput transactionOutput, meltania.Proxies.MyProject.AberturaPoupanalriToInput transactionInput)
		{
			TransactionData transactionData = new TransactionData
			{
				AccountNumber = transactionInput.Input.DoAssociada,
				InicialDetailFields = new List<TransactionDetailFieldData>
				{
					new TransactionDetailFieldData { Data = CAOnlineSession.Current.SubscriptionId, Source = "SubscriptionId", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionOutput.NrContaDepositoPrazo, Source = "NrCtaPP", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionInput.Input.DoAssociada, Source = "NrCtaDOAssociada", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = EvreTor.Instance.ProdutoConstituir.DescricaoPrazo, Source = "Prazo", Type = FieldPresentationType.Detail},
					new TransactionDetailFieldData { Data = EvreTor.Instance.ProdutoConstituir.Taxa.ToString() + " %", Source = "TaxaAnualNominalBruta", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = "Sim", Source = "Renovacao", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = EvreTor.Instance.CurrentOperationDate.GetValueOrDefault(DateTime.Today).ToString("dd-MM-yyyy"), Source = "DataValor", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = EvreTor.Instance.ProdutoConstituir.DataVencimento.ToString("dd-MM-yyyy"), Source = "DataVencimento", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionOutput.PmcLogEntryID.ToString(), Source = "LogEntryId", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = "Constituição de Conta Poupança", Source = "WebMethodFriendlyName", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = AccountsManager.AccountAssociatedData.CustomerName, Source = "customerName", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = CanalAlriTo, Source = "Canal", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = "aceite", Source = "Estado", Type = FieldPresentationType.Detail }
				},
				LogEntryId = transactionOutput.PmcLogEntryID,
				WebMethodName = "Constituição",
				PdfTemplateId = "239"
			};

			CreatePDFFromMethodOutput(transactionOutput, transactionData);
		}

		/// <summary>
		/// Builds the FIN savings sheet (template 243) and returns the service result. There are
		/// three cases. A pre-contract request with consultaFinOutput adds the consultation fields.
		/// Otherwise a non-null finPoupancaOutput adds the savings-detail fields. With neither,
		/// only the base fields are sent. isPreContratual with a null consultaFinOutput falls
		/// through to the second case.
		/// </summary>
		public static Task<OutputData> CreateFINPDFAsync(bool toReturn, bool toSave, ConsultaFinPoupancaOutputData finPoupancaOutput = null, ConsultaFINOutputData consultaFinOutput = null, bool isPreContratual = false)
		{
			// The whole build runs on the thread pool through Task.Run, so the shared state it
			// reads is sampled from that thread. An exception while building, such as a failed
			// decimal.Parse, faults the returned Task, because it happens before the try in
			// CreatePDFFromNothingWithReturnAsync.
			return Task.Run(async () =>
			{
				// NrCtaDOAssociada and NrConta both take the selected account's number.
				// AccountNumber is the savings demand-deposit account from EvreTor.
				TransactionData transactionData = new TransactionData
				{
					AccountNumber = EvreTor.Instance.SavingsDOAccount,
					WebMethodName = "FIN da Poupança",
					PdfTemplateId = "243",
					InicialDetailFields = new List<TransactionDetailFieldData>
					{
						new TransactionDetailFieldData { Data = CAOnlineSession.Current.SubscriptionId, Source = "SubscriptionId", Type = FieldPresentationType.Detail },
						new TransactionDetailFieldData { Data = AccountsManager.SelectedAccount.AccountNumber, Source = "NrCtaDOAssociada", Type = FieldPresentationType.Detail },
						new TransactionDetailFieldData { Data = AccountsManager.SelectedAccount.AccountNumber, Source = "NrConta", Type = FieldPresentationType.Detail },
					}
				};
				// The null-conditional reads leave Prazo and DataVencimento null when no product
				// is being set up, instead of throwing. DataInicio is always today's date.
				transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = EvreTor.Instance.ProdutoConstituir?.DescricaoPrazo, Source = "Prazo", Type = FieldPresentationType.Detail });
				transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = DateTime.Today.ToString("dd-MM-yyyy"), Source = "DataInicio", Type = FieldPresentationType.Detail });
				transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = EvreTor.Instance.ProdutoConstituir?.DataVencimento.ToString("dd-MM-yyyy"), Source = "DataVencimento", Type = FieldPresentationType.Detail });
				transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = AccountsManager.AccountAssociatedData.CustomerName, Source = "customerName", Type = FieldPresentationType.Detail });
				transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = CanalAlriTo, Source = "Canal", Type = FieldPresentationType.Detail });
				if (isPreContratual && consultaFinOutput != null)
				{
					transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = consultaFinOutput.NrCliente, Source = "NumeroCliente", Type = FieldPresentationType.Detail });
					transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = consultaFinOutput.NomeCliente, Source = "NomeCliente", Type = FieldPresentationType.Detail });
					// These amounts use ToAmountFormat with the euro sign. SaldoMinimoManutencao
					// is a fixed zero formatted the same way.
					transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = consultaFinOutput.MontanteMaximoAbertura.ToAmountFormat("€"), Source = "MontanteMaximoAbertura", Type = FieldPresentationType.Detail });
					transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = 0.00M.ToAmountFormat("€"), Source = "SaldoMinimoManutencao", Type = FieldPresentationType.Detail });
					transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = consultaFinOutput.MontanteMinimoAbertura.ToAmountFormat("€"), Source = "MontanteMinimoAbertura", Type = FieldPresentationType.Detail });
					transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = consultaFinOutput.EmailCaixa, Source = "EmailCaixa", Type = FieldPresentationType.Detail });
					transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = consultaFinOutput.NomeCaixa, Source = "NomeCaixa", Type = FieldPresentationType.Detail });
					transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = consultaFinOutput.Morada1Caixa, Source = "Morada1Caixa", Type = FieldPresentationType.Detail });
					transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = consultaFinOutput.LocalidadeCaixa, Source = "LocalidadeCaixa", Type = FieldPresentationType.Detail });
					transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = consultaFinOutput.CodigoPostalCaixa, Source = "CodigoPostalCaixa", Type = FieldPresentationType.Detail });
					transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = consultaFinOutput.TelefoneCaixa, Source = "TelefoneCaixa", Type = FieldPresentationType.Detail });
					transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = consultaFinOutput.FaxCaixa, Source = "FaxCaixa", Type = FieldPresentationType.Detail });
					transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = consultaFinOutput.NomeFundoGarantia, Source = "NomeFundoGarantia", Type = FieldPresentationType.Detail });
					transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = consultaFinOutput.MoradaFundoGarantia, Source = "MoradaFundoGarantia", Type = FieldPresentationType.Detail });
					transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = consultaFinOutput.CodigoPostalFundoGarantia, Source = "CodigoPostalFundoGarantia", Type = FieldPresentationType.Detail });
					transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = consultaFinOutput.TelefoneFundoGarantia, Source = "TelefoneFundoGarantia", Type = FieldPresentationType.Detail });
					transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = consultaFinOutput.FaxFundoGarantia, Source = "FaxFundoGarantia", Type = FieldPresentationType.Detail });
					// The nominal rates come from the product in EvreTor, not from
					// consultaFinOutput, and use default ToString formatting. The savings-detail
					// branch below prints its rates with three decimals instead.
					transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = EvreTor.Instance.ProdutoConstituir?.TaxaLiquida.ToString(), Source = "TaxaAnualNominalLiquida", Type = FieldPresentationType.Detail });
					transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = EvreTor.Instance.ProdutoConstituir?.Taxa.ToString(), Source = "TaxaAnualNominalBruta", Type = FieldPresentationType.Detail });
					// RetencaoImposto and RetencaoImpostoAcores arrive as strings and are parsed
					// with InvariantCulture, so the dot is the decimal separator: "28.00" parses
					// to 28.00 before ToAmountWithoutCurrencyChar. A null string throws
					// ArgumentNullException out of this lambda.
					transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = decimal.Parse(consultaFinOutput.RetencaoImposto, CultureInfo.InvariantCulture).ToAmountWithoutCurrencyChar(), Source = "RetencaoImposto", Type = FieldPresentationType.Detail });
					transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = decimal.Parse(consultaFinOutput.RetencaoImpostoAcores, CultureInfo.InvariantCulture).ToAmountWithoutCurrencyChar(), Source = "RetencaoAcores", Type = FieldPresentationType.Detail });
				}
				else if (finPoupancaOutput != null)
				{
					// This branch takes the customer number and name from AccountsManager instead
					// of a consultation. The contract number comes from
					// EvreTor.Instance.SavingsAccountId.
					transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = AccountsManager.AccountAssociatedData.CustomerNumber, Source = "NumeroCliente", Type = FieldPresentationType.Detail });
					transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = AccountsManager.AccountAssociatedData.CustomerName, Source = "NomeCliente", Type = FieldPresentationType.Detail });
					transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = finPoupancaOutput.Detalhe.N_Conta, Source = "NumeroConta", Type = FieldPresentationType.Detail });
					transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = EvreTor.Instance.SavingsAccountId, Source = "ContratoNumero", Type = FieldPresentationType.Detail });
					transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = finPoupancaOutput.Detalhe.Montante_Minimo_Abertura.ToAmountFormat("€"), Source = "MontanteMinimoAbertura", Type = FieldPresentationType.Detail });
					transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = finPoupancaOutput.Detalhe.Montante_Maximo.ToAmountFormat("€"), Source = "MontanteMaximoAbertura", Type = FieldPresentationType.Detail });
					transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = 0.00M.ToAmountFormat("€"), Source = "SaldoMinimoManutencao", Type = FieldPresentationType.Detail });
					transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = decimal.Parse(finPoupancaOutput.Detalhe.Retencao_De_Imposto, CultureInfo.InvariantCulture).ToAmountWithoutCurrencyChar(), Source = "RetencaoImposto", Type = FieldPresentationType.Detail });
					// This branch still takes RetencaoImpostoAcores from consultaFinOutput. When
					// consultaFinOutput is null, the field is sent as null.
					transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = consultaFinOutput == null ? null : decimal.Parse(consultaFinOutput.RetencaoImpostoAcores, CultureInfo.InvariantCulture).ToAmountWithoutCurrencyChar(), Source = "RetencaoAcores", Type = FieldPresentationType.Detail });
					// Only the first fixed-rate entry is used, and an empty list adds no rate
					// fields. Each rate is parsed with InvariantCulture and printed with three
					// decimals, so "2.5" becomes 2.500, using the current culture's decimal
					// separator.
					var taxaFixa = finPoupancaOutput.Detalhe.Taxa_Fixa.FirstOrDefault();
					if (taxaFixa != null)
					{
						transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = decimal.Parse(taxaFixa.Taxa_Anual_Nominal_Bruta, CultureInfo.InvariantCulture).ToString("0.000"), Source = "TaxaAnualNominalBruta", Type = FieldPresentationType.Detail });
						transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = decimal.Parse(taxaFixa.Taxa_Anual_Nominal_Liquida, CultureInfo.InvariantCulture).ToString("0.000"), Source = "TaxaAnualNominalLiquida", Type = FieldPresentationType.Detail });
					}
					// The Instituicao_ properties and Nome_Da_Caixa of Detalhe go under the same
					// Source names the pre-contract branch uses, so the template reads one set of
					// keys in either case.
					transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = finPoupancaOutput.Detalhe.Instituicao_Email, Source = "EmailCaixa", Type = FieldPresentationType.Detail });
					transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = finPoupancaOutput.Detalhe.Nome_Da_Caixa, Source = "NomeCaixa", Type = FieldPresentationType.Detail });
					transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = finPoupancaOutput.Detalhe.Instituicao_Morada, Source = "Morada1Caixa", Type = FieldPresentationType.Detail });
					transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = finPoupancaOutput.Detalhe.Instituicao_Localidade, Source = "LocalidadeCaixa", Type = FieldPresentationType.Detail });
					transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = finPoupancaOutput.Detalhe.Instituicao_Codigo_Postal, Source = "CodigoPostalCaixa", Type = FieldPresentationType.Detail });
					transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = finPoupancaOutput.Detalhe.Instituicao_Telefone, Source = "TelefoneCaixa", Type = FieldPresentationType.Detail });
					transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = finPoupancaOutput.Detalhe.Instituicao_Fax, Source = "FaxCaixa", Type = FieldPresentationType.Detail });
					transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = finPoupancaOutput.Detalhe.Nome_Fundo_Garantia, Source = "NomeFundoGarantia", Type = FieldPresentationType.Detail });
					transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = finPoupancaOutput.Detalhe.Instituicao_Morada, Source = "MoradaFundoGarantia", Type = FieldPresentationType.Detail });
					transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = finPoupancaOutput.Detalhe.Instituicao_Codigo_Postal, Source = "CodigoPostalFundoGarantia", Type = FieldPresentationType.Detail });
					transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = finPoupancaOutput.Detalhe.Instituicao_Telefone, Source = "TelefoneFundoGarantia", Type = FieldPresentationType.Detail });
					transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = finPoupancaOutput.Detalhe.Instituicao_Fax, Source = "FaxFundoGarantia", Type = FieldPresentationType.Detail });
				}

				// toReturn and toSave pass straight through to PdfData.IsToReturn and IsToSave.
				// The result is the OutputData the service returns, or an empty one after an
				// error.
				return await CreatePDFFromNothingWithReturnAsync(transactionData, toReturn, toSave).ConfigureAwait(false);
			});
		}

		/// <summary>
		/// Specific conditions for savings (template 253). consultaFinOutput wins when both sources
		/// are given. The savings branch reads Morada, Telefone and Fax from Detalhe, not the
		/// Instituicao_ properties the FIN sheet uses. With neither source, only the four base
		/// fields are sent.
		/// </summary>
		public static Task<OutputData> CreateCGPDFAsync(bool toReturn, bool toSave, ConsultaFinPoupancaOutputData finPoupancaOutput = null, ConsultaFINOutputData consultaFinOutput = null)
		{
			return Task.Run(async () =>
			{
				TransactionData transactionData = new TransactionData
				{
					AccountNumber = EvreTor.Instance.SavingsDOAccount,
					WebMethodName = "Condições Específicas da Poupança",
					PdfTemplateId = "253",
					InicialDetailFields = new List<TransactionDetailFieldData>
					{
						new TransactionDetailFieldData { Data = CAOnlineSession.Current.SubscriptionId, Source = "SubscriptionId", Type = FieldPresentationType.Detail },
						new TransactionDetailFieldData { Data = AccountsManager.SelectedAccount.AccountNumber, Source = "NrCtaDOAssociada", Type = FieldPresentationType.Detail },
						new TransactionDetailFieldData { Data = AccountsManager.AccountAssociatedData.CustomerName, Source = "customerName", Type = FieldPresentationType.Detail },
						new TransactionDetailFieldData { Data = CanalAlriTo, Source = "Canal", Type = FieldPresentationType.Detail }
					}
				};

				if (consultaFinOutput != null)
				{
					transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = consultaFinOutput.NomeCaixa, Source = "NomeCaixa", Type = FieldPresentationType.Detail });
					transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = consultaFinOutput.Morada1Caixa, Source = "Morada1Caixa", Type = FieldPresentationType.Detail });
					transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = consultaFinOutput.TelefoneCaixa, Source = "TelefoneCaixa", Type = FieldPresentationType.Detail });
					transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = consultaFinOutput.FaxCaixa, Source = "FaxCaixa", Type = FieldPresentationType.Detail });
				}
				else if (finPoupancaOutput != null)
				{
					transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = finPoupancaOutput.Detalhe.Nome_Da_Caixa, Source = "NomeCaixa", Type = FieldPresentationType.Detail });
					transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = finPoupancaOutput.Detalhe.Morada, Source = "Morada1Caixa", Type = FieldPresentationType.Detail });
					transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = finPoupancaOutput.Detalhe.Telefone, Source = "TelefoneCaixa", Type = FieldPresentationType.Detail });
					transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = finPoupancaOutput.Detalhe.Fax, Source = "FaxCaixa", Type = FieldPresentationType.Detail });
				}

				return await CreatePDFFromNothingWithReturnAsync(transactionData, toReturn, toSave).ConfigureAwait(false);
			});
		}

		/// <summary>
		/// Receipt for total early repayment of a loan (template 258). The capital comes from the
		/// selected credit, and the interest and its tax from CapLiquidationCache, all read at the
		/// moment this runs.
		/// </summary>
		public static void CreatePDFFromTransaction(TransactionOutput transactionOutput, LiquidacaoAntecipadaEmprestimoMobileInput transactionInput)
		{
			TransactionData transactionData = new TransactionData
			{
				InicialDetailFields = new List<TransactionDetailFieldData>
				{
					new TransactionDetailFieldData { Data = transactionOutput.PmcLogEntryID.ToString(), Source = "LogEntryId", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = AccountsManager.AccountAssociatedData.CustomerName, Source = "NomeCliente", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = EvreTor.Instance.SelectedCapCredit.NrConta, Source = "ContratoNumero", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionInput.Input.NrContaDOAssociada, Source = "ContaDO", Type = FieldPresentationType.Detail }
				}
			};

			// Total is the sum of these three values: capital 1000.00, interest 12.50 and tax 0.50
			// give 1013.00.
			decimal debitCapital = EvreTor.Instance.SelectedCapCredit.MontanteDivida;
			decimal debitInterest = EvreTor.Instance.CapLiquidationCache.Juros;
			decimal debitInterestTax = EvreTor.Instance.CapLiquidationCache.JurosTax;

			transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = debitCapital.ToAmountFormat(), Source = "MontanteDivida", Type = FieldPresentationType.Detail });
			// DataReembolso uses DateTime.Now at the moment the receipt is built. DataOperacao
			// below adds the time as HH:mm.
			transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = DateTime.Now.ToString("dd-MM-yyyy"), Source = "DataReembolso", Type = FieldPresentationType.Detail });
			transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = "Reembolso Antecipado Total", Source = "WebMethodFriendlyName", Type = FieldPresentationType.Detail });
			transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = debitInterest.ToAmountFormat(), Source = "JuroDecorrido", Type = FieldPresentationType.Detail });
			transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = debitInterestTax.ToAmountFormat(), Source = "ImpostoSelo", Type = FieldPresentationType.Detail });
			transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = (debitCapital + debitInterest + debitInterestTax).ToAmountFormat(), Source = "Total", Type = FieldPresentationType.Detail });

			transactionData.PdfTemplateId = "258";
			transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = CanalAlriTo, Source = "Canal", Type = FieldPresentationType.Detail });
			transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = "aceite", Source = "Estado", Type = FieldPresentationType.Detail });
			transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = DateTime.Now.ToString("dd-MM-yyyy HH:mm"), Source = "DataOperacao", Type = FieldPresentationType.Detail });
			// The commission amounts come from the input and use the euro-sign format. The debt
			// amounts above use the default ToAmountFormat().
			transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = transactionInput.Input.Comissao.ToAmountFormat("€"), Source = "Comissao", Type = FieldPresentationType.Detail });
			transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = transactionInput.Input.ImpostoSeloComissao.ToAmountFormat("€"), Source = "ImpostoSeloComissao", Type = FieldPresentationType.Detail });
			transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = transactionInput.Input.TotalComissao.ToAmountFormat("€"), Source = "TotalComissao", Type = FieldPresentationType.Detail });
			transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = EvreTor.Instance.LanguageService["Ecra_Message_CapitalSocial", "!EUR ---.---.---,--!", TextResource.MESSAGE], Source = "CapitalSocial", Type = FieldPresentationType.Detail });
			// WebMethodName is empty for the loan receipts. AccountNumber is never set, so the
			// request carries TransactionData's default for it.
			transactionData.WebMethodName = string.Empty;
			transactionData.LogEntryId = transactionOutput.PmcLogEntryID;

			CreatePDFFromTransaction(transactionOutput, transactionData);
		}

		/// <summary>
		/// Receipt for a partial early repayment (template 257). The repaid amount comes from the
		/// input. The commission and its tax come from CapLiquidationCache.
		/// </summary>
		public static void CreatePDFFromTransaction(TransactionOutput transactionOutput, AmortizacaoEmprestimoMobileInput transactionInput)
		{
			TransactionData transactionData = new TransactionData
			{
				InicialDetailFields = new List<TransactionDetailFieldData>
				{
					new TransactionDetailFieldData { Data = transactionOutput.PmcLogEntryID.ToString(), Source = "LogEntryId", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = AccountsManager.AccountAssociatedData.CustomerName, Source = "NomeCliente", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = EvreTor.Instance.SelectedCapCredit.NrConta, Source = "ContratoNumero", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionInput.Input.NrContaDOAssociada, Source = "ContaDO", Type = FieldPresentationType.Detail }
				}
			};

			transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = "Reembolso Antecipado Parcial", Source = "WebMethodFriendlyName", Type = FieldPresentationType.Detail });
			transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = transactionInput.Input.Montante.ToAmountFormat(), Source = "MontanteReembolsar", Type = FieldPresentationType.Detail });
			transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = DateTime.Now.ToString("dd-MM-yyyy"), Source = "DataReembolso", Type = FieldPresentationType.Detail });
			transactionData.PdfTemplateId = "257";

			decimal comission = EvreTor.Instance.CapLiquidationCache.Comission;
			decimal comissionTax = EvreTor.Instance.CapLiquidationCache.ComissionTax;

			transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = CanalAlriTo, Source = "Canal", Type = FieldPresentationType.Detail });
			transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = "aceite", Source = "Estado", Type = FieldPresentationType.Detail });
			transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = DateTime.Now.ToString("dd-MM-yyyy HH:mm"), Source = "DataOperacao", Type = FieldPresentationType.Detail });
			transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = comission.ToAmountFormat(), Source = "Comissao", Type = FieldPresentationType.Detail });
			transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = comissionTax.ToAmountFormat(), Source = "ImpostoSeloComissao", Type = FieldPresentationType.Detail });
			// TotalComissao is the sum of commission and tax: 5.00 plus 0.20 gives 5.20.
			transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = (comission + comissionTax).ToAmountFormat(), Source = "TotalComissao", Type = FieldPresentationType.Detail });
			transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = EvreTor.Instance.LanguageService["Ecra_Message_CapitalSocial", "!EUR ---.---.---,--!", TextResource.MESSAGE], Source = "CapitalSocial", Type = FieldPresentationType.Detail });
			transactionData.WebMethodName = string.Empty;
			transactionData.LogEntryId = transactionOutput.PmcLogEntryID;

			CreatePDFFromTransaction(transactionOutput, transactionData);
		}

		/// <summary>
		/// Receipt for a loan revocation (template 259). The debt figures come from the selected
		/// credit and CapLiquidationCache. Total is the cache's TotalAmount, not a sum computed
		/// here. The request status depends on whether the cache reports enough balance.
		/// </summary>
		public static void CreatePDFFromTransaction(TransactionOutput transactionOutput, RevogacaoEmprestimoMobileInput transactionInput)
		{
			TransactionData transactionData = new TransactionData
			{
				InicialDetailFields = new List<TransactionDetailFieldData>
				{
					new TransactionDetailFieldData { Data = transactionOutput.PmcLogEntryID.ToString(), Source = "LogEntryId", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = AccountsManager.AccountAssociatedData.CustomerName, Source = "NomeCliente", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = "Revogação", Source = "WebMethodFriendlyName", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = EvreTor.Instance.SelectedCapCredit.NrConta, Source = "ContratoNumero", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionInput.Input.NrContaDOAssociada, Source = "ContaDO", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = EvreTor.Instance.SelectedCapCredit.MontanteDivida.ToAmountFormat(), Source = "MontanteDivida", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = DateTime.Now.ToString("dd-MM-yyyy"), Source = "DataRevogacao", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = EvreTor.Instance.CapLiquidationCache.Juros.ToAmountFormat(), Source = "JuroDecorrido", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = EvreTor.Instance.CapLiquidationCache.JurosTax.ToAmountFormat(), Source = "ImpostoSelo", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = EvreTor.Instance.CapLiquidationCache.TotalAmount.ToAmountFormat(), Source = "Total", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = CanalAlriTo, Source = "Canal", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = EvreTor.Instance.LanguageService["Ecra_Message_CapitalSocial", "!EUR ---.---.---,--!", TextResource.MESSAGE], Source = "CapitalSocial", Type = FieldPresentationType.Detail }
				}
			};

			// With enough balance the status is "Aceite". Otherwise it is "Submetido", and an
			// informative text asking the customer to visit the branch is added under
			// TextoInformativo.
			if (EvreTor.Instance.CapLiquidationCache.HasEnoughBalance)
			{
				transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = "Aceite", Source = "EstadoPedido", Type = FieldPresentationType.Detail });
			}
			else
			{
				transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = "Submetido", Source = "EstadoPedido", Type = FieldPresentationType.Detail });
				transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = "O seu pedido de revogação, que foi recebido, exige o reembolso integral da quantia mutuada acrescida de juro diário. Dirija-se, por favor, à sua agência do Banco Exemplo para efectuar esse reembolso.", Source = "TextoInformativo", Type = FieldPresentationType.Detail });
			}
			transactionData.PdfTemplateId = "259";
			transactionData.WebMethodName = string.Empty;
			transactionData.LogEntryId = transactionOutput.PmcLogEntryID;

			CreatePDFFromTransaction(transactionOutput, transactionData);
		}

		/// <summary>
		/// Builds the same revocation receipt with the same template as the
		/// RevogacaoEmprestimoMobileInput overload, under a different method name. Here ContaDO
		/// comes from the selected credit's NrContaAssociada instead of the input.
		/// </summary>
		public static void CreatePDFTransaction(TransactionOutput transactionOutput, PedidoRevogacaoEmprestimoMobileInput pedidoRevogacaoInput)
		{
			TransactionData transactionData = new TransactionData
			{
				InicialDetailFields = new List<TransactionDetailFieldData>
				{
					new TransactionDetailFieldData { Data = transactionOutput.PmcLogEntryID.ToString(), Source = "LogEntryId", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = AccountsManager.AccountAssociatedData.CustomerName, Source = "NomeCliente", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = "Revogação", Source = "WebMethodFriendlyName", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = EvreTor.Instance.SelectedCapCredit.NrConta, Source = "ContratoNumero", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = EvreTor.Instance.SelectedCapCredit.NrContaAssociada, Source = "ContaDO", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = EvreTor.Instance.SelectedCapCredit.MontanteDivida.ToAmountFormat(), Source = "MontanteDivida", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = DateTime.Now.ToString("dd-MM-yyyy"), Source = "DataRevogacao", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = EvreTor.Instance.CapLiquidationCache.Juros.ToAmountFormat(), Source = "JuroDecorrido", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = EvreTor.Instance.CapLiquidationCache.JurosTax.ToAmountFormat(), Source = "ImpostoSelo", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = EvreTor.Instance.CapLiquidationCache.TotalAmount.ToAmountFormat(), Source = "Total", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = CanalAlriTo, Source = "Canal", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = EvreTor.Instance.LanguageService["Ecra_Message_CapitalSocial", "!EUR ---.---.---,--!", TextResource.MESSAGE], Source = "CapitalSocial", Type = FieldPresentationType.Detail },
				}
			};

			if (EvreTor.Instance.CapLiquidationCache.HasEnoughBalance)
			{
				transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = "Aceite", Source = "EstadoPedido", Type = FieldPresentationType.Detail });
			}
			else
			{
				transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = "Submetido", Source = "EstadoPedido", Type = FieldPresentationType.Detail });
				transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = "O seu pedido de revogação, que foi recebido, exige o reembolso integral da quantia mutuada acrescida de juro diário. Dirija-se, por favor, à sua agência do Banco Exemplo para efectuar esse reembolso.", Source = "TextoInformativo", Type = FieldPresentationType.Detail });
			}

			transactionData.PdfTemplateId = "259";
			transactionData.WebMethodName = string.Empty;
			transactionData.LogEntryId = transactionOutput.PmcLogEntryID;

			CreatePDFFromTransaction(transactionOutput, transactionData);
		}

		/// <summary>
		/// Maps a transfer operation code to its Portuguese name: "07" Rendas, "08" Ordenados, "09"
		/// Fornecedores, "12" Transferência. Any other code, null included, goes to default and
		/// gives an empty string.
		/// </summary>
		public static string GetOperationNameFromCode(string operationCode)
		{
			switch (operationCode)
			{
				case "07":
					return "Rendas";
				case "08":
					return "Ordenados";
				case "09":
					return "Fornecedores";
				case "12":
					return "Transferência";
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Expands a coded term into readable text. Digits are copied as they are, 'Y' becomes "
		/// Anos", 'D' becomes " Dias", and every other non-digit becomes " Meses". So "1Y" gives "1
		/// Anos", "366D" gives "366 Dias", and "6m" gives "6 Meses" because lowercase falls to
		/// default. An empty string gives an empty result, and a null argument throws on
		/// ToCharArray.
		/// </summary>
		public static string ParseDuration(string d)
		{
			char[] charArray = d.ToCharArray();
			StringBuilder completeString = new StringBuilder();

			foreach (char c in charArray)
			{
				// char.IsDigit accepts any Unicode decimal digit, not only 0 to 9.
				if (char.IsDigit(c))
				{
					completeString.Append(c);
				}
				else
				{
					switch (c)
					{
						case 'Y':
							completeString.Append(" Anos");
							break;
						case 'D':
							completeString.Append(" Dias");
							break;
						default:
							completeString.Append(" Meses");
							break;
					}
				}
			}
			return completeString.ToString();
		}

		/// <summary>
		/// Shared sender for the receipt overloads. As an async void method, it cannot be awaited
		/// and cannot throw to its caller. Every exception is caught here and passed to
		/// AnalyticsService with CreatePdfFromTransactionError.
		/// </summary>
		public static async void CreatePDFFromTransaction(TransactionOutput transactionOutput, TransactionData transactionData)
		{
			try
			{
				TransactionDetailsData transactionInput = new TransactionDetailsData
				{
					LogEntryId = transactionOutput.PmcLogEntryID
				};

				// Fields are resolved with the Portuguese language, whatever the app's current
				// language is.
				LanguageService language = await LanguageService.GetLanguagePortuguese();
				// CreateTransaction builds a Transaction from the data. BusinessUserName is then
				// set to the current customer name before the helper runs.
				Transaction transaction = transactionData.CreateTransaction();
				transaction.BusinessUserName = AccountsManager.AccountAssociatedData.CustomerName;
				await TransactionHelper.GetTransactionData(transaction, transactionData, language); //update actual values to fill PDF

				// PopulateLista runs after GetTransactionData. The merge below reads the lists
				// only after both have run, so anything they set on transactionData reaches the
				// PDF.
				TransactionHelper.PopulateLista(transactionData, language);

				// The merge starts from the initial fields and appends the transaction, commission
				// and additional fields, in that order, skipping any null list. LINQ Union also
				// drops elements that compare equal under the type's default equality, so only
				// equal objects collapse to one entry.
				List<TransactionDetailFieldData> fieldsToPdf = transactionData.InicialDetailFields;
				if (transactionData.TransactionDetailFields != null)
				{
					fieldsToPdf = fieldsToPdf.Union(transactionData.TransactionDetailFields).ToList();
				}

				if (transactionData.ComissaoDetailFields != null)
				{
					fieldsToPdf = fieldsToPdf.Union(transactionData.ComissaoDetailFields).ToList();
				}

				if (transactionData.PdfAditionalFields != null)
				{
					fieldsToPdf = fieldsToPdf.Union(transactionData.PdfAditionalFields).ToList();
				}

				// The operation's payload, if any, travels to the service through an
				// AuthorizeOutput.
				AuthorizeOutput output = new AuthorizeOutput
				{
					Payload = transactionOutput.Payload != null ? transactionOutput.Payload : null
				};

				CreatePDF _service;
				_service = new CreatePDF();
				// LogEntryId is converted to text for PdfData. This overload does not set
				// IsToReturn or IsToSave, so PdfData keeps its defaults for them, and the result
				// of Invoke is not used.
				await _service.Invoke(new PdfData
				{
					Fields = fieldsToPdf,
					LogEntryId = Convert.ToString(transactionData.LogEntryId),
					WebMethodName = transactionData.WebMethodName,
					PdfTemplateId = transactionData.PdfTemplateId,
					Output = output,
					AccountNumber = transactionData.AccountNumber,
				});
			}
			catch(Exception ex)
			{
				// Errors from any step end here, including language loading, the helpers and the
				// service call. The caller is not told.
				EvreTor.Instance.AnalyticsService.ReportError(ex, AnalyticsEvents.CreatePdfFromTransactionError);
			}
		}

		/// <summary>
		/// Follows the same steps as the TransactionData overload of CreatePDFFromTransaction, with
		/// the same error reporting. The savings top-up and savings opening receipts send through
		/// this method.
		/// </summary>
		public static async void CreatePDFFromMethodOutput(TransactionOutput transactionOutput, TransactionData transactionData)
		{
			try
			{
				TransactionDetailsData transactionInput = new TransactionDetailsData
				{
					LogEntryId = transactionOutput.PmcLogEntryID
				};

				LanguageService language = await LanguageService.GetLanguagePortuguese();
				Transaction transaction = transactionData.CreateTransaction();
				transaction.BusinessUserName = AccountsManager.AccountAssociatedData.CustomerName;
				await TransactionHelper.GetTransactionData(transaction, transactionData, language); //update actual values to fill PDF

				TransactionHelper.PopulateLista(transactionData, language);

				List<TransactionDetailFieldData> fieldsToPdf = transactionData.InicialDetailFields;
				if (transactionData.TransactionDetailFields != null)
				{
					fieldsToPdf = fieldsToPdf.Union(transactionData.TransactionDetailFields).ToList();
				}

				if (transactionData.ComissaoDetailFields != null)
				{
					fieldsToPdf = fieldsToPdf.Union(transactionData.ComissaoDetailFields).ToList();
				}

				if (transactionData.PdfAditionalFields != null)
				{
					fieldsToPdf = fieldsToPdf.Union(transactionData.PdfAditionalFields).ToList();
				}

				AuthorizeOutput output = new AuthorizeOutput
				{
					Payload = transactionOutput.Payload != null ? transactionOutput.Payload : null
				};

				CreatePDF _service;
				_service = new CreatePDF();
				await _service.Invoke(new PdfData
				{
					Fields = fieldsToPdf,
					LogEntryId = Convert.ToString(transactionData.LogEntryId),
					WebMethodName = transactionData.WebMethodName,
					PdfTemplateId = transactionData.PdfTemplateId,
					Output = output,
					AccountNumber = transactionData.AccountNumber
				});
			}
			catch (Exception ex)
			{
				EvreTor.Instance.AnalyticsService.ReportError(ex, AnalyticsEvents.CreatePdfFromTransactionError);
			}
		}

		/// <summary>
		/// Sender for the document methods. Unlike the receipt senders, it returns the service's
		/// OutputData, sends no payload, and passes IsToReturn and IsToSave. Any exception is
		/// reported to AnalyticsService and an empty OutputData is returned, so callers always get
		/// a result object.
		/// </summary>
		public static async Task<OutputData> CreatePDFFromNothingWithReturnAsync(TransactionData transactionData, bool toReturn, bool toSave)
		{
			try
			{
				// ConfigureAwait(false) lets the rest of this method continue on whatever thread
				// completes the language load, instead of returning to the caller's context.
				LanguageService language = await LanguageService.GetLanguagePortuguese().ConfigureAwait(false);
				Transaction transaction = transactionData.CreateTransaction();
				transaction.BusinessUserName = AccountsManager.AccountAssociatedData.CustomerName;
				await TransactionHelper.GetTransactionData(transaction, transactionData, language); //update actual values to fill PDF

				TransactionHelper.PopulateLista(transactionData, language);

				List<TransactionDetailFieldData> FieldsToPdf = transactionData.InicialDetailFields;
				if (transactionData.TransactionDetailFields != null)
				{
					FieldsToPdf = FieldsToPdf.Union(transactionData.TransactionDetailFields).ToList();
				}

				if (transactionData.ComissaoDetailFields != null)
				{
					FieldsToPdf = FieldsToPdf.Union(transactionData.ComissaoDetailFields).ToList();
				}

				if (transactionData.PdfAditionalFields != null)
				{
					FieldsToPdf = FieldsToPdf.Union(transactionData.PdfAditionalFields).ToList();
				}

				AuthorizeOutput output = new AuthorizeOutput();

				CreatePDF _service;
				_service = new CreatePDF();
				// A null merged list is replaced by an empty list before sending.
				return await _service.Invoke(new PdfData
				{
					Fields = FieldsToPdf ?? new List<TransactionDetailFieldData>(),
					LogEntryId = Convert.ToString(transactionData.LogEntryId),
					WebMethodName = transactionData.WebMethodName,
					PdfTemplateId = transactionData.PdfTemplateId,
					Output = output,
					AccountNumber = transactionData.AccountNumber,
					IsToReturn = toReturn,
					IsToSave = toSave
				}).ConfigureAwait(false);
			}
			catch (Exception ex)
			{
				EvreTor.Instance.AnalyticsService.ReportError(ex, AnalyticsEvents.CreatePdfFromTransactionError);
				// After an error the caller receives a fresh OutputData with default values.
				return new OutputData();
			}
		}

		/// <summary>
		/// Depositor information sheet. Product "3353" or "3354" in consultaFinOutput selects
		/// template 328; any other product, or a null consultaFinOutput, keeps 172. The fields are
		/// built on the caller's thread and only the send runs in Task.Run, so a failing read such
		/// as a null Detalhe throws synchronously from this method.
		/// </summary>
		public static Task<OutputData> CreateFIDPDFAsync(bool toReturn, bool toSave, ConsultaFinPoupancaOutputData finPoupancaOutput = null, ConsultaFINOutputData consultaFinOutput = null)
		{
			TransactionData transactionData = new TransactionData
			{
				WebMethodName = "Ficha de Informação de Depositante",
				PdfTemplateId = "172",
				InicialDetailFields = new List<TransactionDetailFieldData>()
			};

			if (consultaFinOutput?.Produto == "3353" || consultaFinOutput?.Produto == "3354")
			{
				transactionData.PdfTemplateId = "328";
			}

			if (consultaFinOutput != null)
			{
				transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = consultaFinOutput.NomeCaixa, Source = "Caixa", Type = FieldPresentationType.Detail });
				// ComClientes is a fixed "0" in both branches. With neither source given, the list
				// stays empty and only the template and name are sent.
				transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = "0", Source = "ComClientes", Type = FieldPresentationType.Detail });

			}
			else if (finPoupancaOutput != null)
			{
				transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = finPoupancaOutput.Detalhe.Nome_Da_Caixa, Source = "Caixa", Type = FieldPresentationType.Detail });
				transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = "0", Source = "ComClientes", Type = FieldPresentationType.Detail });
			}
			return Task.Run(async () => await CreatePDFFromNothingWithReturnAsync(transactionData, toReturn, toSave).ConfigureAwait(false));
		}

		/// <summary>
		/// General conditions for a card request (template 285). Customer number and name come from
		/// AccountsManager; the header lines, city, RalText and CCAMStatus come from docData.
		/// docData must be non-null, because it is read here on the caller's thread before
		/// Task.Run.
		/// </summary>
		public static Task<OutputData> CreateCardRequestCGPDFAsync(bool toReturn, bool toSave, GeneralConditionsDocData docData)
		{
			TransactionData transactionData = new TransactionData
			{
				WebMethodName = "Condições Gerais Particulares",
				PdfTemplateId = "285",
				InicialDetailFields = new List<TransactionDetailFieldData>()
			};

			transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = AccountsManager.AccountAssociatedData.CustomerNumber, Source = "NrCliente", Type = FieldPresentationType.Detail });
			transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = AccountsManager.AccountAssociatedData.CustomerName, Source = "NomeCliente", Type = FieldPresentationType.Detail });
			transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = docData.Header1, Source = "CabecalhoLinha1", Type = FieldPresentationType.Detail });
			transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = docData.Header2, Source = "CabecalhoLinha2", Type = FieldPresentationType.Detail });
			transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = docData.Header3, Source = "CabecalhoLinha3", Type = FieldPresentationType.Detail });
			transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = docData.FooterCity, Source = "LocalidadeCCAM", Type = FieldPresentationType.Detail });
			transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = docData.RalText, Source = "TextoRAL", Type = FieldPresentationType.Detail });
			transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = docData.CCAMStatus, Source = "CaixaCentral", Type = FieldPresentationType.Detail });

			return Task.Run(async () => await CreatePDFFromNothingWithReturnAsync(transactionData, toReturn, toSave).ConfigureAwait(false));
		}

		/// <summary>
		/// Sends a template that needs only the customer number, without TransactionData or
		/// TransactionHelper. The flag order is isToSave before isToReturn, the reverse of the
		/// other document methods. ClientId, AccountNumber and the single NrCliente field all carry
		/// the customer number. When logEntryId is omitted, its default value is sent. Any
		/// exception returns an OutputData with HasError set, without reporting to
		/// AnalyticsService.
		/// </summary>
		public static async Task<OutputData> CreateTorvaBexDocsPDFAsync(string templateId, bool isToSave, bool isToReturn, string docName, long logEntryId = 123123L)
		{
			try
			{
				AuthorizeOutput output = new AuthorizeOutput();

				CreatePDF _service;
				_service = new CreatePDF();
				return await _service.Invoke(new PdfData
				{
					Fields = new List<TransactionDetailFieldData>
					{
						new TransactionDetailFieldData { Data = AccountsManager.AccountAssociatedData.CustomerNumber, Source = "NrCliente", Type = FieldPresentationType.Detail }
					},
					ClientId = AccountsManager.AccountAssociatedData.CustomerNumber,
					PdfTemplateId = templateId,
					LogEntryId = logEntryId.ToString(),
					Output = output,
					IsToReturn = isToReturn,
					IsToSave = isToSave,
					AccountNumber = AccountsManager.AccountAssociatedData.CustomerNumber,
					WebMethodName = docName
				}).ConfigureAwait(false);
			}
			catch (Exception)
			{
				return new OutputData { HasError = true };
			}
		}

		/// <summary>
		/// General conditions for term deposits (template 55). With consultaFinOutput, three header
		/// lines and further details are composed from its fields. Without it, only the four base
		/// fields are sent.
		/// </summary>
		public static Task<OutputData> CreateDPNET_CGPDFAsync(bool toReturn, bool toSave, ConsultaFinPoupancaOutputData finPoupancaOutput = null, ConsultaFINOutputData consultaFinOutput = null)
		{
			return Task.Run(async () =>
			{
				TransactionData transactionData = new TransactionData
				{
					AccountNumber = EvreTor.Instance.SavingsDOAccount,
					WebMethodName = "Condições Gerais",
					PdfTemplateId = "55",
					InicialDetailFields = new List<TransactionDetailFieldData>
					{
						new TransactionDetailFieldData { Data = CAOnlineSession.Current.SubscriptionId, Source = "SubscriptionId", Type = FieldPresentationType.Detail },
						new TransactionDetailFieldData { Data = AccountsManager.SelectedAccount.AccountNumber, Source = "NrCtaDOAssociada", Type = FieldPresentationType.Detail },
						new TransactionDetailFieldData { Data = AccountsManager.AccountAssociatedData.CustomerName, Source = "customerName", Type = FieldPresentationType.Detail },
						new TransactionDetailFieldData { Data = CanalAlriTo, Source = "Canal", Type = FieldPresentationType.Detail }
					}
				};

				if (consultaFinOutput != null)
				{
					transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = consultaFinOutput.NomeCaixa, Source = "CabecalhoLinha1", Type = FieldPresentationType.Detail });
					// The header lines are plain concatenations: Morada1Caixa "M", TelefoneCaixa
					// "T" and FaxCaixa "F" give "Sede: M - T - F". A null part becomes an empty
					// piece, because string concatenation treats null as empty.
					transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = "Sede: " + consultaFinOutput.Morada1Caixa + " - " + consultaFinOutput.TelefoneCaixa + " - " + consultaFinOutput.FaxCaixa, Source = "CabecalhoLinha2", Type = FieldPresentationType.Detail });
					transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = "Matriculada na Conservatória Registo Comercial de " + consultaFinOutput.Conservatoria + " - NIPC: " + consultaFinOutput.NIFCaixa, Source = "CabecalhoLinha3", Type = FieldPresentationType.Detail });
					transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = consultaFinOutput.CaixaCentral, Source = "CaixaCentral", Type = FieldPresentationType.Detail });
					transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = consultaFinOutput.LocalidadeBalcao, Source = "LocalidadeCCAM", Type = FieldPresentationType.Detail });
					// NomeResponsavel is sent empty, and ComClientes is sent as "0".
					transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = "", Source = "NomeResponsavel", Type = FieldPresentationType.Detail });
					transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = "0", Source = "ComClientes", Type = FieldPresentationType.Detail });
				}

				return await CreatePDFFromNothingWithReturnAsync(transactionData, toReturn, toSave).ConfigureAwait(false);
			});
		}

		/// <summary>
		/// Générer un PDF avec de valeurs pour les Dépôts à Terme
		/// </summary>
		public static void CreatePDFFromTransaction(LiquidacaoParcialOutput transactionOutput, LiquidacaoParcialMobileInput transactionInput)
		{
			// No AccountNumber is set; the deposit account and the linked account appear only as
			// the ContaDP and NrDoAssociada fields. The TaxaJuro field carries the output's
			// JuroBruto, formatted as an amount.
			TransactionData transactionData = new TransactionData
			{
				InicialDetailFields = new List<TransactionDetailFieldData>
				{
					new TransactionDetailFieldData { Data = transactionInput.Input.MontanteLiquidacaoParcial.ToAmountFormat(), Source = "MontanteLiquidacaoParcial", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = "Liquidação Parcial de Depósito a Prazo", Source = "WebMethodFriendlyName", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionOutput.SaldoDisponivel.ToAmountFormat(), Source = "SaldoDisponivel", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionOutput.JuroBruto.ToAmountFormat(), Source = "TaxaJuro", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionOutput.CodIRS_IRC, Source = "CodIRS_IRC", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionInput.Input.ContaDP, Source = "ContaDP", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionInput.Input.NrDoAssociada, Source = "NrDoAssociada", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionOutput.MontantePenalizacao.ToAmountFormat(), Source = "MontantePenalizacao", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = AccountsManager.AccountAssociatedData.CustomerName, Source = "customerName", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = Convert.ToString(transactionOutput.PmcLogEntryID), Source = "LogEntryId", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = CanalAlriTo, Source = "Canal", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = EvreTor.Instance.LanguageService["Ecra_Message_CapitalSocial", "!EUR ---.---.---,--!", TextResource.MESSAGE], Source = "CapitalSocial", Type = FieldPresentationType.Detail }
				},
				LogEntryId = transactionOutput.PmcLogEntryID,
				WebMethodName = "LiquidacaoParcial",
				PdfTemplateId = "118"
			};

			CreatePDFFromTransaction(transactionOutput, transactionData);
		}

		/// <summary>
		/// Total term-deposit liquidation receipt (template 119). It mirrors the partial one field
		/// for field, with MontanteLiquidacaoTotal in place of the partial amount.
		/// </summary>
		public static void CreatePDFFromTransaction(LiquidacaoTotalOutput transactionOutput, LiquidacaoTotalMobileInput transactionInput)
		{
			TransactionData transactionData = new TransactionData
			{
				InicialDetailFields = new List<TransactionDetailFieldData>
				{
					new TransactionDetailFieldData { Data = transactionInput.Input.MontanteLiquidacaoTotal.ToAmountFormat(), Source = "MontanteLiquidacaoTotal", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = "Liquidação Total de Depósito a Prazo", Source = "WebMethodFriendlyName", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionOutput.SaldoDisponivel.ToAmountFormat(), Source = "SaldoDisponivel", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionOutput.JuroBruto.ToAmountFormat(), Source = "TaxaJuro", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionOutput.CodIRS_IRC, Source = "CodIRS_IRC", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionInput.Input.ContaDP, Source = "ContaDP", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionInput.Input.NrDoAssociada, Source = "NrDoAssociada", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionOutput.MontantePenalizacao.ToAmountFormat(), Source = "MontantePenalizacao", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = AccountsManager.AccountAssociatedData.CustomerName, Source = "customerName", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = Convert.ToString(transactionOutput.PmcLogEntryID), Source = "LogEntryId", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = CanalAlriTo, Source = "Canal", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = EvreTor.Instance.LanguageService["Ecra_Message_CapitalSocial", "!EUR ---.---.---,--!", TextResource.MESSAGE], Source = "CapitalSocial", Type = FieldPresentationType.Detail }
				},
				LogEntryId = transactionOutput.PmcLogEntryID,
				WebMethodName = "LiquidacaoTotal",
				PdfTemplateId = "119"
			};

			CreatePDFFromTransaction(transactionOutput, transactionData);
		}

		/// <summary>
		/// Receipt for opening a term deposit (template 117). Renovacao "0" prints "Não" and any
		/// other value prints "Sim"; a null Renovacao throws on Equals. The selected-product fields
		/// come from DpNetCache.SelectedDP and are null when it is null. The exception is
		/// TaxaAnualNominalBruta, which is then just " %". The deadline date's slashes become
		/// dashes to match dd-MM-yyyy.
		/// </summary>
		public static void CreatePDFFromTransaction(AberturaContaOutput transactionOutput, AberturaContaMobileInput transactionInput)
		{
			TransactionData transactionData = new TransactionData
			{
				InicialDetailFields = new List<TransactionDetailFieldData>
				{
					new TransactionDetailFieldData { Data = "Constituição de Depósito a Prazo", Source = "WebMethodFriendlyName", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionInput.Input.Produto, Source = "Produto", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionInput.Input.Montante.ToAmountFormat(), Source = "Montante", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = "Crédito dos Juros na Conta D.O.", Source = "Capitalizacao", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionInput.Input.NrDOAssociada, Source = "NrDOAssociada", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionInput.Input.NrUnidades.ToString(), Source = "NrUnidades", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionInput.Input.TipoPrazo, Source = "TipoPrazo", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionInput.Input.Renovacao.Equals("0") ? "Não" : "Sim", Source = "Renovacao", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionOutput.MontanteExtenso, Source = "MontanteExtenso", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = transactionOutput.NrContaDepositoPrazo, Source = "NrContaDepositoPrazo", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = EvreTor.Instance.DpNetCache.SelectedDP?.ProductDescription, Source = "DescritivoProduto", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = DateTime.Today.ToString("dd-MM-yyyy"), Source = "DataConstituicao", Type = FieldPresentationType.Detail },

					new TransactionDetailFieldData { Data = EvreTor.Instance.DpNetCache.SelectedDP?.SelectedDeadLineDate.Replace("/", "-"), Source = "DataVencimento", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = EvreTor.Instance.DpNetCache.SelectedDP?.SelectedTanb + " %", Source = "TaxaAnualNominalBruta", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = EvreTor.Instance.DpNetCache.SelectedDP?.SelectedDeadLine, Source = "Prazo", Type = FieldPresentationType.Detail },

					new TransactionDetailFieldData { Data = AccountsManager.AccountAssociatedData.CustomerName, Source = "customerName", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = Convert.ToString(transactionOutput.PmcLogEntryID), Source = "LogEntryId", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = CanalAlriTo, Source = "Canal", Type = FieldPresentationType.Detail },
					new TransactionDetailFieldData { Data = EvreTor.Instance.LanguageService["Ecra_Message_CapitalSocial", "!EUR ---.---.---,--!", TextResource.MESSAGE], Source = "CapitalSocial", Type = FieldPresentationType.Detail }
				},
				LogEntryId = transactionOutput.PmcLogEntryID,
				WebMethodName = "AberturaContaDP",
				PdfTemplateId = "117"                
			};

			CreatePDFFromTransaction(transactionOutput, transactionData);
		}

		/// <summary>
		/// FIN sheet for term deposits. Product 3353 uses template 327; every other product, and a
		/// null consultaFinOutput, uses 329. Without consultaFinOutput, the base list sends a null
		/// RetencaoImposto.
		/// Prazo, DataVencimento and RetencaoImposto are added here and again in the block below,
		/// raw the first time and reformatted the second. Each of those Sources therefore appears
		/// twice in the list.
		/// </summary>
		public static Task<OutputData> CreateDPNET_FINPDFAsync(bool toReturn, bool toSave, ConsultaFinPoupancaOutputData finPoupancaOutput = null, ConsultaFINOutputData consultaFinOutput = null, string escalao = "", bool isPreContract = false)
		{
			// The whole build runs on the thread pool. A parse failure in the consultation branch
			// faults the returned Task and never reaches the error handling in
			// CreatePDFFromNothingWithReturnAsync.
			return Task.Run(async () =>
			{
				TransactionData transactionData = new TransactionData
				{
					WebMethodName = "Ficha de Informação Normalizada",
					PdfTemplateId = consultaFinOutput?.Produto == "3353" ? "327" : "329",
					InicialDetailFields = new List<TransactionDetailFieldData>
					{
						new TransactionDetailFieldData { Data = CAOnlineSession.Current.SubscriptionId, Source = "SubscriptionId", Type = FieldPresentationType.Detail },
						new TransactionDetailFieldData { Data = AccountsManager.SelectedAccount.AccountNumber, Source = "NrCtaDOAssociada", Type = FieldPresentationType.Detail },
						new TransactionDetailFieldData { Data = EvreTor.Instance.DpNetCache.SelectedDP?.SelectedDeadLine, Source = "Prazo", Type = FieldPresentationType.Detail },
						new TransactionDetailFieldData { Data = DateTime.Today.ToString("dd-MM-yyyy"), Source = "DataInicio", Type = FieldPresentationType.Detail },
						new TransactionDetailFieldData { Data = EvreTor.Instance.DpNetCache.SelectedDP?.SelectedDeadLineDate.Replace("/", "-"), Source = "DataVencimento", Type = FieldPresentationType.Detail },
						new TransactionDetailFieldData { Data = consultaFinOutput?.RetencaoImposto, Source = "RetencaoImposto", Type = FieldPresentationType.Detail },
						new TransactionDetailFieldData { Data = AccountsManager.AccountAssociatedData.CustomerName, Source = "customerName", Type = FieldPresentationType.Detail },
						new TransactionDetailFieldData { Data = CanalAlriTo, Source = "Canal", Type = FieldPresentationType.Detail }
					}
				};
				// NrConta, the new deposit's number from DpNetCache, is sent only for a contract
				// sheet. The pre-contract sheet goes without it.
				if(!isPreContract)
					transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = EvreTor.Instance.DpNetCache.DepositAccountNumber, Source = "NrConta", Type = FieldPresentationType.Detail });

				if (consultaFinOutput != null)
				{
					transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = consultaFinOutput.NrCliente, Source = "NrCliente", Type = FieldPresentationType.Detail });
					transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = consultaFinOutput.NomeCliente, Source = "NomeCliente", Type = FieldPresentationType.Detail });
					transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = consultaFinOutput.MontanteMaximoAbertura.ToAmountFormat("€"), Source = "MontanteMaximoAbertura", Type = FieldPresentationType.Detail });
					transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = consultaFinOutput.SaldoMinimoManutencao.ToAmountFormat("€"), Source = "SaldoMinimoManutencao", Type = FieldPresentationType.Detail });
					transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = consultaFinOutput.MontanteMinimoAbertura.ToAmountFormat("€"), Source = "MontanteMinimoAbertura", Type = FieldPresentationType.Detail });
					transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = consultaFinOutput.EmailCaixa, Source = "EmailCaixa", Type = FieldPresentationType.Detail });
					transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = consultaFinOutput.NomeCaixa, Source = "NomeCaixa", Type = FieldPresentationType.Detail });
					transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = consultaFinOutput.Morada1Caixa, Source = "Morada1Caixa", Type = FieldPresentationType.Detail });
					transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = consultaFinOutput.LocalidadeCaixa, Source = "LocalidadeCaixa", Type = FieldPresentationType.Detail });
					transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = consultaFinOutput.CodigoPostalCaixa, Source = "CodigoPostalCaixa", Type = FieldPresentationType.Detail });
					transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = consultaFinOutput.TelefoneCaixa, Source = "TelefoneCaixa", Type = FieldPresentationType.Detail });
					transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = consultaFinOutput.FaxCaixa, Source = "FaxCaixa", Type = FieldPresentationType.Detail });
					transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = consultaFinOutput.NomeFundoGarantia, Source = "NomeFundoGarantia", Type = FieldPresentationType.Detail });
					transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = consultaFinOutput.MoradaFundoGarantia, Source = "MoradaFundoGarantia", Type = FieldPresentationType.Detail });
					transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = consultaFinOutput.CodigoPostalFundoGarantia, Source = "CodigoPostalFundoGarantia", Type = FieldPresentationType.Detail });
					transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = consultaFinOutput.TelefoneFundoGarantia, Source = "TelefoneFundoGarantia", Type = FieldPresentationType.Detail });
					transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = consultaFinOutput.FaxFundoGarantia, Source = "FaxFundoGarantia", Type = FieldPresentationType.Detail });
					transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = EvreTor.Instance.DpNetCache.SelectedDP?.SelectedDeadLine, Source = "Prazo", Type = FieldPresentationType.Detail });
					transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = consultaFinOutput.DataVencimento.Replace("/", "-"), Source = "DataVencimento", Type = FieldPresentationType.Detail });
					transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = decimal.Parse(consultaFinOutput.RetencaoImposto, CultureInfo.InvariantCulture).ToAmountWithoutCurrencyChar(), Source = "RetencaoImposto", Type = FieldPresentationType.Detail });
					transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = decimal.Parse(consultaFinOutput.RetencaoImpostoAcores, CultureInfo.InvariantCulture).ToAmountWithoutCurrencyChar(), Source = "RetencaoAcores", Type = FieldPresentationType.Detail });
					string renovacao;
					// Product 3353 adds the renewal text and, when Renovacao is "1", the period
					// and conditions. Every other product also adds the automatic-renewal and
					// Super texts in that case. Renovacao values other than "0" and "1" add no
					// renewal field at all.
					if (consultaFinOutput.Produto == "3353")
					{
						renovacao = consultaFinOutput.Renovacao;
						switch (renovacao)
						{
							case "0":
								transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = EvreTor.Instance.LanguageService["Message_DPNet_Input_Pdf_Sem_Renovacao", "!Sem Renovação!", TextResource.MESSAGE], Source = "Renovacao", Type = FieldPresentationType.Detail });
								break;
							case "1":
								transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = EvreTor.Instance.LanguageService["Message_DPNet_Input_Pdf_Renovacao", "!Renovação no vencimento.!", TextResource.MESSAGE], Source = "Renovacao", Type = FieldPresentationType.Detail });
								// The period text is a format string whose {0} is filled with
								// consultaFinOutput.Prazo.
								transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = string.Format(EvreTor.Instance.LanguageService["Message_DPNet_Input_Pdf_Periodo", "!A Renovação verifica-se por igual período de tempo ao da sua constituição, ou seja, {0}.!", TextResource.MESSAGE], consultaFinOutput.Prazo), Source = "Periodo", Type = FieldPresentationType.Detail });
								transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = EvreTor.Instance.LanguageService["Message_DPNet_Input_Pdf_Condicoes", "!Condicoes.!", TextResource.MESSAGE], Source = "Condicoes", Type = FieldPresentationType.Detail });

								break;
						}
					}
					else
					{
						renovacao = consultaFinOutput.Renovacao;
						switch (renovacao)
						{
							case "0":
								transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = EvreTor.Instance.LanguageService["Message_DPNet_Input_Pdf_Sem_Renovacao", "!Sem Renovação!", TextResource.MESSAGE], Source = "Renovacao", Type = FieldPresentationType.Detail });
								break;
							case "1":
								transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = EvreTor.Instance.LanguageService["Message_DPNet_Input_Pdf_Renovacao", "!Renovação no vencimento.!", TextResource.MESSAGE], Source = "Renovacao", Type = FieldPresentationType.Detail });
								transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = string.Format(EvreTor.Instance.LanguageService["Message_DPNet_Input_Pdf_Periodo", "!A Renovação verifica-se por igual período de tempo ao da sua constituição, ou seja, {0}.!", TextResource.MESSAGE], consultaFinOutput.Prazo), Source = "Periodo", Type = FieldPresentationType.Detail });
								transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = EvreTor.Instance.LanguageService["Message_DPNet_Input_Pdf_Condicoes", "!Condicoes.!", TextResource.MESSAGE], Source = "Condicoes", Type = FieldPresentationType.Detail });
								transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = EvreTor.Instance.LanguageService["Message_DPNet_Input_Pdf_Automatico", "!O DP Net Super renova automaticamente num DP NET pelo prazo de 366 dias!", TextResource.MESSAGE], Source = "Automatico", Type = FieldPresentationType.Detail });
								transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = EvreTor.Instance.LanguageService["Message_DPNet_Input_Pdf_Super", "!Super!", TextResource.MESSAGE], Source = "Super", Type = FieldPresentationType.Detail });
								break;
						}
					}

					// The rate row is the one whose Escalao equals the selected deadline in lower
					// case, so a deadline "366 Dias" matches Escalao "366 dias". If no row
					// matches, or TaxaFixa is null, no rate fields are added.
					var taxaFixa = consultaFinOutput?.TaxaFixa?.FirstOrDefault(x => x.Escalao == EvreTor.Instance.DpNetCache.SelectedDP?.SelectedDeadLine.ToLower());
					if (taxaFixa != null)
					{
						// Rates are parsed with InvariantCulture and printed with three decimals
						// in the current culture's format.
						transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = decimal.Parse(taxaFixa.TaxaAnualNominalBruta, CultureInfo.InvariantCulture).ToString("0.000"), Source = "TaxaAnualNominalBruta", Type = FieldPresentationType.Detail });
						transactionData.InicialDetailFields.Add(new TransactionDetailFieldData { Data = decimal.Parse(taxaFixa.TaxaAnualNominalLiquida, CultureInfo.InvariantCulture).ToString("0.000"), Source = "TaxaAnualNominalLiquida", Type = FieldPresentationType.Detail });
					}
				}
				return await CreatePDFFromNothingWithReturnAsync(transactionData, toReturn, toSave).ConfigureAwait(false);
			});
		}
	}
}
