/*
 * Turns a card movement into a row of five title/value label pairs: description, movement date,
 * value date, amount and debit/credit marker. The three constructors take three different source
 * records but build the same labels, so the view can bind to one shape. Titles come from the
 * CONTROLS text resource, and every label is limited to one line. Type records which kind of
 * movement the row holds.
 */
using System;
using AlriTo.Core.Data;
using MelraTia.App;
using DorroVan;

namespace MelraTia.ViewModels
{
    public class CAListEntryCardMovement : VMListEntry
    {
        /// <summary>
        /// Set last in every constructor from its optional argument. The default is Others for the
        /// first and third constructors and Credit for the second.
        /// </summary>
        public CardMovementType Type { get; set; }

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

        /// <summary>
        /// Takes the card movement record. Both dates are always formatted with the fixed
        /// "dd/MM/yyyy" pattern, and there is no placeholder for a default date.
        /// </summary>
        public CAListEntryCardMovement(DetalheConsultaMovimentosCartaoOutputMovimento movement, CardMovementType type = CardMovementType.Others)
        {
            // The five title lookups are the same in all three constructors. Only the value
            // sources differ between them.
            string descriptionTitle = EvreTor.Instance.LanguageService["Controls_Label_lblDescricao_Colon", string.Empty, Core.Language.TextResource.CONTROLS];
            string dateMovimentTitle = EvreTor.Instance.LanguageService["Controls_Label_lblDataMovimento_Colon", string.Empty, Core.Language.TextResource.CONTROLS];
            string dateValueTitle = EvreTor.Instance.LanguageService["Controls_Label_lblDataValor_Colon", "!Data Valor!", Core.Language.TextResource.CONTROLS];
            string amountTitle = EvreTor.Instance.LanguageService["Controls_Label_lblMontante_Colon", string.Empty, Core.Language.TextResource.CONTROLS];
            string dcTitle = EvreTor.Instance.LanguageService["Controls_Label_lblDc_Colon", "!D/C!", Core.Language.TextResource.CONTROLS];

            DescriptionTitleLabel = new VMUIComponentLabel {Text = descriptionTitle, NumberOfLines = 1 };
            DescriptionValueLabel = new VMUIComponentLabel {Text = movement.Descritivo1, NumberOfLines = 1 };
            
            DateMovimentTitleLabel = new VMUIComponentLabel {Text = dateMovimentTitle, NumberOfLines = 1 };
            // In a custom format string, "/" is the culture's date separator. The day-month-year
            // order stays fixed, but the separator can change with the culture.
            DateMovimentValueLabel = new VMUIComponentLabel {Text = movement.DataMovimento.ToString("dd/MM/yyyy"), NumberOfLines = 1 };

            DateValueTitleLabel = new VMUIComponentLabel {Text = dateValueTitle, NumberOfLines = 1 };
            DateValueValueLabel = new VMUIComponentLabel {Text = movement.DataValor.ToString("dd/MM/yyyy"), NumberOfLines = 1 };

            AmountTitleLabel = new VMUIComponentLabel {Text = amountTitle, NumberOfLines = 1 };
            AmountValueLabel = new VMUIComponentLabel {Text = VMFormatter.ToAmountFormat(movement.Montante), NumberOfLines = 1 };

            // The D/C title is upper-cased after the lookup, whatever case the resource holds.
            DcTitleLabel = new VMUIComponentLabel {Text = dcTitle.ToUpper(), NumberOfLines = 1 };
            DcValueLabel = new VMUIComponentLabel {Text = movement.DC, NumberOfLines = 1 };

            Type = type;
        }

        /// <summary>
        /// Takes the credit card movement record. Its description comes from LinhaDescritivo1, and
        /// the value date comes from DataEfectivaMovimento.
        /// </summary>
        public CAListEntryCardMovement(DetalheConsultaMovimentosCartaoCreditoOutputMovimento movement, CardMovementType type = CardMovementType.Credit)
        {
            string descriptionTitle = EvreTor.Instance.LanguageService["Controls_Label_lblDescricao_Colon", string.Empty, Core.Language.TextResource.CONTROLS];
            string dateMovimentTitle = EvreTor.Instance.LanguageService["Controls_Label_lblDataMovimento_Colon", string.Empty, Core.Language.TextResource.CONTROLS];
            string dateValueTitle = EvreTor.Instance.LanguageService["Controls_Label_lblDataValor_Colon", "!Data Valor!", Core.Language.TextResource.CONTROLS];
            string amountTitle = EvreTor.Instance.LanguageService["Controls_Label_lblMontante_Colon", string.Empty, Core.Language.TextResource.CONTROLS];
            string dcTitle = EvreTor.Instance.LanguageService["Controls_Label_lblDc_Colon", "!D/C!", Core.Language.TextResource.CONTROLS];

            DescriptionTitleLabel = new VMUIComponentLabel {Text = descriptionTitle, NumberOfLines = 1 };
            DescriptionValueLabel = new VMUIComponentLabel {Text = movement.LinhaDescritivo1, NumberOfLines = 1 };

            DateMovimentTitleLabel = new VMUIComponentLabel {Text = dateMovimentTitle, NumberOfLines = 1 };
            // Year 1 marks an unset DateTime, so it shows as "---" in place of a meaningless date.
            DateMovimentValueLabel = new VMUIComponentLabel {Text = movement.DataMovimento.Year == 1 ? "---" : movement.DataMovimento.ToString("dd/MM/yyyy"), NumberOfLines = 1 };

            DateValueTitleLabel = new VMUIComponentLabel {Text = dateValueTitle, NumberOfLines = 1 };
            DateValueValueLabel = new VMUIComponentLabel {Text = movement.DataEfectivaMovimento.Year == 1 ? "---" : movement.DataEfectivaMovimento.ToString("dd/MM/yyyy"), NumberOfLines = 1 };

            AmountTitleLabel = new VMUIComponentLabel {Text = amountTitle, NumberOfLines = 1 };
            AmountValueLabel = new VMUIComponentLabel {Text = VMFormatter.ToAmountFormat(movement.Montante), NumberOfLines = 1 };

            DcTitleLabel = new VMUIComponentLabel {Text = dcTitle.ToUpper(), NumberOfLines = 1 };
            DcValueLabel = new VMUIComponentLabel {Text = movement.DC, NumberOfLines = 1 };

            Type = type;
        }

        /// <summary>
        /// Takes an operation detail record whose date and amount fields are already strings. These
        /// are shown as they are, without the formatter.
        /// </summary>
        public CAListEntryCardMovement(MovimentosOperationDetailData movement, CardMovementType type = CardMovementType.Others)
        {
            string descriptionTitle = EvreTor.Instance.LanguageService["Controls_Label_lblDescricao_Colon", string.Empty, Core.Language.TextResource.CONTROLS];
            string dateMovimentTitle = EvreTor.Instance.LanguageService["Controls_Label_lblDataMovimento_Colon", string.Empty, Core.Language.TextResource.CONTROLS];
            string dateValueTitle = EvreTor.Instance.LanguageService["Controls_Label_lblDataValor_Colon", "!Data Valor!", Core.Language.TextResource.CONTROLS];
            string amountTitle = EvreTor.Instance.LanguageService["Controls_Label_lblMontante_Colon", string.Empty, Core.Language.TextResource.CONTROLS];
            string dcTitle = EvreTor.Instance.LanguageService["Controls_Label_lblDc_Colon", "!D/C!", Core.Language.TextResource.CONTROLS];

            DescriptionTitleLabel = new VMUIComponentLabel {Text = descriptionTitle, NumberOfLines = 1 };
            DescriptionValueLabel = new VMUIComponentLabel {Text = movement.Description, NumberOfLines = 1 };

            DateMovimentTitleLabel = new VMUIComponentLabel {Text = dateMovimentTitle, NumberOfLines = 1 };
            // OperationDateForList and ValueDateForList are used as given. The year-1 check and
            // date pattern used by the other constructors do not apply here.
            DateMovimentValueLabel = new VMUIComponentLabel {Text = movement.OperationDateForList, NumberOfLines = 1 };

            DateValueTitleLabel = new VMUIComponentLabel {Text = dateValueTitle, NumberOfLines = 1 };
            DateValueValueLabel = new VMUIComponentLabel {Text = movement.ValueDateForList, NumberOfLines = 1 };

            AmountTitleLabel = new VMUIComponentLabel {Text = amountTitle, NumberOfLines = 1 };
            AmountValueLabel = new VMUIComponentLabel {Text = movement.AmountForList, NumberOfLines = 1 };

            DcTitleLabel = new VMUIComponentLabel {Text = dcTitle.ToUpper(), NumberOfLines = 1 };
            DcValueLabel = new VMUIComponentLabel {Text = movement.DC, NumberOfLines = 1 };

            Type = type;
        }
    }
}
