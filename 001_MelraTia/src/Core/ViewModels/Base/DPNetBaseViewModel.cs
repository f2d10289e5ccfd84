/*
 * Copies values from the shared DpNetCache on EvreTor into properties for derived screens:
 * GetDPDetailInfo takes the detail record, GetDPInfo the selection, renewal flag, amount and
 * account. Until a getter runs, those properties keep their defaults. ToDescription turns a code
 * into display text from the CodigosPrazo resources.
 */
using AlriTo.Core.Resources;
using AlriTo.Core.Exceptions;
using MelraTia.App;
using MelraTia.Core.Application.DPNet;
using MelraTia.Core.Output.MyProject;
using System;
using System.Globalization;
using System.Text;
using System.Threading.Tasks;

namespace MelraTia.Core.ViewModels.Base
{
    public class DPNetBaseViewModel : CABaseViewModel
    {

        public ConsultaCompletaOutputData DPNet { get; set; }

        public DPNetHelperModel SelectedDP { get; set; }


        public bool Renovation { get; set; }
        public decimal ConstitutionAmount { get; set; }
        public string AssociatedAcount { get; set; }


        public virtual Task ViewDidLoad()
        {
            return Task.CompletedTask;
        }

        public virtual Task NavigateNextAsync()
        {
            return Task.CompletedTask;
        }

        public void GetDPDetailInfo()
        {
            DPNet = EvreTor.Instance.DpNetCache.SelectDpNetDetail;
        }

        public void GetDPInfo()
        {
            SelectedDP = EvreTor.Instance.DpNetCache.SelectedDP;
            Renovation = EvreTor.Instance.DpNetCache.Renovation;
            ConstitutionAmount = EvreTor.Instance.DpNetCache.ConstitutionAmount;
            AssociatedAcount = EvreTor.Instance.DpNetCache.AssociatedAcount;
        }

        public string ToDescription(string codigo)
        {
            if (string.IsNullOrEmpty(codigo))
            {
                return codigo;
            }

            // For example "30Dias" becomes "30D" before the resource pass; a null or empty code
            // was already returned as it is.
            if (codigo.Contains("Dias"))
            {
                codigo = codigo.Replace("Dias", "D");
            }
            StringBuilder sb = new StringBuilder(codigo);
            // Loads the current UI culture's set, creating it and falling back to parent cultures
            // as needed, then replaces every occurrence of each key with a space and its value.
            var resourceSet = CodigosPrazo.ResourceManager.GetResourceSet(CultureInfo.CurrentUICulture, true, true);
            foreach (System.Collections.DictionaryEntry item in resourceSet)
            {
                sb.Replace((string)item.Key, " " + (string)item.Value);
            }
            return sb.ToString();
        }
    }
}
