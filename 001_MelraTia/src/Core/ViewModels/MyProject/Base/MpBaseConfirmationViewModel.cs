/*
 * Loads and formats the details for a savings-plan confirmation summary. Subclasses supply the
 * amount label, the button text and the confirm action. On load it reads the savings account ids
 * from the shared EvreTor.Instance state and fetches the full account query only when none is
 * cached. CallWebServiceSucceed stores a successful result back into that shared state. The cached
 * query then supplies the rate, the opening and maturity dates and the term, which ParseDuration
 * turns into localized text.
 */
using System;
using System.Text;
using System.Threading.Tasks;
using MelraTia.App;
using MelraTia.Core.Input.MyProject;
using MelraTia.Core.Language;
using MelraTia.Core.Output.MyProject;
using MelraTia.Core.Services.MyProject;
using MelraTia.Core.ViewModels.Base;
using DorroVan;

namespace MelraTia.Core.ViewModels.MyProject.Base
{
    public abstract class MpBaseConfirmationViewModel : MyProjectBaseViewModel
    {
        public abstract string ConstitutionAmountLabel { get; }
        public abstract string ButtonText { get; }

        public abstract Task ConfirmAsync();

        /// <summary>
        /// The title is set once here, while the label properties below are looked up again on
        /// every read.
        /// </summary>
        public MpBaseConfirmationViewModel()
        {
            Title = LanguageService["Message_Label_mp_summary_title", "!Resumo da operação!", TextResource.MESSAGE];
        }

        public string DeadlineLabel
            => LanguageService["Message_Label_mp_summary_term", "!Prazo!", TextResource.MESSAGE];

        public string AssociatedAccountLabel
            => LanguageService["Message_Label_mp_account_accountdo", "!Conta D.O. Associada!", TextResource.MESSAGE];

        public string SavingsAccountLabel
            => LanguageService["Message_Label_mp_confirmation_savings", "!Conta NB Poupança My Project!", TextResource.MESSAGE];

        public string EndDateLabel
            => LanguageService["Message_Label_mp_summary_enddate", "!Data de vencimento!", TextResource.MESSAGE];

        public string AuthenticationWarning
            => LanguageService["Message_Label_mp_summary_authentication", "!Esta operação está isenta de autenticação!", TextResource.MESSAGE];

        public string ConstitutionDateLabel
            => LanguageService["Message_Label_mp_summary_startdate", "!Data de constituição!", TextResource.MESSAGE];

        public string AssociatedAccount { get; set; }
        public string ConstitutionDate { get; set; }
        public string EndDate { get; set; }
        public string AssociatedDOAccount { get; set; }
        public string ConstitutionAmount { get; set; }
        public string AffirmativeText => LanguageService["Controls_Label_btnPositive", "!Sim!", TextResource.CONTROLS];
        public string NegativeText => LanguageService["Controls_Label_btnNegative", "!Não!", TextResource.CONTROLS];

        public string InterestPaymentString
            => LanguageService["Message_Label_mp_interest_text", "!Crédito dos juros na conta poupança!", TextResource.MESSAGE];

        public string Interest { get; set; }
        public string Duration { get; set; }

        public override async void ViewDidLoad()
        {
            base.ViewDidLoad();

            AssociatedAccount = EvreTor.Instance.SavingsAccountId;
            AssociatedDOAccount = EvreTor.Instance.SavingsDOAccount;

            // The query runs only when nothing is cached and an account number exists, so an
            // earlier result is reused instead of calling the service again.
            if (EvreTor.Instance.ConsultaCompleta == null && AssociatedAccount != null)
            {
                var input = new ConsultaCompletaInputData
                {
                    NrConta = AssociatedAccount
                };

                ServiceCalled = nameof(ConsultaCompleta);
                await CallWebService(async () =>
                    await ServiceManager.Current.Invoke<ConsultaCompleta>(input));
            }

            // Checked again after the call so that a result stored by CallWebServiceSucceed is
            // used. If the cache is still empty, Interest, the dates and Duration keep their
            // current values.
            if (EvreTor.Instance.ConsultaCompleta != null)
            {
                var consultaCompleta = EvreTor.Instance.ConsultaCompleta;

                // The "0.##" format drops trailing zeros, so a rate of 1.50 shows as "1.5%" and 2
                // shows as "2%".
                Interest = $"{consultaCompleta.Taxa:0.##}%";
                ConstitutionDate = $"{consultaCompleta.DataAbertura:dd/MM/yyyy}";
                EndDate = $"{consultaCompleta.DataVencimento:dd/MM/yyyy}";

                var duration = consultaCompleta.Prazo;
                // An empty or missing term falls back to twelve months; otherwise the raw term
                // code is translated by ParseDuration.
                Duration = string.IsNullOrEmpty(duration)
                    ? $"12 {LanguageService["Message_Label_mp_general_months", "!MESES!", TextResource.MESSAGE]}"
                    : ParseDuration(duration);
            }

            // The display values are plain auto-properties, so this one bulk notification
            // refreshes the bindings, also when the lookup was skipped.
            RaiseAllPropertiesChanged();
        }

        /// <summary>
        /// Digits are copied as they are, and each letter becomes a space plus a localized unit:
        /// 'Y' gives years, 'D' gives days and any other letter gives months. For example "1Y6M"
        /// yields "1", the years label, "6" and the months label, with no space after the years
        /// label. The string must be non-null because ToCharArray is called on it directly.
        /// </summary>
        public string ParseDuration(string duration)
        {
            var characters = duration.ToCharArray();
            var parsedDuration = new StringBuilder();

            foreach (var item in characters)
            {
                if (char.IsDigit(item))
                {
                    parsedDuration.Append(item);
                }
                else
                {
                    switch (item)
                    {
                        case 'Y':
                            parsedDuration.Append($" {LanguageService["Message_Label_mp_general_years", "!Anos!", TextResource.MESSAGE]}");
                            break;
                        case 'D':
                            parsedDuration.Append($" {LanguageService["Message_Label_mp_general_days", "!Dias!", TextResource.MESSAGE]}");
                            break;
                        default:
                            parsedDuration.Append($" {LanguageService["Message_Label_mp_general_months", "!Meses!", TextResource.MESSAGE]}");
                            break;
                    }
                }
            }

            return parsedDuration.ToString();
        }

        public override async void CallWebServiceSucceed(OutputData output)
        {
            // Only a full account query result is cached; any other output type is ignored.
            var consultaCompleta = output as ConsultaCompletaOutputData;
            if (consultaCompleta != null)
            {
                EvreTor.Instance.ConsultaCompleta = consultaCompleta;
            }
        }

        public override void CallWebServiceFailed(Exception ex, bool invalidateApplication = true)
        {
            base.CallWebServiceFailed(ex, invalidateApplication);
            // The processing indicator is hidden after the base failure handling so it does not
            // stay on screen when the query fails.
            AlertsService.HideServiceProcessing();
        }
    }
}
