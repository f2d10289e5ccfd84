/*
 * Holds one row of the integrated position list: a title, a formatted amount, a formatted
 * percentage, the raw percentage and a color. An account record or ready-made strings can be
 * passed in.
 */
using AlriTo.Core.Data;
using DorroVan;

namespace MelraTia.ViewModels
{
    public class CAListEntryIntegratedPosition : VMListEntry
    {
        public VMUIComponentLabel TitleLabel { get; private set; }
        public VMUIComponentLabel AmountLabel { get; private set; }
        public VMUIComponentLabel PercentageLabel { get; private set; }
        public decimal Percentage { get; private set; }
        public VMColor Color { get; private set; }

        /// <summary>
        /// A null account gives empty strings and a percentage of 0 instead of a null reference
        /// error.
        /// </summary>
        public CAListEntryIntegratedPosition(PosicaoIntegradaContasData account, VMColor color) : this(
            account != null ? account.DescricaoGrupo : "", 
            account != null ? VMFormatter.ToAmountFormat(account.SaldoTotal) : "", 
            account != null ? VMFormatter.Percentage(account.Percentagem) : "",
            account?.Percentagem ?? 0,
            color)
        {
            
        }

        public CAListEntryIntegratedPosition(string title, string amount, string percentage, decimal percentageValue, VMColor color)
        {
            TitleLabel = new VMUIComponentLabel {Text = title};
            AmountLabel = new VMUIComponentLabel {Text = amount};
            PercentageLabel = new VMUIComponentLabel {Text = percentage};
            // The raw decimal is kept as well as its text, so numeric use does not need to parse
            // the label.
            Percentage = percentageValue;
            Color = color;
        }
    }
}
