/*
 * Shows the read-only summary screen for a Social Security payment. The constructor builds four
 * lookup lists: payment natures, rates of pay, the last six years and the twelve months.
 * CreateDataList later parses the transaction's code strings to ints and matches them against
 * these lists to turn codes into descriptions. It also writes the nature and rate descriptions
 * back into the PagamentoSegSocialData. The amount shown comes from
 * TransactionManager.Current.ConsultationAmount, not from the payment data. Submission goes
 * through CallTransactionWebService, which logs an analytics event and invokes the
 * PagamentosSegSocial service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AlriTo.Core.Data;
using AlriTo.Core.Services;
using MelraTia.Core.Language;
using MelraTia.Core.Services;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels;
using MelraTia.Core.ViewModels.Base;
using DorroVan;

namespace MelraTia.App
{
    /// <summary>
    /// View Model para os Pagamentos à Segurança Social na área de resumo
    /// </summary>
    public class SocialSecurityPaymentResumeViewModel : TransactionResumeViewModel
    {
        /// <summary>
        /// Lookup tables filled once in the constructor and only read afterwards, in
        /// CreateDataList.
        /// </summary>
        private List<PaymentNature> _paymentNatures { get; set; }
        private List<RateOfPay> _rateOfPays { get; set; }
        private List<Year> _years { get; set; }
        private List<Month> _months { get; set; }

        public override string AnalyticsScreenName => AnalyticsEvents.SocialSecurityPaymentsResumeNav;

        /// <summary>
        /// Construtor
        /// </summary>
        public SocialSecurityPaymentResumeViewModel() : base(TransactionType.PagamentoSegurancaSocial)
        {
            BackNavigationEnable = true;
            Title = LanguageService["Menu_Title_PagamentoSS", string.Empty, TextResource.MENUS];

            // The lookup lists must exist before ViewDidLoad calls CreateDataList, which searches
            // them.
            CreatePaymentNatures();
            CreateRateOfPay();
            CreateYears();
            CreateMonths();
        }

        /// <summary>
        /// Calls TransactionWebService with <paramref name="inputData"/> and <paramref name="challengeData"/> to perform the transaction
        /// </summary>
        /// <param name="inputData"><see cref="InputData"/>Object containing the data collected from input fields</param>
        public async override Task<OutputData> CallTransactionWebService(InputData inputData, ChallengeData challengeData = null) {
            // Logs this screen's analytics event, then invokes PagamentosSegSocial with the input
            // and any challenge data.
            EvreTor.Instance.AnalyticsService.ServiceCalled(AnalyticsEvents.AnalyticsEventScreenName(AnalyticsEvents.PaymentSocialSecurity, AnalyticsScreenName), AnalyticsScreenName);
            return await ServiceManager.Current.Invoke<PagamentosSegSocial>(inputData, challengeData);
        }

        /// <summary>
        /// Método executado quando a ViewController carregou-se
        /// </summary>
        public override void ViewDidLoad()
        {
            base.ViewDidLoad();
            CreateDataList();
        }

        public override void ViewWillAppear()
        {
            // Sets the global location id for this screen before the base appear logic runs.
            EvreTor.Instance.LocationID = GetLocationIDString("socialsecuritypayment");
            base.ViewWillAppear();
        }

        /// <summary>
        /// Método executado para criar a lista de informação
        /// </summary>
        public override void CreateDataList()
        {
            base.CreateDataList();

            // Reads the shared transaction payload; only a PagamentoSegSocialData payload produces
            // data rows.
            InputData input = TransactionManager.Current.TransactionData;

            TransactionSucceeded = TransactionManager.Current.IsSucceeded;
            IsResumeFinal = TransactionManager.Current.IsCompleted;

            // Retrieving data from received InputData
            if (input is PagamentoSegSocialData)
            {
                PagamentoSegSocialData currentPaymentParsed = (PagamentoSegSocialData)input;

                base.CreateDataList();
                DataList.List.Add(new VMListEntryEmpty(3));

                // Strings
                String ssText = LanguageService["Controls_Label_lblSegurancaSocial", string.Empty, TextResource.CONTROLS];
                String naturezaText = LanguageService["Controls_NaturezaPagamento_SpinnerPrompt", string.Empty, TextResource.CONTROLS];
                String tipoRemuneracaoText = LanguageService["Controls_Label_lblTipoRemuneracao", string.Empty, TextResource.CONTROLS];
                String yearText = LanguageService["Controls_Label_lblAno", string.Empty, TextResource.CONTROLS];
                String monthText = LanguageService["Controls_Label_lblMes", string.Empty, TextResource.CONTROLS];
                String amountText = LanguageService["Controls_Label_lblMontante", string.Empty, TextResource.CONTROLS];
                String hourText = LanguageService["Controls_Label_lblNrHoras_Colon", string.Empty, TextResource.CONTROLS];
                String dayText = LanguageService["Controls_Label_lblNrDias_Colon", string.Empty, TextResource.CONTROLS];
                String freePricingTitle = LanguageService["Controls_Label_IsentoComissoes", "!Esta operação está isenta de comissões!", TextResource.CONTROLS];
                String pricingTitle = LanguageService["Controls_Label_lblPrecario", "!PREÇÁRIO!", TextResource.CONTROLS];
                String ssIdCompanyText = LanguageService["Controls_Label_SSIdCompany", "!Nº de Beneficiário de Entidade Patronal!", TextResource.CONTROLS];

                // List items
                VMListEntrySubtitle amount = new VMListEntrySubtitle(amountText, VMFormatter.ToAmountFormat(TransactionManager.Current.ConsultationAmount), PresentationType.Amount);
                VMListEntrySubtitle ss = new VMListEntrySubtitle(ssText, currentPaymentParsed.ssId);

                // The paymentType string is parsed and compared with each nature's enum value cast
                // to int, e.g. "02" parses to 2 and selects the nature whose Type casts to 2.
                PaymentNature paymentNature = _paymentNatures.FirstOrDefault(x => (int)x.Type == int.Parse(currentPaymentParsed.paymentType));
                // The resolved description is stored back in the payment data, so the transaction
                // carries the readable text alongside the code.
                currentPaymentParsed.paymentDescription = paymentNature.Description;
                VMListEntrySubtitle paymentNatureSubtitle = new VMListEntrySubtitle(naturezaText, paymentNature.Description);

                // A null or empty employer number is displayed as "--".
                VMListEntrySubtitle ssIdCompanySubtitle = new VMListEntrySubtitle(ssIdCompanyText, (string.IsNullOrEmpty(currentPaymentParsed.ssIdCompany) ? "--" : currentPaymentParsed.ssIdCompany));

                // The rate of pay is resolved the same way from paymentFrequenceType, and its
                // description is likewise written back to the payment data.
                RateOfPay rateOfPay = _rateOfPays.FirstOrDefault(x => (int)x.Type == int.Parse(currentPaymentParsed.paymentFrequenceType));
                currentPaymentParsed.paymentFrequenceDescription = rateOfPay.Description;
                VMListEntrySubtitle rateOfPaySubtitle = new VMListEntrySubtitle(tipoRemuneracaoText, rateOfPay.Description);

                // Year and month codes are parsed to ints and matched against the generated lists,
                // e.g. "3" and "03" both find the Month whose Month_ is 3.
                VMListEntrySubtitle yearPaymentListEntry = new VMListEntrySubtitle(yearText, _years.FirstOrDefault(x => x.Year_ == int.Parse(currentPaymentParsed.yearPayment)).Description);
                VMListEntrySubtitle monthPaymentListEntry = new VMListEntrySubtitle(monthText, _months.FirstOrDefault(x => x.Month_ == int.Parse(currentPaymentParsed.monthPayment)).Description);

                VMListEntryDetail pricingListEntry = new VMListEntryDetail(pricingTitle, 1, EntryDetailType.None);

                VMListEntryDetail freePricingListEntry = new VMListEntryDetail(freePricingTitle, 1, EntryDetailType.Free);

                DataList.List.Add(amount);
                DataList.List.Add(ss);
                DataList.List.Add(ssIdCompanySubtitle);
                DataList.List.Add(paymentNatureSubtitle);
                DataList.List.Add(rateOfPaySubtitle);

                // Three cases for paymentUnit: a non-empty value other than "001" is shown as a
                // count under a days or hours label, exactly "001" shows the monthly remuneration
                // amount instead, and null or empty adds neither row.
                if (!String.IsNullOrEmpty(currentPaymentParsed.paymentUnit) && !currentPaymentParsed.paymentUnit.Equals("001"))
                {
                    // A paymentFrequenceType that parses to 2 takes the days label; every other
                    // value takes the hours label.
                    String labelText = int.Parse(currentPaymentParsed.paymentFrequenceType) == 2 ? dayText : hourText;
                    VMListEntrySubtitle hourPaymentListEntry = new VMListEntrySubtitle(labelText, currentPaymentParsed.paymentUnit);
                    DataList.List.Add(hourPaymentListEntry);
                }
                else if (currentPaymentParsed.paymentUnit == "001")
                {
                    string monthlyPaymentTitle = LanguageService["Controls_Label_lblValorRemuneracaoMensal", "!Valor Remuneração Mensal!", TextResource.CONTROLS];
                    VMListEntrySubtitle monthlyRemunerationValue = new VMListEntrySubtitle(monthlyPaymentTitle, VMFormatter.ToAmountFormat(currentPaymentParsed.monthlyRemunerationValue));
                    DataList.List.Add(monthlyRemunerationValue);
                }

                // Year, month and both pricing rows always come last, after the optional units or
                // remuneration row.
                DataList.List.Add(yearPaymentListEntry);
                DataList.List.Add(monthPaymentListEntry);
                DataList.List.Add(pricingListEntry);
                DataList.List.Add(freePricingListEntry);
            }


            // UpdateView runs even when no rows were added, as for a payload of another type.
            UpdateView();
        }

        #region Methods used to returns the lists

        private void CreatePaymentNatures()
        {
            // One entry per listed nature type, with only Type set here; CreateDataList later
            // reads each entry's Description.
            _paymentNatures = new List<PaymentNature>();
            _paymentNatures.Add(new PaymentNature() { Type = PaymentNatureType.TrabalhadoresServiçoDomestico });
            _paymentNatures.Add(new PaymentNature() { Type = PaymentNatureType.TrabalhadoresIndependentes });
            _paymentNatures.Add(new PaymentNature() { Type = PaymentNatureType.SeguroSocialVoluntario });
        }

        private void CreateRateOfPay()
        {
            // Three rate-of-pay entries, again setting only Type.
            _rateOfPays = new List<RateOfPay>();
            _rateOfPays.Add(new RateOfPay() { Type = RateOfPayType.MensalMesCompleto });
            _rateOfPays.Add(new RateOfPay() { Type = RateOfPayType.MensalMesIncompleto });
            _rateOfPays.Add(new RateOfPay() { Type = RateOfPayType.Horaria });
        }

        private void CreateYears()
        {
            // Six entries counting back from the current local year: if the clock reads year Y,
            // the list holds Y down to Y-5, so yearPayment must fall in that range to be found.
            DateTime date = DateTime.Now;
            this._years = new List<Year>();
            for (int i = 0; i < 6; i++)
            {
                this._years.Add(new Year() { Year_ = date.Year - i });
            }
        }

        private void CreateMonths()
        {
            this._months = new List<Month>();
            // Month_ runs from 1 to 12 because i + 1 shifts the zero-based loop index.
            for (int i = 0; i < 12; i++)
            {
                this._months.Add(new Month() { Month_ = i + 1 });
            }

        }

        #endregion
    }
}
