/*
 * Defines three picker items for the communications and payment flows, each showing its Title as
 * the IVMSelectableItem description, so a list shows the same text the option was built with.
 * CellphoneOperatorOption fills its entity and reference fields by looking up the chosen operator
 * in the static CellphonePaymentViewModel.CellphoneOperatorsDictionary. ProductOption and
 * PaymentOption take all their values straight from their constructor arguments.
 */
using System;
using AlriTo.Core.Data;
using AlriTo.Core.Services;
using MelraTia.Core.Services;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels;
using MelraTia.Core.ViewModels.Base;
using DorroVan;

namespace MelraTia.App
{
    public class CellphoneOperatorOption : IVMSelectableItem
    {
        // VMSelectableItem params
        public String Title { get; set; }
        /// <summary>
        /// Explicit interface member: the description is reachable only through IVMSelectableItem
        /// and always equals Title, so changing Title changes what the picker shows.
        /// </summary>
        String IVMSelectableItem.Description => Title;

        public CellphoneOperators CellphoneOperator { get; set; }
        public String Entity { get; set; }
        public String EntityId { get; set; }
        /// <summary>
        /// Reference is not set by the constructor, so it stays null until something assigns it.
        /// </summary>
        public String Reference { get; set; }
        public String ParameterCode { get; set; }
        public String SpecialReference { get; set; }
        public String AditionalReference { get; set; }

        public CellphoneOperatorOption(string title, CellphoneOperators cellphoneOperator)
        {
            Title = title;
            CellphoneOperator = cellphoneOperator;

            // The NotChosen placeholder skips the dictionary lookup, so that option keeps only its
            // title and operator and every entity field stays null.
            if (cellphoneOperator.Equals(CellphoneOperators.NotChosen))
                return;

            // Entity, entity id, parameter code and the special and additional references all come
            // from one shared static table, so every option built for the same operator carries
            // the same values.
            var cellphonePaymentData = CellphonePaymentViewModel.CellphoneOperatorsDictionary[cellphoneOperator];
            EntityId = cellphonePaymentData.EntityId;
            Entity = cellphonePaymentData.Entity;
            ParameterCode = cellphonePaymentData.ParameterCode;
            SpecialReference = cellphonePaymentData.SpecialReference;
            AditionalReference = cellphonePaymentData.AditionalReference;
        }
    }

    public class ProductOption : IVMSelectableItem
    {
        public ProductOptionType ProductOptionType { get; set; }

        // VMSelectableItem params
        String IVMSelectableItem.Description => Title;
        public String Title { get; set; }
        public String EntityId { get; set; }

        public ProductOption(string title, string entityId, ProductOptionType productOptionType)
        {
            Title = title;
            EntityId = entityId;
            ProductOptionType = productOptionType;
        }
    }

    public class PaymentOption : IVMSelectableItem
    {
        public PaymentOptionType PaymentOptionType { get; set; }

        // VMSelectableItem params
        String IVMSelectableItem.Description => Title;
        public String Title { get; set; }
        public String ParameterCode { get; set; }
        public double Amount { get; set; }

        public PaymentOption(string title, string parameterCode, double amount, PaymentOptionType paymentOptionType)
        {
            Title = title;
            ParameterCode = parameterCode;
            Amount = amount;
            PaymentOptionType = paymentOptionType;
        }
    }
}
