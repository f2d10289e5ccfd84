/*
 * Turns a logged banking Transaction into a TransactionData ready for display and PDF output.
 * GetTransactionData copies the log fields, picks a letter code and a title, and deserializes the
 * JSON output body into a method-specific input class. It then fills three row lists through
 * PoupulateInicialDetail, PopulateTransactionDetails and GetPrecario. Rows are
 * TransactionDetailFieldData items built by AddTitle, AddDetail and AddTotal, and their labels
 * come from a language service held in a static field. GetTransactionData and PopulateLista write
 * that field and the text helpers read it, so one of those two must run before the others are
 * used.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;
using meltania.Proxies;
using meltania.Utils;
using AlriTo.Core.Data;
using MelraTia.App;
using MelraTia.Core.Language;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DorroVan;

namespace MelraTia.Core.Utils
{
    /// <summary>
    /// All methods are static and work on the TransactionData passed in, mostly by appending rows
    /// to its lists. The only state the class keeps is the shared language service and the
    /// timestamp field at the end.
    /// </summary>
    public static class TransactionHelper
    {
        /// <summary>
        /// Shared by all callers. GetTransactionData and PopulateLista replace it on entry, so a
        /// call made with one LanguageService changes the texts that GetText, GetTextMethod,
        /// GetTitle and the populate methods return to any later caller, until the next
        /// replacement.
        /// </summary>
        public static LanguageService TransactionHelperLanguageService;
        /// <summary>
        /// Fills data in place and returns the same instance. The steps run in a fixed order: copy
        /// fields from transaction, set the title, deserialize Detail, expand EnviarPedido, rebuild
        /// the header rows, then add method rows and commission rows. When transaction is null no
        /// fields are copied and the language service is not replaced. The title lookup then relies
        /// on data already holding WebMethodName and on a service left by an earlier call.
        /// </summary>
        public static async System.Threading.Tasks.Task<TransactionData> GetTransactionData(Transaction transaction,TransactionData data, LanguageService languageService = null)
        {
            // Both the field copy and the choice of language service happen only inside this
            // block.
            if(transaction!=null && transaction!= null){
                // A null argument falls back to the application-wide service from
                // EvreTor.Instance. Any other value is stored and stays in use for the rest of
                // this call and for later calls.
                if (languageService == null)
                {
                    TransactionHelperLanguageService = EvreTor.Instance.LanguageService;
                }
                else
                {
                    TransactionHelperLanguageService = languageService;
                }

                //populate
                data.AccountNumber = transaction.AccountNumber;
                data.Amount = transaction.Amount;
                data.BusinessUser = transaction.BusinessUser;
                data.BusinessUserName = transaction.BusinessUserName;
                data.Date = transaction.Date;
                data.FinalStatus = transaction.FinalStatus;
                data.LogEntryId = transaction.LogEntryId;
                data.MessageBody = transaction.MessageBody;
                data.MessageBodyOutput = transaction.MessageBodyOutput;
                data.ProcessingStatus = transaction.ProcessingStatus;
                data.WebMethodName = transaction.WebMethodName;
                data.WebMethodNameSpace = transaction.WebMethodNameSpace;
                // The letter code depends only on the method name. For example,
                // "TransferenciaSepa" gives "T" and an unlisted method gives "X"; see GetLetra.
                data.Letra = GetLetra(transaction.WebMethodName);
                // Keeps a reference to the source transaction on data, alongside the copied
                // fields.
                data.transaction = transaction;
            }
            // Runs whether or not transaction was null. For EnviarPedido this title is later
            // overwritten with the request type's title inside PopulateTransactionDetails.
            data.Title = GetTitle(data.WebMethodName);

            // Everything below needs a non-empty output body. With null or "" the data keeps
            // whatever Detail and row lists it already had, and no rows are built or reset.
            if (data.MessageBodyOutput != null && data.MessageBodyOutput != "")
            {
                // Every input and request class looked up by name in this method is searched for
                // in this assembly, the one that holds the TransactionData type.
                var assembly = data.GetType().GetTypeInfo().Assembly;

                // The input type is found by name: "MelraTia.Core." + WebMethodName + "Input" in
                // the same assembly as TransactionData. A method with no matching class gives a
                // null type, and the deserialization below then fails into the catch.
                Type t = assembly.GetType("MelraTia.Core." + data.WebMethodName + "Input");


                //deserialize detail
                bool hasDetails = true;
                // A failed deserialization is swallowed here and only clears hasDetails. The
                // header rows are still built, but method rows and prices are skipped.
                try
                {
                    // DateTimeCsharpConverter is passed to every deserialization in this file, so
                    // dates in the output body go through it. The result must derive from
                    // TransactionDetailData, or the cast throws and lands in the same catch.
                    data.Detail = (TransactionDetailData) JsonConvert.DeserializeObject(data.MessageBodyOutput, t, new DateTimeCsharpConverter());
                }
                catch (Exception e)
                {
                    var ex = e;
                    hasDetails = false;
                }

                //EnviarPedidoDetails
                if (data.WebMethodName == "EnviarPedido")
                {
                    // EnviarPedido carries a second level of detail. The XML request body names
                    // the concrete request type, and part of the already deserialized Detail is
                    // parsed again into that class. Any failure here, such as a missing type
                    // attribute, a body that is not XML or a null Detail, is swallowed and leaves
                    // the inner Detail unset.
                    try
                    {
                        //pedidos
                        XDocument doc = XDocument.Parse(data.MessageBody);
                        // Descendants walks every element below the root, not just the direct
                        // children, so a Pedido element is found at any depth. If more than one is
                        // present, each one overwrites Tipo and the inner Detail, and the last one
                        // wins.
                        IEnumerable<XElement> descendants = doc.Root.Descendants();
                        foreach (XElement desc in descendants)
                        {
                            if (desc.Name.LocalName == "Pedido")
                            {
                                // The request type is read from the xsi:type attribute of the XML
                                // Schema instance namespace. If the attribute is absent, type is
                                // null and the next line throws into the catch below.
                                XAttribute type = desc.Attribute("{http://www.w3.org/2001/XMLSchema-instance}type");

                                ((EnviarPedidoInput)data.Detail).Tipo = type.Value;
                                string typeName = "";
                                // Every financing variant (ApoioTesouraria, Exportacao,
                                // Importacao) maps to the single EnviarPedidoFinanciamento class.
                                // Any other type maps to "Enviar" + type name, for example
                                // PedidoCartaoAdicional gives
                                // MelraTia.Core.EnviarPedidoCartaoAdicional.
                                if (type.Value.StartsWith("PedidoFinanciamento"))
                                {
                                    // Any type name beginning with "PedidoFinanciamento" takes
                                    // this branch, so a new financing variant with that prefix
                                    // needs no change here.
                                    typeName = "MelraTia.Core.EnviarPedidoFinanciamento";
                                }
                                else
                                {
                                    // For example, type "PedidoAlteracaoLimiteCredito" gives
                                    // "MelraTia.Core.EnviarPedidoAlteracaoLimiteCredito".
                                    typeName = "MelraTia.Core.Enviar" + type.Value;
                                }

                                // A name with no class in the assembly gives a null t1, and the
                                // deserialization below then fails into the catch. The JSON read
                                // again is the outer detail's XmlDocument viewed as a JToken. The
                                // first First is its first child (for an object, its first
                                // property), and the second First is that property's value, so
                                // only the content under the first key is deserialized.
                                Type t1 = assembly.GetType(typeName);
                                ((EnviarPedidoInput)data.Detail).Detail =
                                    (EnviarPedidoDetail)JsonConvert.DeserializeObject(
                                        ((JToken) ((EnviarPedidoInput) data.Detail).XmlDocument).First.First.ToString(), t1,
                                        new DateTimeCsharpConverter());
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        var ex = e;
                    }

                }


				// Both lists are replaced rather than cleared before any rows are added, so
				// calling this again on the same data does not duplicate header or method rows.
				// ComissaoDetailFields is not reset here, because the commission methods create it
				// only when it is null.
				data.InicialDetailFields = new List<TransactionDetailFieldData>();
				data.PdfAditionalFields = new List<TransactionDetailFieldData>();
				// Header rows go in first, so the method-specific rows added by
				// PopulateTransactionDetails always follow them in InicialDetailFields.
				PoupulateInicialDetail(data);

                // hasDetails is false only when the first deserialization threw. An EnviarPedido
                // whose inner detail failed still reaches this point with hasDetails true.
                if (hasDetails)
                {

					// The two steps have separate try blocks, so a failure while building method
					// rows still lets the price lookup run, and the reverse. Any rows added before
					// a failure remain in the lists.
					try
					{
                        await PopulateTransactionDetails(data);
					}
					catch (Exception e)
					{
                        var ex = e;
                        // The analytics event name is the error constant, a space and the method
                        // name, for example the populate error text followed by " PagamentoDUC".
                        EvreTor.Instance.AnalyticsService.ReportError(ex, AnalyticsEvents.PopulateTransactionError + " " + data.WebMethodName);
					}
                                
					try
					{
						// Runs after the method rows, so a VERBA4 row that AddComissao puts into
						// InicialDetailFields lands after every header and method row.
						await GetPrecario(data);
					}
					catch (Exception e)
					{
                        var ex = e;
                        // Reported the same way as the populate error but under the price error
                        // constant, so the two failures can be told apart per method.
                        EvreTor.Instance.AnalyticsService.ReportError(ex, AnalyticsEvents.GetPrecarioError + " " + data.WebMethodName);
					}
                }
            }

            // The returned object is the data argument itself, changed in place.
            return data;
        }

        /// <summary>
        /// Looks up "Ecra_Message_Title_" plus the method name in the ECRAS group, with the method
        /// name as the second argument. For "PedidoLivroCheques" the key is
        /// "Ecra_Message_Title_PedidoLivroCheques". The static language service must already be
        /// set.
        /// </summary>
        public static string GetTitle(string webMethod)
        {
			return TransactionHelperLanguageService["Ecra_Message_Title_" + webMethod, webMethod, TextResource.ECRAS];
        }

        /// <summary>
        /// Builds a CONTROLS key from a field name and a raw coded value so that the code is shown
        /// as text. Field "Correio" with value "1" gives the key "Controls_Label_lblCorreio1" and
        /// the second argument "Correio1".
        /// </summary>
        public static string GetTextMethod(string field,string value){
			return TransactionHelperLanguageService["Controls_Label_lbl" + field + value, field + value, TextResource.CONTROLS];
        }
        /// <summary>
        /// Passes the key itself as the second argument, in the CONTROLS group. Most labels in this
        /// file are fetched through this method.
        /// </summary>
        public static string GetText(string key){
			return TransactionHelperLanguageService[key, key, TextResource.CONTROLS];
        }

        /// <summary>
        /// Adds a heading row. The label is trimmed and null becomes "", Data is always empty and
        /// Source is the fixed "Title", so a title carries no value of its own.
        /// </summary>
        public static void AddTitle(List<TransactionDetailFieldData> list, string label)
        {
				list.Add(new TransactionDetailFieldData()
				{
					Type = FieldPresentationType.Title,
					Label = (label == null ? "" : label.Trim()),
			        Source = "Title",
			        Data = "",
				});
        }

		/// <summary>
		/// Appends a plain label and value row. The value is trimmed and null becomes "", while the
		/// label is stored as given. An omitted or empty source is stored as "Source". Callers
		/// usually pass the name of the field the value came from, which gives the row a key such
		/// as "Montante0" for the first payment of a list.
		/// </summary>
		public static void AddDetail(List<TransactionDetailFieldData> list, string label, string value,string source="")
		{
			if (list == null)
			{
				list = new List<TransactionDetailFieldData>();
			}
            list.Add(new TransactionDetailFieldData()
            {
				Type = FieldPresentationType.Detail,
                Label = label,
                Data = (value == null ? "" : value.Trim()),
				Source = (string.IsNullOrEmpty(source)? "Source":source),
            });
		}
		/// <summary>
		/// Follows the same rules as AddDetail but marks the row as a total. Callers add it after
		/// the rows it sums, as in the payment lists and in AddComissao.
		/// </summary>
		public static void AddTotal(List<TransactionDetailFieldData> list, string label, string value,string source="")
		{
			if (list == null)
			{
				list = new List<TransactionDetailFieldData>();
			}
            list.Add(new TransactionDetailFieldData()
            {
				Type = FieldPresentationType.Total,
                Label = label,
                Data = (value == null ? "" : value.Trim()),
				Source = (string.IsNullOrEmpty(source) ? "Source" : source),
            });
		}
        /// <summary>
        /// Maps a method name to a one-letter code. The switch is exact and case-sensitive, so
        /// "pagamentoservicos" or a name with extra spaces falls to "X". Several methods share a
        /// code; for example, the eleven names in the second group all give "P".
        /// </summary>
        public static string GetLetra(string webMethod)
        {
            string letra = "";
            switch (webMethod)
            {
                // Only the cheque book request gives "C".
                case "PedidoLivroCheques":
                    letra = "C";
                    break;
                case "PagamentoServicos":
                case "AgendamentoPagamentoServicos":
                case "PagamentoEstado":
                case "RecebimentoSSMultiplo":
                case "PagamentosSegSocial":
                case "CarregamentoTelemovelInternet":
				case "PagamentoDUC":
				case "ActivacaoSubstituicaoViaVerde":
                case "AlterarADC":
                case "InactivarADC":
                case "ReactivarADC":
                    letra = "P";
                    break;
                // The four treasury scheduling and advance names share "A".
                case "CriarAgendamentoTesouraria":
                case "CancelarAgendamentoTesouraria":
                case "CriarAdiantamento":
                case "CriarAntecipacao":
                    letra = "A";
                    break;
                // Fund subscription and redemption share "I".
                case "SubscricaoFundosInvestimento":
                case "ResgateFundosInvestimento":
                    letra = "I";
                    break;
				// ReforcoDP and TransferenciaPP share "S".
				case "ReforcoDP":
				case "TransferenciaPP":
                    letra = "S";
                    break;
				// The five transfer and scheduling names share "T".
				case "InsertOEI_EUR":
				case "TransferenciaSepa":
				case "TransferenciaInterbancaria":
                case "CriarAgendamento":
				case "TransferenciaMultipla":
                    letra = "T";
                    break;
				// Both file uploads and EnviarPedido share "F".
				case "PutFileC2B":
                case "PutFile":
                case "EnviarPedido":
                    letra = "F";
                    break;
                // Any other name, and a null name, gives "X".
                default:
                    letra = "X";
                    break;
            }
            return letra;
        }


        /// <summary>
        /// Fills the four list columns used for a transaction summary and, like GetTransactionData,
        /// replaces the shared language service first. The PedidoLivroCheques case sets the same
        /// four values as the default. A zero Amount shows "--" instead of a formatted amount, so
        /// Amount 0 gives "--" while Amount 12.5 goes through ToAmountFormat.
        /// </summary>
        public static void PopulateLista(TransactionData t, LanguageService languageService = null)
        {
            if (languageService == null)
            {
                TransactionHelperLanguageService = EvreTor.Instance.LanguageService;
            }
            else
            {
                TransactionHelperLanguageService = languageService;
            }

            switch (t.WebMethodName)
            {

                case "PedidoLivroCheques":
					// The first column holds the method's localized title, built from the same key
					// as GetTitle.
					t.ListaCampo1 = TransactionHelperLanguageService["Ecra_Message_Title_" + t.WebMethodName, t.WebMethodName, TextResource.ECRAS];
                    t.ListaCampo2 = t.AccountNumber;
                    t.ListaCampo3 = t.Amount == 0 ? "--" : VMFormatter.ToAmountFormat(t.Amount);
                    // The list shows only the date through VMFormatter.Date, while the detail
                    // header uses VMFormatter.DateTime.
                    t.ListaCampo4 = VMFormatter.Date(t.Date);
                    break;

                default:
					t.ListaCampo1 = TransactionHelperLanguageService["Ecra_Message_Title_" + t.WebMethodName, t.WebMethodName, TextResource.ECRAS];
                    t.ListaCampo2 = t.AccountNumber;
                    t.ListaCampo3 = t.Amount == 0 ? "--" : VMFormatter.ToAmountFormat(t.Amount);
                    t.ListaCampo4 = VMFormatter.Date(t.Date);
                    break;
            }
        }

        /// <summary>
        /// Adds the header rows every transaction gets. It reads only top-level fields and never
        /// Detail, so it runs even when deserialization failed. It relies on the shared language
        /// service and on InicialDetailFields already existing, which GetTransactionData sets up
        /// just before calling it.
        /// </summary>
        public static void PoupulateInicialDetail(TransactionData t)
        {
            switch (t.WebMethodName)
            {
                // The names in this group and the default produce the same four rows: operation
                // id, source account, date and time, and user. Removing a name from this group
                // changes nothing as long as the default keeps the same rows.
                case "PedidoLivroCheques":
                case "PagamentoServicos":
                case "AgendamentoPagamentoServicos":
                case "PagamentoDUC":
                case "RecebimentoSSMultiplo":
                case "PagamentosSegSocial":
                case "CarregamentoTelemovelInternet":
                case "AlterarADC":
                case "InactivarADC":
                case "ReactivarADC":

                case "CriarAntecipacao":
                case "ReforcoDP":
                case "TransferenciaInterbancaria":
                case "CriarAgendamento":
                case "TransferenciaMultipla":

                case "PutFile":

                case "CriarAgendamentoTesouraria":
                case "CriarAdiantamento":

                case "SubscricaoFundosInvestimento":
            	case "TransferenciaPP":
				case "InsertOEI_EUR":
				case "PutFileC2B":

                    // LogEntryId is turned into text with ToString. The date goes through
                    // VMFormatter.DateTime rather than the Date formatter used in most method
                    // rows.
                    AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblIdOperacao"), t.LogEntryId.ToString(), "LogEntryId");
                    AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblContaOrigem"), t.AccountNumber, "AccountNumber");
                    AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblDataHora"), VMFormatter.DateTime(t.Date), "Date");
                    AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblUtilizador"), t.BusinessUserName, "BusinessUserName");

                		break;

				// Leaves out the source account row, which gives three rows instead of four.
				case "ActivacaoSubstituicaoViaVerde":

					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblIdOperacao"), t.LogEntryId.ToString(), "LogEntryId");
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblDataHora"), VMFormatter.DateTime(t.Date), "Date");
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblUtilizador"), t.BusinessUserName, "BusinessUserName");
					break;

                // Adds the amount, shows the user under the executor label and puts date and time
                // last. Its four rows therefore differ from the default group in both content and
                // order.
                case "CancelarAgendamentoTesouraria":

                    AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblIdOperacao"), t.LogEntryId.ToString(), "LogEntryId");
                    AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblValor"), VMFormatter.ToAmountFormat(t.Amount), "Amount");
                    AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblExecutante"), t.BusinessUserName, "BusinessUserName");
                    AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblDataHora"), VMFormatter.DateTime(t.Date), "Date");
                    break;
					
				
				default:

					// The default repeats the four-row header of the first group, so methods such
					// as TransferenciaSepa, ResgateFundosInvestimento and EnviarPedido get the
					// same header.
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblIdOperacao"), t.LogEntryId.ToString(), "LogEntryId");
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblContaOrigem"), t.AccountNumber, "AccountNumber");
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblDataHora"), VMFormatter.DateTime(t.Date), "Date");
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblUtilizador"), t.BusinessUserName, "BusinessUserName");
					break;
            }
        }

        /// <summary>
        /// Adds the rows specific to each method, casting Detail to that method's input class. If
        /// WebMethodName and the deserialized type do not match, the cast throws
        /// InvalidCastException, which GetTransactionData catches and reports. It also sets
        /// PdfTemplateId and starts PdfAditionalFields with two rows. Several cases await service
        /// calls, and after any exception the rows added so far stay in place.
        /// </summary>
        public static async System.Threading.Tasks.Task PopulateTransactionDetails(TransactionData t)
        {
			// The template id key is "Controls_Label_Pdf" plus the method name, with "0" as the
			// second argument. Some cases below replace it with a suffixed key such as "_RVNT",
			// "_UP" or "_Financiamento", so this line must stay before the switch.
			t.PdfTemplateId = TransactionHelperLanguageService["Controls_Label_Pdf" + t.WebMethodName, "0", TextResource.CONTROLS];

			// The first two PDF rows have empty labels and are identified by their source keys:
			// the method's title and the customer name of the associated account. Every later PDF
			// row in this file follows the same empty-label pattern.
			AddDetail(t.PdfAditionalFields, "", TransactionHelperLanguageService["Ecra_Message_Title_" + t.WebMethodName, t.WebMethodName, TextResource.ECRAS], "WebMethodFriendlyName");
			AddDetail(t.PdfAditionalFields, "", MelraTia.App.AccountsManager.AccountAssociatedData.CustomerName, "NomeEmpresa");


            switch (t.WebMethodName)
            {
                // The cheque order and delivery values are turned into text through GetTextMethod.
                // The quantity row shows a fixed text rather than a value from the request.
                case "PedidoLivroCheques":
				//---------------------------------------------------------------------------
						//ListaCamposNoDetalhe

					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblConta"), t.AccountNumber,"AccountNumber");
					// For example, a ChequeOrdem value "S" is looked up under the key
					// "Controls_Label_lblChequeOrdemS".
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblTipo"), GetTextMethod("ChequeOrdem",((PedidoLivroChequesInput)t.Detail).ChequeOrdem),"ChequeOrdem");
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblQuantidade"), GetText("Controls_Label_lblCaderneta10Cheques"),"");
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblLocalEntrega"), GetTextMethod("Correio",((PedidoLivroChequesInput)t.Detail).Correio), "Correio");
					break;

				case "PagamentoServicos":
					//---------------------------------------------------------------------------
						//ListaCamposNoDetalhe

					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblNumeroContaDO"), t.AccountNumber,"AccountNumber");
					// The entity and reference are shown as received. The amount comes from the
					// request's TAMT rather than the top-level Amount.
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblEntidade"), ((PagamentoServicosInput)t.Detail).ENTIDAD, "ENTIDAD");
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblReferencia"), ((PagamentoServicosInput)t.Detail).REFPAG,"REFPAG");
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblMontante"), VMFormatter.ToAmountFormat(((PagamentoServicosInput)t.Detail).TAMT), "TAMT");
					break;

				// The account row is added with an empty source, so AddDetail stores it as
				// "Source" rather than "AccountNumber".
				case "AgendamentoPagamentoServicos":
					//---------------------------------------------------------------------------
					//ListaCamposNoDetalhe

					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblNumeroContaDO"), t.AccountNumber,"");
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblEntidade"), ((AgendamentoPagamentoServicosInput)t.Detail).entidade,"entidade");
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblReferencia"), ((AgendamentoPagamentoServicosInput)t.Detail).referencia,"referencia");
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblMontante"), VMFormatter.ToAmountFormat(((AgendamentoPagamentoServicosInput)t.Detail).montante),"montante");
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblDataPagamento"), VMFormatter.Date(((AgendamentoPagamentoServicosInput)t.Detail).paymentDate), "paymentDate");
					break;

				// DUC details need a second lookup. The reference service is called with the DUC
				// and the debit account, and the TipoRecolha it returns decides which rows appear.
				// A result that is not a DUCData becomes null, and reading TipoRecolha then throws
				// into the caller's catch.
				case "PagamentoDUC":

                    DUCData data = await ServiceManager.Current.Invoke<Core.Services.ReferenciaDUC>(new ReferenciaDUCData() {DUC = ((PagamentoDUCInput)t.Detail).DUC ,NrConta = ((PagamentoDUCInput)t.Detail).NrContaDO}) as DUCData;

					// RV shows four rows and RVN adds the NIF. RVNT adds NIF, period and year and
					// switches to the "_RVNT" template. Any other TipoRecolha adds no DUC rows and
					// keeps the base template.
					switch (data.TipoRecolha)
					{
						case "RV":
							AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblContaADebitar"), ((PagamentoDUCInput)t.Detail).NrContaDO,"NrContaDO");
							AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblNumReferenciaDUC"), ((PagamentoDUCInput)t.Detail).DUC,"DUC");

							AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblTipoImposto"), data.TipoImposto,"TipoImposto");
							AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblMontante"), VMFormatter.ToAmountFormat(((PagamentoDUCInput)t.Detail).Montante),"Montante");

							break;
						case "RVN":
							AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblContaADebitar"), ((PagamentoDUCInput)t.Detail).NrContaDO, "NrContaDO");
							AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblNumReferenciaDUC"), ((PagamentoDUCInput)t.Detail).DUC, "DUC");

							AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblTipoImposto"), data.TipoImposto, "TipoImposto");
							AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblMontante"), VMFormatter.ToAmountFormat(((PagamentoDUCInput)t.Detail).Montante), "Montante");

							AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblNif"), ((PagamentoDUCInput)t.Detail).NIF,"NIF");

							break;
						case "RVNT":
							AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblContaADebitar"), ((PagamentoDUCInput)t.Detail).NrContaDO, "NrContaDO");
							AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblNumReferenciaDUC"), ((PagamentoDUCInput)t.Detail).DUC, "DUC");

							AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblTipoImposto"), data.TipoImposto, "TipoImposto");
							AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblMontante"), VMFormatter.ToAmountFormat(((PagamentoDUCInput)t.Detail).Montante), "Montante");

							AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblNif"), ((PagamentoDUCInput)t.Detail).NIF,"NIF");
							// The period code itself is the key in the VALORES_MES group, so a
							// month code is shown as its text. The code is also passed as the
							// second argument.
							AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblPeriodoObrigacao"), TransactionHelperLanguageService[((PagamentoDUCInput)t.Detail).Periodo, ((PagamentoDUCInput)t.Detail).Periodo, TextResource.VALORES_MES],"Periodo");
							AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblAno"), ((PagamentoDUCInput)t.Detail).Ano,"Ano");
                            t.PdfTemplateId = TransactionHelperLanguageService["Controls_Label_Pdf" + t.WebMethodName + "_RVNT", "0", TextResource.CONTROLS];

							break;
						
					}
					break;
                    
                // Each receipt gives one visible row and three PDF rows, all keyed by index. For
                // receipt 0 the visible row is "RecebimentoMontante0" and the PDF rows are
                // "NrContribuinte0", "Montante0" and "Periodo0". The total row comes from
                // MontanteTotalRecebimentosSS on the request, not from summing the receipts.
                case "RecebimentoSSMultiplo":

					
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblNumeroContaDO"), t.AccountNumber,"AccountNumber");
                	// With no braces, the count check covers only the heading. The loop below
                	// needs no guard because it runs zero times on an empty list.
                	if(((RecebimentoSSMultiploInput)t.Detail).Recebimentos.Recebimento.Count>0)

					AddTitle(t.InicialDetailFields, GetText("Controls_Label_lblListaPagamentos"));
					for (int i = 0; i < ((RecebimentoSSMultiploInput)t.Detail).Recebimentos.Recebimento.Count; i++)
					{
						Recebimento r = ((RecebimentoSSMultiploInput)t.Detail).Recebimentos.Recebimento[i];
						// The label joins the contributor number and the period with a run of
						// spaces, and the value is the formatted amount.
						AddDetail(t.InicialDetailFields, r.NrContribuinte + "             " + r.Periodo, VMFormatter.ToAmountFormat(r.Montante),"RecebimentoMontante"+i.ToString());
                    	AddDetail(t.PdfAditionalFields, "", r.NrContribuinte, "NrContribuinte" + i.ToString()); 
                    	AddDetail(t.PdfAditionalFields, "", VMFormatter.ToAmountFormat(r.Montante), "Montante" + i.ToString());
                    	AddDetail(t.PdfAditionalFields, "", r.Periodo, "Periodo" + i.ToString());
                    }
					AddTotal(t.InicialDetailFields, GetText("Controls_Label_lblMontanteTotal"), VMFormatter.ToAmountFormat(((RecebimentoSSMultiploInput)t.Detail).MontanteTotalRecebimentosSS),"MontanteTotalRecebimentosSS");
					break;

				case "PagamentosSegSocial":
					//---------------------------------------------------------------------------
					//ListaCamposNoDetalhe
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblNumeroContaDO"), t.AccountNumber,"AccountNumber");
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblSegurancaSocial"), ((PagamentosSegSocialInput)t.Detail).ssId,"ssId");
					// The amount comes from the top-level Amount, not from the request.
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblMontante"), VMFormatter.ToAmountFormat(t.Amount),"Amount");
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblNaturezaPagamento"), GetTextMethod("PaymentType", ((PagamentosSegSocialInput)t.Detail).paymentType), "paymentType");

					// Frequency type "1" shows only its text. Any other type appends a space and
					// paymentUnit, so type "2" with unit "3" gives the text for
					// "Controls_Label_lblPaymentFrequenceType2" followed by " 3".
					if (((PagamentosSegSocialInput)t.Detail).paymentFrequenceType == "1")
					{
						AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblTipoRemuneracao"), GetTextMethod("PaymentFrequenceType", ((PagamentosSegSocialInput)t.Detail).paymentFrequenceType),"paymentFrequenceType");
					}
					else
					{
						AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblTipoRemuneracao"), GetTextMethod("PaymentFrequenceType", ((PagamentosSegSocialInput)t.Detail).paymentFrequenceType) + " " + ((PagamentosSegSocialInput)t.Detail).paymentUnit,"paymentFrequenceType");
					}

					// Builds one period text from several lookups: the year label, ": ",
					// yearPayment, a space, the month label, ": " and the month text from
					// VALORES_MES. For year Y this gives "<year label>: Y <month label>: <month
					// text>".
					string periodo = "";
					periodo = TransactionHelperLanguageService["Controls_Label_lblAno", "Ano", TextResource.CONTROLS];
					periodo += ": ";
					periodo += ((PagamentosSegSocialInput)t.Detail).yearPayment;
					periodo += " ";
					periodo += TransactionHelperLanguageService["Controls_Label_lblMes", "Mes", TextResource.CONTROLS];
					periodo += ": ";
					periodo += TransactionHelperLanguageService[((PagamentosSegSocialInput)t.Detail).monthPayment, ((PagamentosSegSocialInput)t.Detail).monthPayment, TextResource.VALORES_MES];

					// The period row has an empty source, so it is stored as "Source". The year
					// and month are repeated as separate PDF rows under their own keys.
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblPeriodo"), periodo,"");

					AddDetail(t.PdfAditionalFields, "", ((PagamentosSegSocialInput)t.Detail).yearPayment, "yearPayment");
					AddDetail(t.PdfAditionalFields, "", TransactionHelperLanguageService[((PagamentosSegSocialInput)t.Detail).monthPayment, ((PagamentosSegSocialInput)t.Detail).monthPayment, TextResource.VALORES_MES], "monthPayment");
					break;

				case "CarregamentoTelemovelInternet":
					//---------------------------------------------------------------------------
					//ListaCamposNoDetalhe

					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblNumeroContaDO"), t.AccountNumber,"AccountNumber");
					// The entity text key joins Entidade and entityId with no separator, so
					// Entidade "E" and entityId "1" give "Controls_Label_lblEntidadeE1".
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblEntidade"), GetTextMethod("Entidade", ((CarregamentoTelemovelInternetInput)t.Detail).Entidade + ((CarregamentoTelemovelInternetInput)t.Detail).entityId), "Entidade");

					// For the two listed entity codes the reference comes from ReferenciaEspecial
					// instead of reference. Both branches store the row under source "reference",
					// so readers of the rows see one key either way.
					if (((CarregamentoTelemovelInternetInput)t.Detail).Entidade == "10091" || ((CarregamentoTelemovelInternetInput)t.Detail).Entidade == "10084")
					{
						AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblReferencia"), ((CarregamentoTelemovelInternetInput)t.Detail).ReferenciaEspecial,"reference");
					}
					else
					{
						AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblReferencia"), ((CarregamentoTelemovelInternetInput)t.Detail).reference,"reference");
					}

					// The amount row uses the top-level Amount, and the tax number row shows nif
					// as received.
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblMontante"), VMFormatter.ToAmountFormat(t.Amount),"Amount");
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblNrContribuinteAutorizacoes"), ((CarregamentoTelemovelInternetInput)t.Detail).nif,"nif");
					break;

				case "ActivacaoSubstituicaoViaVerde":
					//---------------------------------------------------------------------------
					//ListaCamposNoDetalhe

					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblTipoServico"), GetTextMethod("EntityId", ((ActivacaoSubstituicaoViaVerdeInput)t.Detail).entityId),"entityId");
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblNCartaoAssociar"), ((ActivacaoSubstituicaoViaVerdeInput)t.Detail).cardId,"cardId");
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblReferencia"), ((ActivacaoSubstituicaoViaVerdeInput)t.Detail).deviceId,"deviceId");

					break;

				// DataLimite is shown as received, not through the date formatter, while the new
				// maximum is formatted as an amount.
				case "AlterarADC":
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblIban"), ((AlterarADCInput)t.Detail).IBAN,"IBAN");
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblIdCredor"), ((AlterarADCInput)t.Detail).IdCredor,"IdCredor");
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblNrAutorizacao"), ((AlterarADCInput)t.Detail).NumAutorizacao,"NumAutorizacao");
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblIdServico"), ((AlterarADCInput)t.Detail).IdServico,"IdServico");
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblNovoMontanteMaximo"), VMFormatter.ToAmountFormat(((AlterarADCInput)t.Detail).MontanteMaximo),"MontanteMaximo");
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblNovaDataLimite"), ((AlterarADCInput)t.Detail).DataLimite,"DataLimite");

					break;

				// Inactivation and reactivation show the same four identifiers as AlterarADC,
				// without the amount and date rows.
				case "InactivarADC":
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblIban"), ((InactivarADCInput)t.Detail).IBAN,"IBAN");
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblIdCredor"), ((InactivarADCInput)t.Detail).IdCredor,"IdCredor");
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblNrAutorizacao"), ((InactivarADCInput)t.Detail).NumAutorizacao,"NumAutorizacao");
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblIdServico"), ((InactivarADCInput)t.Detail).IdServico,"IdServico");

					break;

				case "ReactivarADC":
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblIban"), ((ReactivarADCInput)t.Detail).IBAN,"IBAN");
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblIdCredor"), ((ReactivarADCInput)t.Detail).IdCredor,"IdCredor");
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblNrAutorizacao"), ((ReactivarADCInput)t.Detail).NumAutorizacao,"NumAutorizacao");
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblIdServico"), ((ReactivarADCInput)t.Detail).IdServico,"IdServico");

					break;
				// Only the account and the request number are shown. The amount for this method is
				// already in the header that PoupulateInicialDetail adds.
				case "CancelarAgendamentoTesouraria":
					//---------------------------------------------------------------------------
						//ListaCamposNoDetalhe

					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblNrConta"), ((CancelarAgendamentoTesourariaInput)t.Detail).NrConta, "NrConta");
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblNrPedido"), ((CancelarAgendamentoTesourariaInput)t.Detail).NrPedido, "NrPedido");
					break;

				case "CriarAntecipacao":
					// Shows the account, request number, account to credit and e-mail. The price
					// request in GetPrecario also uses ValorFactura, which is not shown here.
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblNrConta"), ((CriarAntecipacaoInput)t.Detail).NrConta, "NrConta");
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblNrPedido"), ((CriarAntecipacaoInput)t.Detail).NrPedido, "NrPedido");
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblNrContaCreditar"), ((CriarAntecipacaoInput)t.Detail).NrContaCreditar,"NrContaCreditar");
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblEmail"), ((CriarAntecipacaoInput)t.Detail).Email,"Email");
					break;

					// ReforcoDP, like TransferenciaPP further down, shows only two accounts and an
					// amount, all taken from the request rather than the top-level fields.
					case "ReforcoDP":
					//---------------------------------------------------------------------------
					//ListaCamposNoDetalhe

					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblNrContaDP"), ((ReforcoDPInput)t.Detail).NrCtaDP, "NrCtaDP");
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblNumeroContaDO"), ((ReforcoDPInput)t.Detail).NrCtaContrapartida, "NrCtaContrapartida");
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblMontante"), VMFormatter.ToAmountFormat(((ReforcoDPInput)t.Detail).Montante), "Montante");
					break;

				// The destination NIB goes through VMFormatter.NIB, while the amount and source
				// account come from the top-level transaction fields.
				case "TransferenciaInterbancaria":

					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblConta"), t.AccountNumber,"AccountNumber");
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblNibContaDestino"), VMFormatter.NIB(((TransferenciaInterbancariaInput)t.Detail).nib),"nib");
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblMontante"), VMFormatter.ToAmountFormat(t.Amount),"Amount");
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblDescricao"), ((TransferenciaInterbancariaInput)t.Detail).description,"description");

					break;


                // The destination row uses one label for both cases. An empty or null ContaDestino
                // shows the formatted NIBDestino; otherwise the account is shown as received.
                // GetPrecario chooses the destination for its price request with the same test.
                case "CriarAgendamento":
                        //---------------------------------------------------------------------------
                        //ListaCamposNoDetalhe
                    AddDetail(t.InicialDetailFields, GetText("Controls_Label_rbNrConta"), ((CriarAgendamentoInput)t.Detail).INPUT.NrContaRef, "NrContaRef");
					if (string.IsNullOrEmpty(((CriarAgendamentoInput)t.Detail).INPUT.ContaDestino))
                        AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblNibContaDestino"), VMFormatter.NIB(((CriarAgendamentoInput)t.Detail).INPUT.NIBDestino),"NIBDestino");
					else AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblNibContaDestino"), ((CriarAgendamentoInput)t.Detail).INPUT.ContaDestino, "ContaDestino");
                        
					// Type and frequency codes go through GetTextMethod, so "TipoOperacao" with
					// code C becomes the key "Controls_Label_lblTipoOperacaoC".
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblTipoOperacao"), GetTextMethod("TipoOperacao", ((CriarAgendamentoInput)t.Detail).INPUT.TipoOperacao), "TipoOperacao");
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblPeriodicidade"), GetTextMethod("Periodicidade",((CriarAgendamentoInput)t.Detail).INPUT.Periodicidade), "Periodicidade");
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblDataInicio"), VMFormatter.Date(((CriarAgendamentoInput)t.Detail).INPUT.DataInicio),"DataInicio");
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblDataFim"), VMFormatter.Date(((CriarAgendamentoInput)t.Detail).INPUT.DataFim),"DataFim");

					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblMontante"), VMFormatter.ToAmountFormat(((CriarAgendamentoInput)t.Detail).INPUT.Montante),"Montante");
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblDescricao"), ((CriarAgendamentoInput)t.Detail).INPUT.Descricao,"Descricao");

						
                        break;

                    // The heading is added only when at least one movement exists. Each movement
                    // then gives a visible row labelled with its description, plus three PDF rows
                    // suffixed with its index, such as "Nib1", "Descricao1" and "Montante1" for
                    // the second movement. The total row uses MontanteTotal from the request.
                    case "TransferenciaMultipla":
                        //---------------------------------------------------------------------------
                        //ListaCamposNoDetalhe

                    if (((TransferenciaMultiplaInput)t.Detail).ListaMovimentos.Movimento.Count > 0)
                    {
						AddTitle(t.InicialDetailFields, GetText("Controls_Label_lblListaTransferencias"));
                    }
					for (int i = 0; i < ((TransferenciaMultiplaInput)t.Detail).ListaMovimentos.Movimento.Count; i++)
					{
							Movimento m = ((TransferenciaMultiplaInput)t.Detail).ListaMovimentos.Movimento[i];
                        AddDetail(t.InicialDetailFields, m.Descricao, VMFormatter.ToAmountFormat(m.Montante),"TransferenciaMontante"+i.ToString());
                        AddDetail(t.PdfAditionalFields, "", VMFormatter.NIB(((Movimento)m).Nib), "Nib" + i.ToString());
						AddDetail(t.PdfAditionalFields, "", ((Movimento)m).Descricao, "Descricao" + i.ToString());
						AddDetail(t.PdfAditionalFields, "", VMFormatter.ToAmountFormat(((Movimento)m).Montante), "Montante" + i.ToString());
                    }
					AddTotal(t.InicialDetailFields, GetText("Controls_Label_lblMontanteTotal"), VMFormatter.ToAmountFormat(((TransferenciaMultiplaInput)t.Detail).MontanteTotal),"MontanteTotal");
                        break;
                    // The amount is the top-level Amount. The file name and record count go only
                    // to the PDF rows.
                    case "PutFile":
                        //---------------------------------------------------------------------------
                        //ListaCamposNoDetalhe

                    AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblEntidade"), ((PutFileInput)t.Detail).LorderioEntity,"LorderioEntity");
                    AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblNIBAssociado"), VMFormatter.NIB(((PutFileInput)t.Detail).Nib),"Nib");
                    AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblCodigoOperacao"), ((PutFileInput)t.Detail).OperationCode,"OperationCode");
                    AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblMontante"), VMFormatter.ToAmountFormat(t.Amount),"Amount");
                    AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblDataProcessamento"), VMFormatter.Date(((PutFileInput)t.Detail).ProcessingDate),"ProcessingDate");

					AddDetail(t.PdfAditionalFields, "", ((PutFileInput)t.Detail).FileName, "FileName");
					AddDetail(t.PdfAditionalFields, "", ((PutFileInput)t.Detail).NumberOfRecords.ToString(), "NumberOfRecords");
					

                        break;

                    // Ten visible rows describe the debit account, contract, supplier, invoice,
                    // amount and dates. The supplier's tax number, address and contact fields go
                    // only to the PDF rows.
                    case "CriarAgendamentoTesouraria":
                        //---------------------------------------------------------------------------
                        //ListaCamposNoDetalhe

					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblContaADebitar"), ((CriarAgendamentoTesourariaInput)t.Detail).NrConta,"NrConta");
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblContratoCATesouraria"), ((CriarAgendamentoTesourariaInput)t.Detail).NrContaCATesouraria,"NrContaCATesouraria");
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblNomeFirma"), ((CriarAgendamentoTesourariaInput)t.Detail).NomeFornecedor,"NomeFornecedor");
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblIBANCreditar"), ((CriarAgendamentoTesourariaInput)t.Detail).IBANCreditar,"IBANCreditar");
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblBicSwift"), ((CriarAgendamentoTesourariaInput)t.Detail).BicSwift,"BicSwift");
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblNrFatura"), ((CriarAgendamentoTesourariaInput)t.Detail).NrFactura,"NrFactura");
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblValor"), VMFormatter.ToAmountFormat(((CriarAgendamentoTesourariaInput)t.Detail).Valor),"Valor");
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblDataEmissao"), VMFormatter.Date(((CriarAgendamentoTesourariaInput)t.Detail).DataEmissaoFactura),"DataEmissaoFactura");
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblDataVencimento"), VMFormatter.Date(((CriarAgendamentoTesourariaInput)t.Detail).DataVencimentoFactura),"DataVencimentoFactura");
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblDescricao"), ((CriarAgendamentoTesourariaInput)t.Detail).Descricao,"Descricao");


					AddDetail(t.PdfAditionalFields, "", ((CriarAgendamentoTesourariaInput)t.Detail).NifFornecedor, "NifFornecedor");
					AddDetail(t.PdfAditionalFields, "", ((CriarAgendamentoTesourariaInput)t.Detail).Morada, "Morada");
					AddDetail(t.PdfAditionalFields, "", ((CriarAgendamentoTesourariaInput)t.Detail).Localidade, "Localidade");
					AddDetail(t.PdfAditionalFields, "", ((CriarAgendamentoTesourariaInput)t.Detail).CodigoPostal, "CodigoPostal");
					AddDetail(t.PdfAditionalFields, "", ((CriarAgendamentoTesourariaInput)t.Detail).CodigoArruamento, "CodigoArruamento");
					AddDetail(t.PdfAditionalFields, "", ((CriarAgendamentoTesourariaInput)t.Detail).LocalidadePostal, "LocalidadePostal");
					AddDetail(t.PdfAditionalFields, "", ((CriarAgendamentoTesourariaInput)t.Detail).Pais, "Pais");
					AddDetail(t.PdfAditionalFields, "", ((CriarAgendamentoTesourariaInput)t.Detail).Email, "Email");
					AddDetail(t.PdfAditionalFields, "", ((CriarAgendamentoTesourariaInput)t.Detail).NrTelemovel, "NrTelemovel");
                        break;

                    // Follows the same split as the treasury scheduling case, with buyer fields in
                    // place of supplier fields and without the IBAN, BIC and description rows.
                    case "CriarAdiantamento":
                        //---------------------------------------------------------------------------
                        //ListaCamposNoDetalhe

					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblContaADebitar"), ((CriarAdiantamentoInput)t.Detail).NrConta, "NrConta");
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblContratoCATesouraria"), ((CriarAdiantamentoInput)t.Detail).NrContaCATesouraria, "NrContaCATesouraria");
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblNomeFirma"), ((CriarAdiantamentoInput)t.Detail).NomeComprador, "NomeComprador");
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblNrFatura"), ((CriarAdiantamentoInput)t.Detail).NrFactura, "NrFactura");
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblValor"), VMFormatter.ToAmountFormat(((CriarAdiantamentoInput)t.Detail).Valor), "Valor");
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblDataEmissao"), VMFormatter.Date(((CriarAdiantamentoInput)t.Detail).DataEmissaoFactura), "DataEmissaoFactura");
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblDataVencimento"), VMFormatter.Date(((CriarAdiantamentoInput)t.Detail).DataVencimentoFactura), "DataVencimentoFactura");

					AddDetail(t.PdfAditionalFields, "", ((CriarAdiantamentoInput)t.Detail).NifComprador, "NifComprador");
					AddDetail(t.PdfAditionalFields, "", ((CriarAdiantamentoInput)t.Detail).Morada, "Morada");
					AddDetail(t.PdfAditionalFields, "", ((CriarAdiantamentoInput)t.Detail).Localidade, "Localidade");
					AddDetail(t.PdfAditionalFields, "", ((CriarAdiantamentoInput)t.Detail).CodigoPostal, "CodigoPostal");
					AddDetail(t.PdfAditionalFields, "", ((CriarAdiantamentoInput)t.Detail).CodigoArruamento, "CodigoArruamento");
					AddDetail(t.PdfAditionalFields, "", ((CriarAdiantamentoInput)t.Detail).LocalidadePostal, "LocalidadePostal");
					AddDetail(t.PdfAditionalFields, "", ((CriarAdiantamentoInput)t.Detail).Pais, "Pais");
					AddDetail(t.PdfAditionalFields, "", ((CriarAdiantamentoInput)t.Detail).Email, "Email");
					AddDetail(t.PdfAditionalFields, "", ((CriarAdiantamentoInput)t.Detail).NrTelemovel, "NrTelemovel");
                        break;

                    // A zero ValorPatrimonial means the request is expressed in units. The units
                    // row then replaces the amount row and the template switches to the "_UP" key.
                    // GetPrecario makes the same zero test to decide how to ask for prices.
                    case "SubscricaoFundosInvestimento":
                        //---------------------------------------------------------------------------
                        //ListaCamposNoDetalhe

					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblContaInvestimento"), ((SubscricaoFundosInvestimentoInput)t.Detail).INPUT.NrContaInvestimento,"NrContaInvestimento");
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblContaDODebitar"), ((SubscricaoFundosInvestimentoInput)t.Detail).INPUT.NrContaDO,"NrContaDO");

					if (!((SubscricaoFundosInvestimentoInput)t.Detail).INPUT.ValorPatrimonial.Equals(0))
						AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblMontante"), VMFormatter.ToAmountFormat(((SubscricaoFundosInvestimentoInput)t.Detail).INPUT.ValorPatrimonial), "ValorPatrimonial");
					else
					{
						AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblUnidadesParticipacao"), ((SubscricaoFundosInvestimentoInput)t.Detail).INPUT.NrUnidadesParticipacao.ToString(), "NrUnidadesParticipacao");
                        t.PdfTemplateId = TransactionHelperLanguageService["Controls_Label_Pdf" + t.WebMethodName + "_UP", "0", TextResource.CONTROLS];
					}
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblDataSubscricao"), VMFormatter.Date(((SubscricaoFundosInvestimentoInput)t.Detail).INPUT.DataOperacao),"DataOperacao");
					// The fund description needs a service call with the fund code, operation date
					// and subscription id. It is awaited before the row is added, so the rows keep
					// their order.
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblFundoInvestimento"), await GetDescricaoFundo(((SubscricaoFundosInvestimentoInput)t.Detail).INPUT.CodigoFundo, ((SubscricaoFundosInvestimentoInput)t.Detail).INPUT.DataOperacao, ((SubscricaoFundosInvestimentoInput)t.Detail).INPUT.SubscriptionId), "DescritivoFundo");
					AddDetail(t.PdfAditionalFields, "", ((SubscricaoFundosInvestimentoInput)t.Detail).INPUT.CodigoFundo, "CodigoFundo");


                        break;

                    // Makes the same choice between amount and units as the subscription case, but
                    // does not change the template, and the date row uses the redemption label.
                    case "ResgateFundosInvestimento":
                        //---------------------------------------------------------------------------
                        //ListaCamposNoDetalhe

                    AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblContaInvestimento"), ((ResgateFundosInvestimentoInput)t.Detail).INPUT.NrContaInvestimento, "NrContaInvestimento");
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblContaDODebitar"), ((ResgateFundosInvestimentoInput)t.Detail).INPUT.NrContaDO, "NrContaDO");

					if (!((ResgateFundosInvestimentoInput)t.Detail).INPUT.ValorPatrimonial.Equals(0))
						AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblMontante"), VMFormatter.ToAmountFormat(((ResgateFundosInvestimentoInput)t.Detail).INPUT.ValorPatrimonial), "ValorPatrimonial");
					else
						AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblUnidadesParticipacao"), ((ResgateFundosInvestimentoInput)t.Detail).INPUT.NrUnidadesParticipacao.ToString(), "NrUnidadesParticipacao");

					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblDataResgate"), VMFormatter.Date(((ResgateFundosInvestimentoInput)t.Detail).INPUT.DataOperacao), "DataOperacao");
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblFundoInvestimento"), await GetDescricaoFundo(((ResgateFundosInvestimentoInput)t.Detail).INPUT.CodigoFundo, ((ResgateFundosInvestimentoInput)t.Detail).INPUT.DataOperacao, ((ResgateFundosInvestimentoInput)t.Detail).INPUT.SubscriptionId), "DescritivoFundo");
					AddDetail(t.PdfAditionalFields, "", ((ResgateFundosInvestimentoInput)t.Detail).INPUT.CodigoFundo, "CodigoFundo");
                        break;
			case "TransferenciaPP":
                        //---------------------------------------------------------------------------
                        //ListaCamposNoDetalhe

					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblNrContaPoupanca"), ((TransferenciaPPInput)t.Detail).NrCtaPP,"NrCtaPP");
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblNrContaDOAssociada"), ((TransferenciaPPInput)t.Detail).NrCtaContrapartida,"NrCtaContrapartida");
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblMontante"), VMFormatter.ToAmountFormat(((TransferenciaPPInput)t.Detail).Montante),"Montante");
                        break;

				// Rows are grouped under four headings: ordering party, beneficiary, beneficiary
				// bank and costs. The amount goes through AmountOtherCurrency instead of
				// ToAmountFormat.
				case "InsertOEI_EUR":

					AddTitle(t.InicialDetailFields, GetText("Controls_Label_lblDadosOrdenador"));
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblNome"), ((InsertOEI_EURInput)t.Detail).nome,"nome");
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblNif"), ((InsertOEI_EURInput)t.Detail).nif,"nif");
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblContaLiquidacao"), ((InsertOEI_EURInput)t.Detail).contaOrdDeb,"contaOrdDeb");
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblMoedaConta"), ((InsertOEI_EURInput)t.Detail).moedaConta,"moedaConta");
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblMontante"), VMFormatter.AmountOtherCurrency(((InsertOEI_EURInput)t.Detail).montante),"montante");
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblMoedaOperacao"), ((InsertOEI_EURInput)t.Detail).moedaOper,"moedaOper");

					AddTitle(t.InicialDetailFields, GetText("Controls_Label_lblDadosBeneficiario"));
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblNome"), ((InsertOEI_EURInput)t.Detail).nomeBenef,"nomeBenef");
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblContaCreditar"), ((InsertOEI_EURInput)t.Detail).contaCred,"contaCred");
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblInformacaoComplementar"), ((InsertOEI_EURInput)t.Detail).contaCred,"contaCred");

					AddTitle(t.InicialDetailFields, GetText("Controls_Label_lblDadosBancoBeneficiario"));
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblNomeBanco"), ((InsertOEI_EURInput)t.Detail).nomeBancoBenef,"nomeBancoBenef");
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblBicSwift"), ((InsertOEI_EURInput)t.Detail).SWFBancoBenef,"SWFBancoBenef");

					AddTitle(t.InicialDetailFields, GetText("Controls_Label_lblDespesasOperacao"));
					// The cost type code is the key in the VALORES_TIPOS_DESPESAS group, so its
					// text is shown instead of the code.
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblTipoDespesas"),TransactionHelperLanguageService[((InsertOEI_EURInput)t.Detail).tipoDespesas, ((InsertOEI_EURInput)t.Detail).tipoDespesas, TextResource.VALORES_TIPOS_DESPESAS], "tipoDespesas");


					// The beneficiary's three address lines and the bank's branch, address and
					// country go only to the PDF rows.
					AddDetail(t.PdfAditionalFields, "", ((InsertOEI_EURInput)t.Detail).moradaBenef1, "moradaBenef1");
					AddDetail(t.PdfAditionalFields, "", ((InsertOEI_EURInput)t.Detail).moradaBenef2, "moradaBenef2");
					AddDetail(t.PdfAditionalFields, "", ((InsertOEI_EURInput)t.Detail).moradaBenef3, "moradaBenef3");

					AddDetail(t.PdfAditionalFields, "", ((InsertOEI_EURInput)t.Detail).balcBancoBenef, "balcBancoBenef");
					AddDetail(t.PdfAditionalFields, "", ((InsertOEI_EURInput)t.Detail).morBancoBenef, "morBancoBenef");
					AddDetail(t.PdfAditionalFields, "", ((InsertOEI_EURInput)t.Detail).paisBancoBenef, "paisBancoBenef");

                        break;

				// The record count and total amount come from the request, and the processing date
				// is shown under the settlement date label.
				case "PutFileC2B":
					//---------------------------------------------------------------------------
					//ListaCamposNoDetalhe


					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblContrato"), ((PutFileC2BInput)t.Detail).IdContrato, "IdContrato");
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblEntidade"), ((PutFileC2BInput)t.Detail).IdCredor, "IdCredor");
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblTipoServico"), ((PutFileC2BInput)t.Detail).ServiceType, "ServiceType");
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblIban"), ((PutFileC2BInput)t.Detail).IBAN, "IBAN");
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblQuantidadeCobrancas"), ((PutFileC2BInput)t.Detail).NumberOfRecords.ToString(), "NumberOfRecords");
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblMontanteTotal"), VMFormatter.ToAmountFormat(((PutFileC2BInput)t.Detail).Amount), "Amount");

					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblDataLiquidacao"), VMFormatter.Date(((PutFileC2BInput)t.Detail).ProcessingDate), "ProcessingDate");
					AddDetail(t.PdfAditionalFields, "", ((PutFileC2BInput)t.Detail).FileName, "FileName");
					AddDetail(t.PdfAditionalFields, "", ((PutFileC2BInput)t.Detail).RefLote, "RefLote");
					

					break;
				// The operation reference comes first, before any heading. The cost code is turned
				// into text the same way as in InsertOEI_EUR. The operation code reaches only the
				// PDF rows, as text from GetTextMethod.
				case "TransferenciaSepa":

					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblReferenciaOperacao"), ((TransferenciaSepaInput)t.Detail).ChaveRefSepa,"ChaveRefSepa");
					AddTitle(t.InicialDetailFields, GetText("Controls_Label_lblDadosOperacao"));
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblConta"), ((TransferenciaSepaInput)t.Detail).ContaDO,"ContaDO");
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblMoeda"), ((TransferenciaSepaInput)t.Detail).CodigoMoeda,"CodigoMoeda");
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblMontante"), VMFormatter.ToAmountFormat(((TransferenciaSepaInput)t.Detail).Montante),"Montante");
					AddTitle(t.InicialDetailFields, GetText("Controls_Label_lblDadosBeneficiario"));
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblNome"), ((TransferenciaSepaInput)t.Detail).NomeBenificiario,"NomeBenificiario");
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblIBANCreditar"), ((TransferenciaSepaInput)t.Detail).IBANContaBeneficiario,"IBANContaBeneficiario");
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblInformacaoComplementar"), ((TransferenciaSepaInput)t.Detail).InformacaoComplementar,"InformacaoComplementar");
					AddTitle(t.InicialDetailFields, GetText("Controls_Label_lblDadosBancoBeneficiario"));
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblBicSwift"), ((TransferenciaSepaInput)t.Detail).BICBancoBeneficiario,"BICBancoBeneficiario");
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblTipoDespesas"), TransactionHelperLanguageService[((TransferenciaSepaInput)t.Detail).CodigoDespesas,((TransferenciaSepaInput)t.Detail).CodigoDespesas,TextResource.VALORES_TIPOS_DESPESAS], "CodigoDespesas");


					AddDetail(t.PdfAditionalFields, "", GetTextMethod("SepaCodigoOperacao",((TransferenciaSepaInput)t.Detail).CodigoOperacao), "CodigoOperacao");

					break;
				// Replaces the title set in GetTransactionData with the text for the request type
				// Tipo, which comes from the XML body. The inner Detail was deserialized into the
				// class named after Tipo, so each case casts it back to that class. If that second
				// step failed, the cast gives null and the first property read throws into the
				// caller's catch.
				case "EnviarPedido":

					EnviarPedidoDetail PedidoDetail = null;
					t.Title = TransactionHelperLanguageService["Ecra_Message_Title_"+((EnviarPedidoInput)t.Detail).Tipo,((EnviarPedidoInput)t.Detail).Tipo,TextResource.ECRAS];
                    // A Tipo that matches no case below still gets the new title, but adds no rows
                    // and keeps the base template id.
                    switch (((EnviarPedidoInput)t.Detail).Tipo)
                    {
                        //---------------------------------------------------------------------------
                        //APOIO TESOURARIA

                        case "PedidoFinanciamentoApoioTesouraria":
							// The three financing cases show the same eight rows and use the
							// "_Financiamento" template. They differ in the request-type text,
							// which is literal Portuguese rather than a lookup, and in one extra
							// PDF row for export and for import.
							PedidoDetail = (EnviarPedidoFinanciamento)((EnviarPedidoInput)t.Detail).Detail;

							AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblTipoPedido"), "Apoio à Tesouraria", "tipoPedido");
							AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblConta"), ((EnviarPedidoFinanciamento)PedidoDetail).Pedido.Conta, "Conta");
							AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblMoedaFinanciamento"), ((EnviarPedidoFinanciamento)PedidoDetail).Pedido.MoedaFinanciamento, "MoedaFinanciamento");
							AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblMoedaFaturacao"), ((EnviarPedidoFinanciamento)PedidoDetail).Pedido.MoedaFacturacao, "MoedaFacturacao");
							AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblMontante"), VMFormatter.ToAmountFormat(((EnviarPedidoFinanciamento)PedidoDetail).Pedido.Montante), "Montante");
							// The term and the days text are joined with no separator, so Prazo
							// "90" and a days text D give "90D". Any spacing must come from the
							// text itself.
							AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblPrazo"), ((EnviarPedidoFinanciamento)PedidoDetail).Pedido.Prazo + GetText("Controls_Label_lblDias"), "Prazo");
							AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblDataVencimento"), VMFormatter.Date(((EnviarPedidoFinanciamento)PedidoDetail).Pedido.DataVencimento), "DataVencimento");
							
							// The boolean becomes the localized positive or negative button text.
							if (((EnviarPedidoFinanciamento)PedidoDetail).Pedido.Plafond)
							{
								AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblTemPlafond"), GetText("Controls_Label_btnPositive"), "Plafond");
							}else
							{
								AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblTemPlafond"), GetText("Controls_Label_btnNegative"), "Plafond");
							}

                            t.PdfTemplateId = TransactionHelperLanguageService["Controls_Label_Pdf" + t.WebMethodName + "_Financiamento", "0", TextResource.CONTROLS];
							break;

                        //---------------------------------------------------------------------------
                        //EXPORTACAO

                        case "PedidoFinanciamentoExportacao":

							PedidoDetail = (EnviarPedidoFinanciamento)((EnviarPedidoInput)t.Detail).Detail;

							AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblTipoPedido"), "Exportação", "tipoPedido");
							AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblConta"), ((EnviarPedidoFinanciamento)PedidoDetail).Pedido.Conta, "Conta");
							AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblMoedaFinanciamento"), ((EnviarPedidoFinanciamento)PedidoDetail).Pedido.MoedaFinanciamento, "MoedaFinanciamento");
							AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblMoedaFaturacao"), ((EnviarPedidoFinanciamento)PedidoDetail).Pedido.MoedaFacturacao, "MoedaFacturacao");
							AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblMontante"), VMFormatter.ToAmountFormat(((EnviarPedidoFinanciamento)PedidoDetail).Pedido.Montante), "Montante");
							AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblPrazo"), ((EnviarPedidoFinanciamento)PedidoDetail).Pedido.Prazo + GetText("Controls_Label_lblDias"), "Prazo");
							AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblDataVencimento"), VMFormatter.Date(((EnviarPedidoFinanciamento)PedidoDetail).Pedido.DataVencimento), "DataVencimento");
							if (((EnviarPedidoFinanciamento)PedidoDetail).Pedido.Plafond)
							{
								AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblTemPlafond"), GetText("Controls_Label_btnPositive"), "Plafond");
							}else
							{
								AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblTemPlafond"), GetText("Controls_Label_btnNegative"), "Plafond");
							}

							// ComRemessaExportacao is a string, and only the exact value "true"
							// counts as yes. Null, "True" or "1" all give the negative text. The
							// question text is literal and goes only to the PDF rows.
							if(((EnviarPedidoFinanciamento)PedidoDetail).Pedido.ComRemessaExportacao!=null
				        	&& ((EnviarPedidoFinanciamento)PedidoDetail).Pedido.ComRemessaExportacao == "true")
							{
								AddDetail(t.PdfAditionalFields, "", "Com remessa de Exportação?: " + GetText("Controls_Label_btnPositive"), "ComRemessaExportacao");
							}else
							{
								AddDetail(t.PdfAditionalFields, "", "Com remessa de Exportação?: " + GetText("Controls_Label_btnNegative"), "ComRemessaExportacao");
							}
						
                            t.PdfTemplateId = TransactionHelperLanguageService["Controls_Label_Pdf" + t.WebMethodName + "_Financiamento", "0", TextResource.CONTROLS];
							break;

                        //---------------------------------------------------------------------------
                        //IMPORTACAO

                        case "PedidoFinanciamentoImportacao":

							PedidoDetail = (EnviarPedidoFinanciamento)((EnviarPedidoInput)t.Detail).Detail;

							AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblTipoPedido"), "Importação", "tipoPedido");
							AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblConta"), ((EnviarPedidoFinanciamento)PedidoDetail).Pedido.Conta, "Conta");
							AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblMoedaFinanciamento"), ((EnviarPedidoFinanciamento)PedidoDetail).Pedido.MoedaFinanciamento, "MoedaFinanciamento");
							AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblMoedaFaturacao"), ((EnviarPedidoFinanciamento)PedidoDetail).Pedido.MoedaFacturacao, "MoedaFacturacao");
							AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblMontante"), VMFormatter.ToAmountFormat(((EnviarPedidoFinanciamento)PedidoDetail).Pedido.Montante), "Montante");
							AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblPrazo"), ((EnviarPedidoFinanciamento)PedidoDetail).Pedido.Prazo + GetText("Controls_Label_lblDias"), "Prazo");
							AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblDataVencimento"), VMFormatter.Date(((EnviarPedidoFinanciamento)PedidoDetail).Pedido.DataVencimento), "DataVencimento");
							if (((EnviarPedidoFinanciamento)PedidoDetail).Pedido.Plafond)
							{
								AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblTemPlafond"), GetText("Controls_Label_btnPositive"), "Plafond");
							}else
							{
								AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblTemPlafond"), GetText("Controls_Label_btnNegative"), "Plafond");
							}
						
							// The credit purpose is the only extra field for imports and appears
							// only in the PDF rows.
							AddDetail(t.PdfAditionalFields, "", ((EnviarPedidoFinanciamento)PedidoDetail).Pedido.FinalidadeCredito, "FinalidadeCredito");

                            t.PdfTemplateId = TransactionHelperLanguageService["Controls_Label_Pdf" + t.WebMethodName + "_Financiamento", "0", TextResource.CONTROLS];
							break;

                        //---------------------------------------------------------------------------
                        //CARTAO CREDITO ADICIONAL

						case "PedidoCartaoAdicional":

							// Five visible rows identify the employee and the card. The remaining
							// personal and card fields go to the PDF rows, and LevantamentoATM
							// becomes the positive or negative text.
							PedidoDetail = (EnviarPedidoCartaoAdicional)((EnviarPedidoInput)t.Detail).Detail;

							AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblNome"), ((EnviarPedidoCartaoAdicional)PedidoDetail).Pedido.Empregado.Nome, "Nome");
							AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblDepartamento"), ((EnviarPedidoCartaoAdicional)PedidoDetail).Pedido.Empregado.Departamento, "Departamento");
							AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblFuncao"), ((EnviarPedidoCartaoAdicional)PedidoDetail).Pedido.Empregado.Funcao, "Funcao");
							AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblTipoCartao"), ((EnviarPedidoCartaoAdicional)PedidoDetail).Pedido.Cartao.TipoCartao, "TipoCartao");
							AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblLimiteCartao"), VMFormatter.ToAmountFormat(((EnviarPedidoCartaoAdicional)PedidoDetail).Pedido.Cartao.LimiteCartao), "LimiteCartao");
							AddDetail(t.PdfAditionalFields, "", ((EnviarPedidoCartaoAdicional)PedidoDetail).Pedido.CartaoPretendido, "CartaoPretendido");
							AddDetail(t.PdfAditionalFields, "", VMFormatter.Date(((EnviarPedidoCartaoAdicional)PedidoDetail).Pedido.Data), "Data");
							AddDetail(t.PdfAditionalFields, "", ((EnviarPedidoCartaoAdicional)PedidoDetail).Pedido.Estado, "Estado");
							AddDetail(t.PdfAditionalFields, "", ((EnviarPedidoCartaoAdicional)PedidoDetail).Pedido.Empregado.BilheteIdentidade, "BilheteIdentidade");
							AddDetail(t.PdfAditionalFields, "", VMFormatter.Date(((EnviarPedidoCartaoAdicional)PedidoDetail).Pedido.Empregado.DataNascimento), "DataNascimento");
							AddDetail(t.PdfAditionalFields, "", ((EnviarPedidoCartaoAdicional)PedidoDetail).Pedido.Empregado.HabilitacoesLiterarias, "HabilitacoesLiterarias");
							AddDetail(t.PdfAditionalFields, "", ((EnviarPedidoCartaoAdicional)PedidoDetail).Pedido.Empregado.Morada, "Morada");
							AddDetail(t.PdfAditionalFields, "", ((EnviarPedidoCartaoAdicional)PedidoDetail).Pedido.Empregado.NIF, "NIF");
							AddDetail(t.PdfAditionalFields, "", ((EnviarPedidoCartaoAdicional)PedidoDetail).Pedido.Empregado.NomeGravarCartao, "NomeGravarCartao");
							AddDetail(t.PdfAditionalFields, "", ((EnviarPedidoCartaoAdicional)PedidoDetail).Pedido.Empregado.NumeroEmpregado, "NumeroEmpregado");
							AddDetail(t.PdfAditionalFields, "", ((EnviarPedidoCartaoAdicional)PedidoDetail).Pedido.Empregado.Sexo, "Sexo");
							AddDetail(t.PdfAditionalFields, "", ((EnviarPedidoCartaoAdicional)PedidoDetail).Pedido.Empregado.SituacaoProfissional, "SituacaoProfissional");
							AddDetail(t.PdfAditionalFields, "", ((EnviarPedidoCartaoAdicional)PedidoDetail).Pedido.Empregado.Telefone, "Telefone");
							AddDetail(t.PdfAditionalFields, "", ((EnviarPedidoCartaoAdicional)PedidoDetail).Pedido.Cartao.LimiteSemanalLevantamentoATM, "LimiteSemanalLevantamentoATM");
							AddDetail(t.PdfAditionalFields, "", ((EnviarPedidoCartaoAdicional)PedidoDetail).Pedido.Cartao.TipoLimiteCartao, "TipoLimiteCartao");
							if (((EnviarPedidoCartaoAdicional)PedidoDetail).Pedido.Cartao.LevantamentoATM)
							{
								AddDetail(t.PdfAditionalFields, "", GetText("Controls_Label_btnPositive"), "LevantamentoATM");
							}else
							{
								AddDetail(t.PdfAditionalFields, "", GetText("Controls_Label_btnNegative"), "LevantamentoATM");
							}


							// The credit card request uses its own template suffix instead of the
							// financing one.
							t.PdfTemplateId = TransactionHelperLanguageService["Controls_Label_Pdf" + t.WebMethodName + "_CartaoCreditoAdicional", "0", TextResource.CONTROLS];


							break;
                            
                        //---------------------------------------------------------------------------
                        //ALTERACAO LIMITE CREDITO CARTAO

                        case "PedidoAlteracaoLimiteCredito":

							PedidoDetail = (EnviarPedidoAlteracaoLimiteCredito)((EnviarPedidoInput)t.Detail).Detail;

							AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblLimiteActual"), ((EnviarPedidoAlteracaoLimiteCredito)PedidoDetail).Pedido.LimiteActual, "LimiteActual");
							AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblLimiteSolicitado"), ((EnviarPedidoAlteracaoLimiteCredito)PedidoDetail).Pedido.LimiteSolicitado, "LimiteSolicitado");
							AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblTipoAlteracao"), ((EnviarPedidoAlteracaoLimiteCredito)PedidoDetail).Pedido.TipoAlteracao, "TipoAlteracao");
							// The period start and end appear only when TipoAlteracao is exactly
							// "Temporaria". Any other value shows the type without dates.
							if (((EnviarPedidoAlteracaoLimiteCredito)PedidoDetail).Pedido.TipoAlteracao == "Temporaria")
							{
								AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblInicioPeriodo"), VMFormatter.Date(((EnviarPedidoAlteracaoLimiteCredito)PedidoDetail).Pedido.InicioPeriodo), "InicioPeriodo");
								AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblFimPeriodo"), VMFormatter.Date(((EnviarPedidoAlteracaoLimiteCredito)PedidoDetail).Pedido.FimPeriodo), "FimPeriodo");
							}
							AddDetail(t.PdfAditionalFields, "", VMFormatter.Date(((EnviarPedidoAlteracaoLimiteCredito)PedidoDetail).Pedido.Data), "Data");
							AddDetail(t.PdfAditionalFields, "", ((EnviarPedidoAlteracaoLimiteCredito)PedidoDetail).Pedido.Numero, "Numero");
							AddDetail(t.PdfAditionalFields, "", ((EnviarPedidoAlteracaoLimiteCredito)PedidoDetail).Pedido.Estado, "Estado");
							AddDetail(t.PdfAditionalFields, "", ((EnviarPedidoAlteracaoLimiteCredito)PedidoDetail).Pedido.Nome, "Nome");
							AddDetail(t.PdfAditionalFields, "", ((EnviarPedidoAlteracaoLimiteCredito)PedidoDetail).Pedido.NumeroCartao, "NumeroCartao");
							AddDetail(t.PdfAditionalFields, "", ((EnviarPedidoAlteracaoLimiteCredito)PedidoDetail).Pedido.ContaCredito, "ContaCredito");
							AddDetail(t.PdfAditionalFields, "", ((EnviarPedidoAlteracaoLimiteCredito)PedidoDetail).Pedido.Justificativo, "Justificativo");

							// The limit change request has its own template suffix. The current
							// and requested limits are shown as received, not formatted as
							// amounts.
							t.PdfTemplateId = TransactionHelperLanguageService["Controls_Label_Pdf" + t.WebMethodName + "_AlteracaoLimiteCartaoCredito", "0", TextResource.CONTROLS];

                            break;
                    }

					break;


                // Methods without a case, such as PagamentoEstado, get only the account row after
                // the header rows.
                default:
					AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblConta"), t.AccountNumber,"AccountNumber");

                    break;
            }
        }

        /// <summary>
        /// Calls the fund query service and returns its DescritivoFundo. The FundoData created
        /// first is replaced by the service result. When the result is not a FundoData it becomes
        /// null and reading DescritivoFundo throws; the exception reaches GetTransactionData's
        /// catch through PopulateTransactionDetails.
        /// </summary>
        public static async System.Threading.Tasks.Task<string> GetDescricaoFundo(string codigoFundo, DateTime dataCotacao,string subscriptionId)
        {
			FundoData data = new FundoData();
            data = await ServiceManager.Current.Invoke<Core.Services.ConsultaFundo>(new ConsultaFundoData() { CodigoFundo = codigoFundo, DataCotacao = dataCotacao, SubscriptionId = subscriptionId }) as FundoData;
            return data.DescritivoFundo;
        }

		/// <summary>
		/// Fetches price and commission data for the listed methods and turns it into rows. Other
		/// methods leave the initial empty ComissoesData untouched and add nothing. Each request is
		/// built from Detail cast to the method's input class, so a type mismatch throws as in
		/// PopulateTransactionDetails. This method runs only when hasDetails is true.
		/// </summary>
		public static async System.Threading.Tasks.Task GetPrecario(TransactionData t)
		{
			ComissoesData comissoes = new ComissoesData();
			switch (t.WebMethodName)
            {
				
				case "PedidoLivroCheques":
					// Most price requests here pass DateTime.MinValue as DataValor.
					// CriarAgendamento passes its start date instead, and the SEPA and fund
					// requests set no DataValor.
					comissoes = await ServiceManager.Current.Invoke<Core.Services.PrecarioDadosComissaoPedidoLivroCheques>(new ComissaoPedidoLivroChequesData { CheckBookType = ((PedidoLivroChequesInput)t.Detail).checkBookType, ChequeAOrdem = ((PedidoLivroChequesInput)t.Detail).ChequeOrdem, Correio = ((PedidoLivroChequesInput)t.Detail).Correio, DataValor = DateTime.MinValue, Montante = t.Amount, ContaOrigem = t.AccountNumber }) as ComissoesData;
					AddComissao(t, comissoes);
					break;
				
				case "CriarAntecipacao":
					// The advance price uses the request's account and invoice value, not the
					// top-level Amount.
					comissoes = await ServiceManager.Current.Invoke<Core.Services.PrecarioDadosComissaoCriarAntecipacao>(new ComissaoCriarAntecipacaoData { DataValor = DateTime.MinValue, NrConta = ((CriarAntecipacaoInput)t.Detail).NrConta, ValorFactura = ((CriarAntecipacaoInput)t.Detail).ValorFactura }) as ComissoesData;
					AddComissao(t, comissoes);
					break;
				
					case "CriarAgendamentoTesouraria":
					// The treasury scheduling and advance prices are keyed by the treasury
					// contract account and the invoice value.
					comissoes = await ServiceManager.Current.Invoke<Core.Services.PrecarioDadosComissaoCriarAgendamentoTesouraria>(new ComissaoCriarAgendamentoTesourariaData {DataValor = DateTime.MinValue, NrContaCATesouraria = ((CriarAgendamentoTesourariaInput)t.Detail).NrContaCATesouraria, ValorFactura = ((CriarAgendamentoTesourariaInput)t.Detail).Valor }) as ComissoesData;
					AddComissao(t, comissoes);
					break;
				
				
				
				case "TransferenciaInterbancaria":
					// The NIB is sent as the destination account, and the source account and
					// amount come from the top-level fields.
					comissoes = await ServiceManager.Current.Invoke<Core.Services.PrecarioDadosComissaoTransferenciaInterbancaria>(new ComissaoTransferenciaInterbancariaData { ContaDestino = ((TransferenciaInterbancariaInput)t.Detail).nib, ContaOrigem = t.AccountNumber, DataValor = DateTime.MinValue, Montante = t.Amount }) as ComissoesData;
					AddComissao(t, comissoes);
					break;
				
				case "CriarAdiantamento":
					comissoes = await ServiceManager.Current.Invoke<Core.Services.PrecarioDadosComissaoCriarAdiantamento>(new ComissaoCriarAdiantamentoData {DataValor = DateTime.MinValue, NrContaCATesouraria = ((CriarAdiantamentoInput)t.Detail).NrContaCATesouraria, ValorFactura = ((CriarAdiantamentoInput)t.Detail).Valor }) as ComissoesData;
					AddComissao(t, comissoes);
					break;

                case "CriarAgendamento":
			        // The destination is chosen with the same empty test used for the visible row:
			        // ContaDestino when set, else NIBDestino.
			        comissoes = await ServiceManager.Current.Invoke<Core.Services.PrecarioDadosComissaoTransferenciaPermanente>(new ComissaoTransferenciaPermanenteData { ContaDestino = string.IsNullOrEmpty(((CriarAgendamentoInput)t.Detail).INPUT.ContaDestino) ? ((CriarAgendamentoInput)t.Detail).INPUT.NIBDestino : ((CriarAgendamentoInput)t.Detail).INPUT.ContaDestino, ContaOrigem = t.AccountNumber, DataValor = ((CriarAgendamentoInput)t.Detail).INPUT.DataInicio, Montante = t.Amount }) as ComissoesData;
			        AddComissao(t, comissoes);
					break;
				
				case "TransferenciaSepa":
					// The SEPA request sends fixed channel and commission code values together
					// with the source account and beneficiary IBAN. It sends no amount.
					comissoes = await ServiceManager.Current.Invoke<Core.Services.ConsultaPrecarioTransferenciaSepa>(new ComissaoTransferenciaSepaData() { CanalPrecario = "IBE", ContaOrigem = ((TransferenciaSepaInput)t.Detail).ContaDO, CodigoComissao = "CA023", IBANDestino = ((TransferenciaSepaInput)t.Detail).IBANContaBeneficiario }) as ComissoesData;
					AddComissao(t, comissoes);
					break;

                // A zero ValorPatrimonial means the order is in units, so the request carries
                // NrUPS with NrUPSSpecified true; otherwise it carries the value with
                // NrUPSSpecified false. TipoOperacao is 0 for subscriptions here and 1 for
                // redemptions below.
                case "SubscricaoFundosInvestimento":
						if (((SubscricaoFundosInvestimentoInput)t.Detail).INPUT.ValorPatrimonial.Equals(0))
							comissoes = await ServiceManager.Current.Invoke<Core.Services.ConsultaIntermediaOrdens>(new ConsultaIntermediaOrdensData() { DataValorizacao = ((SubscricaoFundosInvestimentoInput)t.Detail).INPUT.DataOperacao, Fundo = ((SubscricaoFundosInvestimentoInput)t.Detail).INPUT.CodigoFundo, NrContaInvestimento = ((SubscricaoFundosInvestimentoInput)t.Detail).INPUT.NrContaInvestimento, NrUPS = ((SubscricaoFundosInvestimentoInput)t.Detail).INPUT.NrUnidadesParticipacao, NrUPSSpecified = true, TipoOperacao = 0 }) as ComissoesData;
						else
							comissoes = await ServiceManager.Current.Invoke<Core.Services.ConsultaIntermediaOrdens>(new ConsultaIntermediaOrdensData() { DataValorizacao = ((SubscricaoFundosInvestimentoInput)t.Detail).INPUT.DataOperacao, Fundo = ((SubscricaoFundosInvestimentoInput)t.Detail).INPUT.CodigoFundo, NrContaInvestimento = ((SubscricaoFundosInvestimentoInput)t.Detail).INPUT.NrContaInvestimento, NrUPSSpecified = false, TipoOperacao = 0, ValorPatrimonial = ((SubscricaoFundosInvestimentoInput)t.Detail).INPUT.ValorPatrimonial }) as ComissoesData;
					// Fund results use their own row builders, which add no total and no PDF rows.
					AddComissaoSubscricaoFundosInvestimento(t, comissoes);
					break;

                case "ResgateFundosInvestimento":
					if (((ResgateFundosInvestimentoInput)t.Detail).INPUT.ValorPatrimonial.Equals(0))
						comissoes = await ServiceManager.Current.Invoke<Core.Services.ConsultaIntermediaOrdens>(new ConsultaIntermediaOrdensData() { DataValorizacao = ((ResgateFundosInvestimentoInput)t.Detail).INPUT.DataOperacao, Fundo = ((ResgateFundosInvestimentoInput)t.Detail).INPUT.CodigoFundo, NrContaInvestimento = ((ResgateFundosInvestimentoInput)t.Detail).INPUT.NrContaInvestimento, NrUPS = ((ResgateFundosInvestimentoInput)t.Detail).INPUT.NrUnidadesParticipacao, NrUPSSpecified = true, TipoOperacao = 1 }) as ComissoesData;
					else
						comissoes = await ServiceManager.Current.Invoke<Core.Services.ConsultaIntermediaOrdens>(new ConsultaIntermediaOrdensData() { DataValorizacao = ((ResgateFundosInvestimentoInput)t.Detail).INPUT.DataOperacao, Fundo = ((ResgateFundosInvestimentoInput)t.Detail).INPUT.CodigoFundo, NrContaInvestimento = ((ResgateFundosInvestimentoInput)t.Detail).INPUT.NrContaInvestimento, NrUPSSpecified = false, TipoOperacao = 1, ValorPatrimonial = ((ResgateFundosInvestimentoInput)t.Detail).INPUT.ValorPatrimonial }) as ComissoesData;
                    // Redemption results go to the redemption builder, which differs from the
                    // subscription one only in its commission label.
                    AddComissaoResgateFundosInvestimento(t, comissoes);
					break;

			}
		}

        /// <summary>
        /// Adds three rows per commission entry into ComissaoDetailFields, creating the list when
        /// it is null. The rows are the subscription commission, the settlement date, and either
        /// the operation value or, when ValorOperacao is exactly 0, the estimated value. Nothing is
        /// added when c is null, which is what a service result of another type becomes.
        /// </summary>
        public static void AddComissaoSubscricaoFundosInvestimento(TransactionData t, ComissoesData c)
        {
			if (c != null)
			{
				if (t.ComissaoDetailFields == null)
				{
					t.ComissaoDetailFields = new List<TransactionDetailFieldData>();
				}
				foreach (ComissaoData ccc in c.Comissoes)
				{
					AddDetail(t.ComissaoDetailFields, GetText("Controls_Label_lblComissaoSubscricao"), VMFormatter.ToAmountFormat(ccc.ValorComissao), "ValorComissao");
					AddDetail(t.ComissaoDetailFields, GetText("Controls_Label_lblDataLiquidacao"), VMFormatter.Date(ccc.DataLiquidacao), "DataLiquidacao");

					// For example, an entry with ValorOperacao 0 and ValorEstimadoOperacao 100
					// shows 100 under the estimated value label.
					if (ccc.ValorOperacao == 0)
						AddDetail(t.ComissaoDetailFields, GetText("Controls_Label_lblValorEstimadoOperacao"), VMFormatter.ToAmountFormat(ccc.ValorEstimadoOperacao), "ValorEstimadoOperacao");
					else AddDetail(t.ComissaoDetailFields, GetText("Controls_Label_lblValorOperacao"), VMFormatter.ToAmountFormat(ccc.ValorOperacao), "ValorOperacao");

				}
			}
        }

        /// <summary>
        /// Builds the same three rows as the subscription version, with the redemption commission
        /// label in place of the subscription one.
        /// </summary>
        public static void AddComissaoResgateFundosInvestimento(TransactionData t, ComissoesData c)
        {
			if (c != null)
			{
				if (t.ComissaoDetailFields == null)
				{
					t.ComissaoDetailFields = new List<TransactionDetailFieldData>();
				}
				foreach (ComissaoData ccc in c.Comissoes)
				{
					AddDetail(t.ComissaoDetailFields, GetText("Controls_Label_lblComissaoResgate"), VMFormatter.ToAmountFormat(ccc.ValorComissao), "ValorComissao");
					AddDetail(t.ComissaoDetailFields, GetText("Controls_Label_lblDataLiquidacao"), VMFormatter.Date(ccc.DataLiquidacao), "DataLiquidacao");
                    
                    if (ccc.ValorOperacao == 0)
					{
						AddDetail(t.ComissaoDetailFields, GetText("Controls_Label_lblValorEstimadoOperacao"), VMFormatter.ToAmountFormat(ccc.ValorEstimadoOperacao), "ValorEstimadoOperacao");
					}else
					{
						AddDetail(t.ComissaoDetailFields, GetText("Controls_Label_lblValorOperacao"), VMFormatter.ToAmountFormat(ccc.ValorOperacao), "ValorOperacao");
					}
				}
			}
        }
        /// <summary>
        /// Sorts commission entries into rows while keeping a running total. A "VERBA4" entry gives
        /// a row in InicialDetailFields showing its ValorImposto and is left out of the total.
        /// Every other entry adds its commission and its tax to the total, gets two rows in
        /// ComissaoDetailFields and puts its description in the PDF rows. For example, entries
        /// (2.50, 0.12) and (1.00, 0.04) plus a VERBA4 with tax 0.50 give a total of 3.66.
        /// </summary>
        public static void AddComissao(TransactionData t, ComissoesData c)
		{
			if (c != null)
			{
				decimal total = 0;
				if (t.ComissaoDetailFields == null)
				{
					t.ComissaoDetailFields = new List<TransactionDetailFieldData>();
				}
				foreach (ComissaoData ccc in c.Comissoes)
				{
					// The code match is exact, so only "VERBA4" takes this branch. Its row goes to
					// the header list rather than the commission list.
					if (ccc.CodigoComissao == "VERBA4")
					{
						AddDetail(t.InicialDetailFields, GetText("Controls_Label_lblImpostoSeloCheques"), VMFormatter.ToAmountFormat(ccc.ValorImposto), "ValorImpostoVerba4");

					}else{
						// Both the commission and its tax are summed, so the total is the full
						// charge across all non-VERBA4 entries.
						total += ccc.ValorComissao;
						AddDetail(t.ComissaoDetailFields, GetText("Controls_Label_lblComissao"), VMFormatter.ToAmountFormat(ccc.ValorComissao),"ValorComissao");

						total += ccc.ValorImposto;
						AddDetail(t.ComissaoDetailFields, GetText("Controls_Label_lblImpostoSelo"), VMFormatter.ToAmountFormat(ccc.ValorImposto), "ValorImposto");

						AddDetail(t.PdfAditionalFields, "", ccc.DescritivoComissao, "DescritivoComissao");

					}
				}
				// The total row appears only when the sum is positive. A list of zero-valued
				// entries, or one with only VERBA4 entries, gives rows with no total.
				if (total > 0){
					AddTotal(t.ComissaoDetailFields, GetText("Controls_Label_lblTotal"), VMFormatter.ToAmountFormat(total), "Total");
				}
			}
		}
    	/// <summary>
    	/// Set once from the local clock when the class's static fields are initialized. No method
    	/// here updates it, so it keeps that first value for the life of the process.
    	/// </summary>
    	public static DateTime DataPressario = DateTime.Now;
    }
}
