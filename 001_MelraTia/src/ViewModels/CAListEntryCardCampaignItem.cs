/*
 * Builds one campaign card as pairs of labels, a title and a value for each field. Titles are
 * looked up in the CONTROLS text resource, and values are read from the campaign record. Money
 * fields pass through VMFormatter.ToAmountFormat. Dates use the current culture's short date
 * pattern. Two of the dates show "---" when they hold the default DateTime.
 */
using AlriTo.Core.Data;
using MelraTia.App;
using DorroVan;

namespace MelraTia.ViewModels
{
    public class CAListEntryCardCampaignItem : VMListEntry
    {
        public VMUIComponentLabel CampaignTitleLabel { get; set; }
        public VMUIComponentLabel TotalValueTitleLabel { get; set; }
        public VMUIComponentLabel OutstandingBalanceTitleLabel { get; set; }
        public VMUIComponentLabel InstallmentsValueTitleLabel { get; set; }
        public VMUIComponentLabel InitialDateTitleLabel { get; set; }
        public VMUIComponentLabel DueDateTitleLabel { get; set; }
        public VMUIComponentLabel NextPaymentTitleLabel { get; set; }

        public VMUIComponentLabel CampaignValueLabel { get; set; }
        public VMUIComponentLabel TotalValueValueLabel { get; set; }
        public VMUIComponentLabel OutstandingBalanceValueLabel { get; set; }
        public VMUIComponentLabel InstallmentsValueValueLabel { get; set; }
        public VMUIComponentLabel InitialDateValueLabel { get; set; }
        public VMUIComponentLabel DueDateValueLabel { get; set; }
        public VMUIComponentLabel NextPaymentValueLabel { get; set; }

        /// <summary>
        /// The constructor reads campaign fields without a null check, so the campaign argument
        /// must not be null.
        /// </summary>
        public CAListEntryCardCampaignItem(ConsultaDetalheContasCampanhaDetalhe campaign)
        {
            // Each title is fetched by its resource key from the CONTROLS text resource. All seven
            // lookups happen before any label is built.
            string campaignTitle = EvreTor.Instance.LanguageService["Controls_Label_lblCampanha", "!Campanha!", Core.Language.TextResource.CONTROLS];
            string totalValueTitle = EvreTor.Instance.LanguageService["Controls_Label_lblValorTotal", "!Valor Total!", Core.Language.TextResource.CONTROLS];
            string outstandingBalanceTitle = EvreTor.Instance.LanguageService["Controls_Label_lblSaldoDivida", "!Saldo em Dívida!", Core.Language.TextResource.CONTROLS];
            string installmentsValueTitle = EvreTor.Instance.LanguageService["Controls_Label_lblValorPrestacao", "!Valor da Prestação!", Core.Language.TextResource.CONTROLS];
            string initialDateTitle = EvreTor.Instance.LanguageService["Controls_Label_lblDataInicio", "!Data Início!", Core.Language.TextResource.CONTROLS];
            string dueDateTitle = EvreTor.Instance.LanguageService["Controls_Label_lblDataVencimento", "!Data de Vencimento!", Core.Language.TextResource.CONTROLS];
            string nextPaymentTitle = EvreTor.Instance.LanguageService["Controls_Label_lblProximoPagamento", "!Próximo Pagamento!", Core.Language.TextResource.CONTROLS];

            CampaignTitleLabel = new VMUIComponentLabel() { Text = campaignTitle };
            // The campaign name is shown as stored, with no formatting applied.
            CampaignValueLabel = new VMUIComponentLabel() { Text = campaign.NomeCampanha };

            TotalValueTitleLabel = new VMUIComponentLabel() { Text = totalValueTitle };
            // The total value, outstanding balance and instalment amount all go through the same
            // amount formatter, so they display alike.
            TotalValueValueLabel = new VMUIComponentLabel() { Text = VMFormatter.ToAmountFormat(campaign.ValorTotal) };

            OutstandingBalanceTitleLabel = new VMUIComponentLabel() { Text = outstandingBalanceTitle };
            OutstandingBalanceValueLabel = new VMUIComponentLabel() { Text = VMFormatter.ToAmountFormat(campaign.SaldoDivida) };

            InstallmentsValueTitleLabel = new VMUIComponentLabel() { Text = installmentsValueTitle };
            InstallmentsValueValueLabel = new VMUIComponentLabel() { Text = VMFormatter.ToAmountFormat(campaign.ValorPrestacao) };

            InitialDateTitleLabel = new VMUIComponentLabel() { Text = initialDateTitle };
            // A DateTime left at its default value has Year 1, so that year stands for "no date"
            // and shows as "---". Any other value is printed with format "d", the current
            // culture's short date pattern.
            InitialDateValueLabel = new VMUIComponentLabel() { Text = (campaign.DataInicio.Year == 1) ? "---" : campaign.DataInicio.ToString("d") };

            DueDateTitleLabel = new VMUIComponentLabel() { Text = dueDateTitle };
            DueDateValueLabel = new VMUIComponentLabel() { Text = (campaign.DataVencimento.Year == 1) ? "---" : campaign.DataVencimento.ToString("d") };

            NextPaymentTitleLabel = new VMUIComponentLabel() { Text = nextPaymentTitle };
            // The next payment date has no year-1 check, so it is always formatted with the short
            // date pattern, whatever its value.
            NextPaymentValueLabel = new VMUIComponentLabel() { Text = campaign.DataProximoPagamento.ToString("d") };
        }
    }
}
