/*
 * Builds one card statement row as five title/value label pairs from a statement summary detail.
 * Unset dates show as "---", and the amount is formatted. Unlike the card movement rows, these
 * labels set no line limit.
 */
using AlriTo.Core.Data;
using MelraTia.App;
using DorroVan;

namespace MelraTia.ViewModels
{
    public class CAListEntryCardStatementItem : VMListEntry
    {
        public VMUIComponentLabel DescriptionTitleLabel { get; set; }
        public VMUIComponentLabel DescriptionValueLabel { get; set; }

        public VMUIComponentLabel DateMovimentTitleLabel { get; set; }
        public VMUIComponentLabel DateMovimentValueLabel { get; set; }

        public VMUIComponentLabel DateValueTitleLabel { get; set; }
        public VMUIComponentLabel DateValueValueLabel { get; set; }

        public VMUIComponentLabel AmountTitleLabel { get; set; }
        public VMUIComponentLabel AmountValueLabel { get; set; }

        public VMUIComponentLabel DcTitleLabel { get; set; }
        public VMUIComponentLabel DcValueLabel { get; set; }

        public CAListEntryCardStatementItem(ResumoExtractoContaCartaoDetalhe extratoItem)
        {
            string descriptionTitle = EvreTor.Instance.LanguageService["Controls_Label_lblDescricao_Colon", string.Empty, Core.Language.TextResource.CONTROLS];
            string dateMovimentTitle = EvreTor.Instance.LanguageService["Controls_Label_lblDataMovimento_Colon", string.Empty, Core.Language.TextResource.CONTROLS];
            // This reuses the value-date slot but looks up a different key, so it is titled as the
            // effective movement date.
            string dateValueTitle = EvreTor.Instance.LanguageService["Controls_Label_lblDataEfectiva_Colon", "!Data Efectiva Movimento:!", Core.Language.TextResource.CONTROLS];
            string amountTitle = EvreTor.Instance.LanguageService["Controls_Label_lblMontante_Colon", string.Empty, Core.Language.TextResource.CONTROLS];
            string dcTitle = EvreTor.Instance.LanguageService["Controls_Label_lblDc_Colon", "!D/C!", Core.Language.TextResource.CONTROLS];

            DescriptionTitleLabel = new VMUIComponentLabel { Text = descriptionTitle };
            DescriptionValueLabel = new VMUIComponentLabel { Text = extratoItem.LinhaDescritivo1 };

            DateMovimentTitleLabel = new VMUIComponentLabel { Text = dateMovimentTitle };
            // A default DateTime has Year 1 and shows as "---". Any other date uses the fixed
            // "dd/MM/yyyy" pattern.
            DateMovimentValueLabel = new VMUIComponentLabel { Text = extratoItem.DataMovimento.Year == 1 ? "---" : extratoItem.DataMovimento.ToString("dd/MM/yyyy") };

            DateValueTitleLabel = new VMUIComponentLabel { Text = dateValueTitle };
            DateValueValueLabel = new VMUIComponentLabel { Text = extratoItem.DataEfectivaMovimento.Year == 1 ? "---" : extratoItem.DataEfectivaMovimento.ToString("dd/MM/yyyy") };

            AmountTitleLabel = new VMUIComponentLabel { Text = amountTitle };
            AmountValueLabel = new VMUIComponentLabel { Text = VMFormatter.ToAmountFormat(extratoItem.Montante) };

            // The title is upper-cased after the lookup.
            DcTitleLabel = new VMUIComponentLabel { Text = dcTitle.ToUpper() };
            // The D/C value comes from IndicadorDebitoCredito and is shown as stored.
            DcValueLabel = new VMUIComponentLabel { Text = extratoItem.IndicadorDebitoCredito };
        }
    }
}
