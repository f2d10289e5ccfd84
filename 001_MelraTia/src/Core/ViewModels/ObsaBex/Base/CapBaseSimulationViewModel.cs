/*
 * Turns a credit-transaction simulation result into the label and amount rows shown on repayment
 * screens, and records the commission, tax and total figures in
 * EvreTor.Instance.CapLiquidationCache. Subclasses set LiquidationType before they call
 * UpdateInfoList, because it decides the row labels and which rows are left out. Elements of the
 * result are matched by their TipoElemento code. Capital elements make up the debt row, and every
 * other code becomes a value row and a tax row. A service failure sets HasServiceError and
 * refreshes the bindings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AlriTo.Core.Framework.Proxies;
using AlriTo.Core.Utils;
using MelraTia.App;
using MelraTia.Core.Language;
using MelraTia.Core.Output.ObsaBex;
using MelraTia.Core.ViewModels.Base;
using DorroVan;

namespace MelraTia.Core.ViewModels.ObsaBex.Base
{
    /// <summary>
    /// Decides labels and omitted rows in UpdateInfoList: Revoke drops the repayment type row and
    /// the commission rows, and Partial drops the rows for the tax code.
    /// </summary>
    public enum LiquidationType
    {
        Revoke,
        Total,
        Partial
    }

    public class CapBaseSimulationViewModel : CaProntoBaseViewModel
    {
        /// <summary>
        /// Rebuilt from scratch on each UpdateInfoList call; each entry pairs a translated label
        /// with a formatted value.
        /// </summary>
        public List<(string subject, string value)> InfoList;

        protected LiquidationType LiquidationType;

        protected decimal _comission;
        protected decimal _taxOnComission;
        protected decimal _totalAmountDue;
        protected decimal _imposto;
        protected decimal _taxImposto;

        /// <summary>
        /// Computed from the selected credit's debt plus the commission and tax figures. The
        /// displayed total uses the service's Montante instead.
        /// </summary>
        protected decimal TotalAmount;

        public bool HasServiceError;

        /// <summary>
        /// Element type codes compared with TipoElemento. CAPITAL elements are summed into the debt
        /// row and skipped in the grouped loop.
        /// </summary>
        protected const string CAPITAL = "P";
        protected const string IMPOSTO = "I";
        protected const string COMISSAO = "COM";

        protected void UpdateInfoList(SimulacaoTrnCreditoOutputData simulacaoTrnCreditoOutput)
        {
            // The cache fields are zeroed first, so a result with no commission or tax groups
            // leaves zeros in the cache instead of values from an earlier simulation.
            EvreTor.Instance.CapLiquidationCache.Comission = decimal.Zero;
            EvreTor.Instance.CapLiquidationCache.ComissionTax = decimal.Zero;
            EvreTor.Instance.CapLiquidationCache.Juros = decimal.Zero;
            EvreTor.Instance.CapLiquidationCache.JurosTax = decimal.Zero;

            _totalAmountDue = simulacaoTrnCreditoOutput.Montante;

            var montanteEmDivida = default(decimal);
            // Example: capital elements of 1000 and 200 give a debt row of 1200.
            var elementosCapital = simulacaoTrnCreditoOutput.ListaElementos.FindAll(x => x.TipoElemento.Equals(CAPITAL));
            foreach (var item in elementosCapital)
            {
                montanteEmDivida += item.Valor;
            }

            InfoList = new List<(string subject, string value)>()
            {
                (LanguageService[(LiquidationType == LiquidationType.Partial) ? "Message_Label_cap_repayment_amount" : "Message_Label_cap_missing_amount", "!Montante em dívida!", TextResource.MESSAGE],
                               montanteEmDivida.ToAmountFormat()),
            };

            if (LiquidationType != LiquidationType.Revoke)
            {
                var repaymentTypeString = LiquidationType == LiquidationType.Total ? "Message_Label_cap_repayment_total" : "Message_Label_cap_repayment_partial";
                var repaymentTypeDefault = LiquidationType == LiquidationType.Total ? "!Total!" : "!Parcial!";
                InfoList.Add((LanguageService["Message_Label_cap_repayment_type", "!Tipo de reembolso!", TextResource.MESSAGE],
                              LanguageService[repaymentTypeString, repaymentTypeDefault, TextResource.MESSAGE]));
            }

            InfoList.Add((
                             LanguageService[LiquidationType == LiquidationType.Revoke ? "Message_Label_cap_revoke_date" : "Message_Label_cap_repayment_date", "!Data do reembolso!", TextResource.MESSAGE],
                             DateTime.Now.ToString("dd/MM/yyyy")));

            var groupedObjects = simulacaoTrnCreditoOutput.ListaElementos.GroupBy(x => x.TipoElemento);
            foreach (var group in groupedObjects)
            {
                if (group.Key == CAPITAL)
                {
                    continue;
                }

                var value = default(decimal);
                var valueIS = default(decimal);
                var description = string.Empty;
                var descriptionIS = string.Empty;

                foreach (var item in group)
                {
                    // Description keeps being replaced while it is blank, so the first non-blank
                    // description in the group becomes the fallback label for both the value row
                    // and the tax row.
                    if (string.IsNullOrWhiteSpace(description))
                    {
                        description = item.Descricao;
                        descriptionIS = item.DescricaoIS;
                    }

                    value += item.Valor;
                    valueIS += item.ValorIS;
                }

                // Commission figures are cached for every liquidation type but are only shown when
                // not revoking. Example: COM elements of 10 and 5, with taxes of 0.4 and 0.2, give
                // rows of 15 and 0.6.
                if (group.Key == COMISSAO)
                {
                    _comission = value;
                    _taxOnComission = valueIS;

                    EvreTor.Instance.CapLiquidationCache.Comission = _comission;
                    EvreTor.Instance.CapLiquidationCache.ComissionTax = _taxOnComission;

                    if (LiquidationType == LiquidationType.Revoke)
                    {
                        continue;
                    }
                }
                else if (group.Key == IMPOSTO)
                {
                    _imposto = value;
                    _taxImposto = valueIS;

                    EvreTor.Instance.CapLiquidationCache.Juros = value;
                    EvreTor.Instance.CapLiquidationCache.JurosTax = valueIS;

                    if (LiquidationType == LiquidationType.Partial)
                    {
                        continue;
                    }
                }

                // The translation key is built from the code; COM gives Message_Label_cap_COM and
                // Message_Label_cap_COMIS, with the element descriptions as defaults.
                InfoList.Add((LanguageService[$"Message_Label_cap_" + group.Key, description, TextResource.MESSAGE], value.ToAmountFormat()));
                InfoList.Add((LanguageService[$"Message_Label_cap_" + group.Key + "IS", descriptionIS, TextResource.MESSAGE], valueIS.ToAmountFormat()));
            }

            TotalAmount = EvreTor.Instance.SelectedCapCredit.MontanteDivida + _comission + _taxOnComission + _imposto + _taxImposto;

            // The cache total and the final row both use the service's Montante, not TotalAmount.
            EvreTor.Instance.CapLiquidationCache.TotalAmount = _totalAmountDue;

            InfoList.Add((
                             LanguageService["Message_Label_cap_revoke_total_amount", "!Montante total!", TextResource.MESSAGE],
                             _totalAmountDue.ToAmountFormat()));
        }

        public override void CallWebServiceFailed(Exception ex, bool invalidateApplication = true)
        {
            base.CallWebServiceFailed(ex, invalidateApplication);
            HasServiceError = true;
            RaiseAllPropertiesChanged();
        }
    }
}
