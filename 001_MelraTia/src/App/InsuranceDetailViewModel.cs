/*
 * Shows the details of one insurance policy as a read-only list of label and value rows. The data
 * is read from InsuranceManager.Current.InsuranceData each time CreateDataList runs.
 * ViewWillAppear rebuilds the list on every appearance, so the screen shows whatever policy was
 * stored there before navigating here. The rows sit between two empty spacer entries, and
 * UpdateView is called once they are all in place.
 */
using AlriTo.Core.Data;
using MelraTia.Core.Language;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels;
using MelraTia.ViewModels;
using DorroVan;

namespace MelraTia.App
{
    public class InsuranceDetailViewModel : BrilaTia
    {
        public override string AnalyticsScreenName => AnalyticsEvents.InsuranceDetailNav;

        public InsuranceDetailViewModel()
        {
            BackNavigationEnable = true;
            Title = LanguageService["Menu_Title_TituloDetalheSeguro", "!Seguro!", TextResource.MENUS];
        }

        public override void ViewWillAppear()
        {
            base.ViewWillAppear();

            // Runs after base.ViewWillAppear on every appearance, so the rows are rebuilt each
            // time rather than kept from an earlier visit.
            CreateDataList();
        }

        public override void CreateDataList()
        {
            // Runs before the Adds below, which all append to DataList.List in display order.
            base.CreateDataList();

            // Spacer entry at the top, matched by another one at the end of the list.
            this.DataList.List.Add(new VMListEntryEmpty(2));

            // Read fresh on each rebuild; every row below takes one field of this single item.
            SegurosOperationDetailData item = InsuranceManager.Current.InsuranceData;

            // Every row uses the Divider presentation and a label looked up by key, with a
            // bracketed fallback text.
            this.DataList.List.Add(new VMListEntrySubtitle(LanguageService["Controls_Label_lblNumApolice", "!Número de Apólice!", TextResource.CONTROLS], item.Apolice, PresentationType.Divider));
            this.DataList.List.Add(new VMListEntrySubtitle(LanguageService["Controls_Label_lblNomeProduto", "!Nome do Produto!", TextResource.CONTROLS], item.ProdutoDescricao, PresentationType.Divider));
            this.DataList.List.Add(new VMListEntrySubtitle(LanguageService["Controls_Label_lblObjectoSeguro", "!Objecto do Seguro!", TextResource.CONTROLS], item.ObjectoSeguro, PresentationType.Divider));
            this.DataList.List.Add(new VMListEntrySubtitle(LanguageService["Controls_Label_lblCapitalSeguro", "!Capital Seguro!", TextResource.CONTROLS], item.Capital, PresentationType.Divider));
            this.DataList.List.Add(new VMListEntrySubtitle(LanguageService["Controls_Label_lblDataInicio", "!Data de Início!", TextResource.CONTROLS], item.DataInicio, PresentationType.Divider));
            this.DataList.List.Add(new VMListEntrySubtitle(LanguageService["Controls_Label_lblDataRenovacao", "!Data Fim/Renovação!", TextResource.CONTROLS], item.DataRenovacao, PresentationType.Divider));
            this.DataList.List.Add(new VMListEntrySubtitle(LanguageService["Controls_Label_lblPeriodicidade", "!Periodicidade!", TextResource.CONTROLS], item.PeriodicidadeDescricao, PresentationType.Divider));
            this.DataList.List.Add(new VMListEntrySubtitle(LanguageService["Controls_Label_lblMetodoPagamento", "!Método de Pagamento!", TextResource.CONTROLS], item.MetodoPagamentoDescricao, PresentationType.Divider));
            // The annual premium is the only value passed through VMFormatter.Amount; the other
            // fields are shown as they come.
            this.DataList.List.Add(new VMListEntrySubtitle(LanguageService["Controls_Label_lblPremioAnual", "!Prémio Total Anual!", TextResource.CONTROLS], VMFormatter.Amount(item.PremioTotal), PresentationType.Divider));
            this.DataList.List.Add(new VMListEntrySubtitle(LanguageService["Controls_Label_lblCCAM", "!CCAM!", TextResource.CONTROLS], item.CcamDescricao, PresentationType.Divider));
            this.DataList.List.Add(new VMListEntrySubtitle(LanguageService["Controls_Label_lblAgencia", "!Agência!", TextResource.CONTROLS], item.AgenciaDescricao, PresentationType.Divider));

            this.DataList.List.Add(new VMListEntryEmpty(2));
            
            // Called once after all rows are added, so the view receives the complete list.
            UpdateView();
        }
    }
}
