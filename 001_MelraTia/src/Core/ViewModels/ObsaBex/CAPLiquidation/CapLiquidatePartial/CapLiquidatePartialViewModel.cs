/*
 * Collects the amount for a partial early repayment. ViewDidLoad shows the contract and its debt
 * and sets the allowed range from zero up to that debt. Each entered amount goes through
 * ChangeReimburseAmount, which checks it and stores it in EvreTor.Instance.CapReimburseAmount for
 * the confirmation screen. NavigateNext moves on only with a valid, non-zero amount.
 * SetThousandSeparator formats digit strings with the German group separator and depends on
 * ViewDidLoad having set CultureInfo.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using AlriTo.Core.Utils;
using MelraTia.App;
using MelraTia.Core.Language;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;
using DorroVan;

namespace MelraTia.Core.ViewModels.ObsaBex.CAPLiquidation.CapLiquidatePartial
{
    public class CapLiquidatePartialViewModel : CaProntoBaseViewModel
    {
        /// <summary>
        /// The debt formatted for display; MaxAmount holds the same debt as a number.
        /// </summary>
        public string MissingAmount;
        public decimal MinAmount;
        public decimal MaxAmount;
        public decimal ReimburseAmount;

        public bool HasError;

        public CultureInfo CultureInfo;

        public override string AnalyticsScreenName => AnalyticsEvents.CapLiquidationPartialNav;

        public string SubtitleText1 => LanguageService["Message_Label_cap_repayment_early_title1", "!reembolso antecipado!", TextResource.MESSAGE].ToUpper();

        public string SubtitleTextBold => LanguageService["Message_Label_cap_repayment_partial", "!parcial!", TextResource.MESSAGE].ToUpper();

        public string SubtitleText2 => LanguageService["Message_Label_cap_repayment_early_title2", "!DE CONTRATO CA CRÉDITO PRONTO!", TextResource.MESSAGE].ToUpper();

        public string CurrencyText => LanguageService[string.Empty, "EUR", TextResource.MESSAGE].ToUpper();

        public string InformationText => LanguageService["Message_Label_cap_credit_list_amount_owed", "!Montante em dívida!", TextResource.MESSAGE];

        public string Placeholder => "0";

        public string MissingAmountText => LanguageService["Message_Label_cap_missing_amount", "!Montante em dívida!", TextResource.MESSAGE];

        public string ButtonText => LanguageService["Controls_Button_cap_credithire_confirm", "!CONFIRMAR!", TextResource.CONTROLS].ToUpper();

        public string ErrorText => LanguageService["Message_Label_cap_partial_repayment_exceeds_error", "!Está a tentar efectuar o reembolso da totalidade da sua dívida !", TextResource.MESSAGE];

        public string ErrorHintText1 => LanguageService["Message_Label_cap_partial_repayment_exceeds_info1", "!Se for esse o seu propósito, volte a atrás e selecione !", TextResource.MESSAGE];

        public string ErrorHintTextBold => LanguageService["Message_Label_cap_partial_repayment_exceeds_info_bold", "!Reembolso Total.!", TextResource.MESSAGE];

        public string ErrorHintText2 => LanguageService["Message_Label_cap_partial_repayment_exceeds_info2", "!Ou ajuste o montante para prosseguir.!", TextResource.MESSAGE];

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();
            Title = LanguageService["Message_Label_cap_contract", "!Contrato!", TextResource.MESSAGE] + " " + EvreTor.Instance.SelectedCapCredit.NrConta;
            MissingAmount = EvreTor.Instance.SelectedCapCredit.MontanteDivida.ToAmountFormat();
            MinAmount = default(decimal);
            MaxAmount = EvreTor.Instance.SelectedCapCredit.MontanteDivida;
            RaiseAllPropertiesChanged();
            // Set after the bindings refresh. SetThousandSeparator reads it for any text longer
            // than three characters, so it must not run before this point.
            CultureInfo = new CultureInfo("de-DE");
        }

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("capliquidatepartialconfirmation");
            base.ViewWillAppear();
        }

        public void NavigateNext()
        {
            // Zero passes the range check, so it is rejected here on its own.
            if (HasError || ReimburseAmount == decimal.Zero)
            {
                return;
            }

            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CapLiquidationPartialNav, AnalyticsEvents.CapLiquidationPartialConfirmationNav);
            NavigationService.GoToCapLiquidatePartialConfirmation();
        }

        public void ChangeReimburseAmount(decimal reimburseAmount)
        {
            ReimburseAmount = reimburseAmount;
            CheckForErrorsInAmount();

            // Stored even when invalid; the HasError check in NavigateNext keeps an invalid amount
            // from reaching the confirmation screen.
            EvreTor.Instance.CapReimburseAmount = reimburseAmount;
            RaiseAllPropertiesChanged();
        }

        public void CheckForErrorsInAmount()
        {
            // The full debt is rejected, since paying all of it is a total repayment. With a debt
            // of 1000, an amount of 1000 is an error, 999.99 passes, and any negative amount is an
            // error.
            HasError = ReimburseAmount >= MaxAmount || ReimburseAmount < MinAmount;
        }


        /// <summary>
        /// Texts of up to three characters are returned unchanged. If ReverseCharOrder reverses the
        /// characters, 1234567 is cut from the right into 567, 234 and 1, and the loop below puts
        /// each later group in front, giving 1.234.567 with the de-DE separator.
        /// </summary>
        public string SetThousandSeparator(string text)
        {
            if (text.Length <= 3)
            {
                return text;
            }

            var output = new List<string>();

            text = text.ReverseCharOrder();

            for (var i = 0; i < text.Length; i += 3)
            {
                if (text.Length - i >= 3)
                {
                    var t = text.Substring(i, 3);
                    output.Add(t.ReverseCharOrder());
                }
                else
                {
                    var t = text.Substring(i, text.Length - i);
                    output.Add(t.ReverseCharOrder());
                }
            }

            var finalMontant = string.Empty;
            foreach (var item in output)
            {
                // Each later group is a higher-order group, so it goes in front of the text
                // already built.
                finalMontant = string.IsNullOrEmpty(finalMontant) ? item : item + CultureInfo.NumberFormat.CurrencyGroupSeparator + finalMontant;
            }

            return finalMontant;
        }
    }
}
