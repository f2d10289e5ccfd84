/*
 * Shows the summary screen for a state payment transaction (TransactionType.PagamentoEstado). The
 * list is built once, on load, from TransactionManager.Current. If there is no current
 * transaction, it reports a handled technical error and adds nothing beyond what the base
 * prepares. Otherwise it copies the success and completion flags, reads the PagamentoDUCData
 * fields into labeled rows, and adds further rows depending on StatePaymentType.
 * CallTransactionWebService logs the service call and then invokes PagamentoDUC through
 * ServiceManager.
 */
using System;
using System.Collections.Generic;
using DorroVan;
using AlriTo.Core.Data;
using AlriTo.Core.Services;
using MelraTia.Core.Application;
using MelraTia.Core.Language;
using MelraTia.Core.Services;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;

namespace MelraTia.App
{
    /// <summary>
    /// Summary view model that turns the current transaction's data into display rows and supplies
    /// the web call used to perform it.
    /// </summary>
    public class StatePaymentResumeViewModel : TransactionResumeViewModel
    {
        public override string AnalyticsScreenName => AnalyticsEvents.StatePaymentsResumeNav;

        /// <summary>
        /// The transaction type given to the base links this summary to the state payment kind.
        /// </summary>
        public StatePaymentResumeViewModel() : base(TransactionType.PagamentoEstado)
        {
            // Unlike the menu screen, the fallback text here is an empty string.
            Title = LanguageService["Menu_Title_PagamentoEstado", string.Empty, TextResource.MENUS];
        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();
            // The list is created once when the view loads; appearing again does not rebuild it.
            CreateDataList();
        }

        public override void ViewWillAppear()
        {
            // Set before base.ViewWillAppear runs, following the same order as the payments menu.
            EvreTor.Instance.LocationID = GetLocationIDString("paymentstothestateresume");
            base.ViewWillAppear();
        }

        public override void CreateDataList()
        {
            base.CreateDataList();

            // Without a current transaction there is nothing to display, so the error is reported
            // and the method returns before UpdateView.
            if (TransactionManager.Current == null)
            {
                EvreTor.Instance.AnalyticsService.ReportHandledError(AnalyticsEventType.Technical, AnalyticsEvents.NullTransaction);
                return;
            }

            DataList.List.Add(new VMListEntryEmpty(VMListEntrySectionSpacingType.SmallSpacing));

            // These flags come straight from the current transaction.
            TransactionSucceeded = TransactionManager.Current.IsSucceeded;
            IsResumeFinal = TransactionManager.Current.IsCompleted;

            PagamentoDUCData data = null;

            // data is assigned only when TransactionData is a PagamentoDUCData.
            if (TransactionManager.Current.TransactionData is PagamentoDUCData)
            {
                data = TransactionManager.Current.TransactionData as PagamentoDUCData;
            }

            // Some lookups name the CONTROLS resource group; the others pass only a key and a
            // default text.
            string labelMontante = LanguageService["Controls_Label_lblMontante", string.Empty, TextResource.CONTROLS];
            string labelNumeroConta = LanguageService["Controls_Label_rbNrConta", string.Empty, TextResource.CONTROLS];
            string labelNumReferenciaDUC = LanguageService["Controls_Label_lblNumReferenciaDUC", "!Nº Referência DUC!"];
            string labelTipoImposto = LanguageService["Controls_Label_lblTipoImposto", "!Tipo de Imposto!"];
            string labelData = LanguageService["Controls_Label_lblDUCData", "!Data!"];
            string labelAsDUC = LanguageService["Controls_Label_lblPrecario", "!PREÇÁRIO!"];
            string labelNoPriceList = LanguageService["Controls_Label_lblNoPriceList", string.Empty, TextResource.CONTROLS];


            // Only the amount row is formatted, through VMFormatter.ToAmountFormat, and centered;
            // the other rows are left-aligned.
            VMListEntrySubtitle montanteEntry = new VMListEntrySubtitle(labelMontante, VMFormatter.ToAmountFormat(data.Montante), PresentationType.Center);
            VMListEntrySubtitle nrContaEntry = new VMListEntrySubtitle(labelNumeroConta, data.NrContaDO, PresentationType.Left);
            VMListEntrySubtitle ducEntry = new VMListEntrySubtitle(labelNumReferenciaDUC, data.DUC, PresentationType.Left);
            VMListEntrySubtitle descImpostoEntry = new VMListEntrySubtitle(labelTipoImposto, data.DescImposto, PresentationType.Left);
            VMListEntrySubtitle dataEntry = new VMListEntrySubtitle(labelData, data.Data, PresentationType.Left);

            DataList.List.Add(montanteEntry);
            DataList.List.Add(nrContaEntry);
            DataList.List.Add(ducEntry);
            DataList.List.Add(descImpostoEntry);
            DataList.List.Add(dataEntry);

            // Extra rows depend on the type. RVN adds one row (NIF), giving 6 data rows. RVNT adds
            // three rows (NIF, year and obligation period), giving 8. Any other type adds none,
            // leaving 5.
            var type = TransactionManager.Current.StatePaymentType;

            if (type == StatePaymentType.RVN || type == StatePaymentType.RVNT)
            {
                string labelNif = LanguageService["Controls_Label_lblNif", "!NIF!"];
                VMListEntrySubtitle nifEntry = new VMListEntrySubtitle(labelNif, data.NIF, PresentationType.Left);
                DataList.List.Add(nifEntry);

                if (type == StatePaymentType.RVNT)
                {
                    string labelAno = LanguageService["Controls_Label_lblAno", string.Empty, TextResource.CONTROLS];
                    string labelObligationPeriod = LanguageService["Controls_Label_lblObligationPeriod", "!Período de obrigação!"];
                    VMListEntrySubtitle anoEntry = new VMListEntrySubtitle(labelAno, data.Ano, PresentationType.Left);
                    VMListEntrySubtitle obligationPeriodEntry = new VMListEntrySubtitle(labelObligationPeriod, data.DescricaoPeriodo, PresentationType.Left);

                    DataList.List.Add(anoEntry);
                    DataList.List.Add(obligationPeriodEntry);
                }
            }

            // The two detail rows are always added after the data rows; only the no-price-list row
            // uses EntryDetailType.Central.
            VMListEntryDetail descriptionEntry = new VMListEntryDetail(labelAsDUC, 1);
            VMListEntryDetail noPriceListEntry = new VMListEntryDetail(labelNoPriceList, 1, EntryDetailType.Central);

            DataList.List.Add(descriptionEntry);
            DataList.List.Add(noPriceListEntry);

            // The view is refreshed once, after every row has been added.
            UpdateView();
        }

        /// <summary>
        /// Reports the service call under a name built from the DUCPayment event and this screen's
        /// name, then awaits ServiceManager's PagamentoDUC call with the input and optional
        /// challenge data, returning its OutputData as is.
        /// </summary>
        public override async System.Threading.Tasks.Task<OutputData> CallTransactionWebService(InputData input, ChallengeData challengeData = null)
        {
            EvreTor.Instance.AnalyticsService.ServiceCalled(AnalyticsEvents.AnalyticsEventScreenName(AnalyticsEvents.DUCPayment, AnalyticsScreenName), AnalyticsScreenName);

            return await ServiceManager.Current.Invoke<PagamentoDUC>(input, challengeData);
        }

    }
}
