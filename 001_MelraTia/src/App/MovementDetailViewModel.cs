/*
 * Shows the details of one account movement as label and value rows taken from
 * MovementsManager.Current.MovementData. ViewWillAppear sets the location ID and then rebuilds the
 * list on every appearance. Eight rows are always shown. The two descriptive lines, the
 * beneficiary and payer block and the reference are added only when their conditions hold. Empty
 * spacer entries frame the rows, and UpdateView is called once they are all added.
 */
using System;
using AlriTo.Core.Data;
using MelraTia.Core.Language;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels;
using MelraTia.ViewModels;
using DorroVan;

namespace MelraTia.App
{
    public class MovementDetailViewModel : BrilaTia
    {
        public override string AnalyticsScreenName => AnalyticsEvents.CardMovementsDetailNav;

        public MovementDetailViewModel()
        {
            BackNavigationEnable = true;
            Title = LanguageService["Menu_Title_TituloDetalheMovimento", "!Movimento!", TextResource.MENUS];
        }

        public override void ViewWillAppear()
        {
            // Set before base.ViewWillAppear, so the base sees this screen's location ID.
            EvreTor.Instance.LocationID = GetLocationIDString("transactiondetail");

            base.ViewWillAppear();

            // Rebuilding on every appearance means the rows follow whichever movement is stored in
            // the manager at that moment.
            CreateDataList();
        }

        public override void CreateDataList()
        {
            base.CreateDataList();

            this.DataList.List.Add(new VMListEntryEmpty(2));

            // Read on each rebuild; every row below takes its value from this single object.
            MovimentosOperationDetailData data = MovementsManager.Current.MovementData;

            // The first four labels fall back to an empty string; the later rows use bracketed
            // fallback texts.
            this.DataList.List.Add(new VMListEntrySubtitle(LanguageService["Controls_Label_rbNrConta", String.Empty, TextResource.CONTROLS], data.AccountNumberForList, PresentationType.Regular));
            this.DataList.List.Add(new VMListEntrySubtitle(LanguageService["Controls_Label_lblPrimeiroTitular", String.Empty, TextResource.CONTROLS], data.AccountOwner, PresentationType.Regular));
            this.DataList.List.Add(new VMListEntrySubtitle(LanguageService["Controls_Label_lblDescricao", String.Empty, TextResource.CONTROLS], data.Description, PresentationType.Regular));
            this.DataList.List.Add(new VMListEntrySubtitle(LanguageService["Controls_Label_lblDetalhe", String.Empty, TextResource.CONTROLS], data.DetailedDescription, PresentationType.Regular));
            // Both dates go through VMFormatter.Date, while amount and balance use the data's own
            // ...ForList strings.
            this.DataList.List.Add(new VMListEntrySubtitle(LanguageService["Controls_Label_lblDataMovimento", "!Data Movimento!", TextResource.CONTROLS], VMFormatter.Date(data.OperationDate), PresentationType.Regular));
            this.DataList.List.Add(new VMListEntrySubtitle(LanguageService["Controls_Label_lblDataValor", "!Data Valor!", TextResource.CONTROLS], VMFormatter.Date(data.ValueDate), PresentationType.Regular));
            this.DataList.List.Add(new VMListEntrySubtitle(LanguageService["Controls_Label_lblMontante", "!Montante!", TextResource.CONTROLS], data.AmountForList, PresentationType.Regular));
            this.DataList.List.Add(new VMListEntrySubtitle(LanguageService["Controls_Label_lblSaldo", "!Saldo!", TextResource.CONTROLS], data.BalanceAfterOperationForList, PresentationType.Regular));

            // The two descriptive lines appear only for credit movements, and each one only when
            // it holds non-whitespace text.
            if (data.IsCredit())
            {
                if (!String.IsNullOrWhiteSpace(data.Description1))
                { 
                    this.DataList.List.Add(new VMListEntrySubtitle(LanguageService["Controls_Label_lblDescritivo1", "!Descritivo 1!", TextResource.CONTROLS], data.Description1, PresentationType.Regular));
                }

                if (!String.IsNullOrWhiteSpace(data.Description2))
                { 
                    this.DataList.List.Add(new VMListEntrySubtitle(LanguageService["Controls_Label_lblDescritivo2", "!Descritivo 2!", TextResource.CONTROLS], data.Description2, PresentationType.Regular));
                }
            }

            // The three payer rows are all or nothing: a movement with a beneficiary and payer
            // name but a blank payer IBAN shows none of them.
            if (!String.IsNullOrWhiteSpace(data.BeneficiaryName) && !String.IsNullOrWhiteSpace(data.PayerName) && !String.IsNullOrWhiteSpace(data.PayerNib))
            {
                this.DataList.List.Add(new VMListEntrySubtitle(LanguageService["Controls_Label_lblBenificiario", "!Nome de beneficiário!", TextResource.CONTROLS], data.BeneficiaryName, PresentationType.Regular));
                this.DataList.List.Add(new VMListEntrySubtitle(LanguageService["Controls_Label_lblOrdenante", "!Ordenante!", TextResource.CONTROLS], data.PayerName, PresentationType.Regular));
                this.DataList.List.Add(new VMListEntrySubtitle(LanguageService["Controls_Label_lblIbanOrdenante", "!IBAN Ordenante!", TextResource.CONTROLS], data.PayerNib, PresentationType.Regular));
            }

            // The reference row is added only when the reference has visible text.
            if (!String.IsNullOrWhiteSpace(data.Reference))
            {
                this.DataList.List.Add(new VMListEntrySubtitle(LanguageService["Controls_Label_lblNrReferencia", "!Referência!", TextResource.CONTROLS], data.Reference, PresentationType.Regular));
            }

            // Closing spacer, matching the one added before the first row.
            this.DataList.List.Add(new VMListEntryEmpty(2));
            
            UpdateView();
        }
    }
}
