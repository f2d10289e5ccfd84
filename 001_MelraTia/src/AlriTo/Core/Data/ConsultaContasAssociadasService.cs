/*
 * Serializable output models for a customer's associated accounts. ConsultaContasAssociadasV2Data
 * holds customer-level details and two lists: one ConsultaContasAssociadasV2ContaData per account
 * and one ConsultaContasAssociadasV2AlertaData per alert. Many account and customer attributes are
 * carried as strings rather than booleans, so a caller has to compare their text values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace AlriTo.Core.Data
{
    /// <summary>
    /// Model for Service - ConsultaContasAssociadas
    /// </summary>
    [Serializable]
    public class ConsultaContasAssociadasV2AlertaData : DorroVan.OutputData
    {
        public string NrAlerta;

        public string Label;

        public string Variavel;
    }

    /// <summary>
    /// Model for Service - ConsultaContasAssociadas
    /// </summary>
    [Serializable]
    public class ConsultaContasAssociadasV2ContaData : DorroVan.OutputData
    {
        /// <summary>
        /// Identifies the account within AccountNumbers; the other account fields describe this
        /// entry.
        /// </summary>
        public string AccountNumber { get; set; }

        public string NickName { get; set; }

        public string DescProduto { get; set; }

        public string DescBalcao { get; set; }

        public string PrimeiroTitular { get; set; }

        public string DigiSit { get; set; }

        public string CondicaoActivacao { get; set; }

        public string ContaProdutoSMB { get; set; }

        public string ContaPreferencial { get; set; }

        public string ContaAbertaAlriTo { get; set; }

        public DateTime DataAberturaConta { get; set; }

        /// <summary>
        /// Depósito Efectuado.
        /// </summary>
        public string DepositoEfectuado { get; set; }

        /// <summary>
        /// Conta Bloqueada.
        /// </summary>
        public string ContaBloqueada { get; set; }

        public string CodigoCaixa { get; set; }

        public string CodigoBalcao { get; set; }

        /// <summary>
        /// A settable flag carried with the account data; nothing in these models sets it.
        /// </summary>
        public bool Selected { get; set; }

        
        /// <summary>
        /// Sits alongside AccountNumber as a separate string; nothing here derives one from the
        /// other.
        /// </summary>
        public string IBAN { get; set; }
    }

    /// <summary>
    /// Model for Service - ConsultaContasAssociadas
    /// </summary>
    [Serializable]
    public class ConsultaContasAssociadasV2Data : DorroVan.OutputData
    {
        public string CustomerName { get; set; }

        public string CustomerTitle { get; set; }

        public string CustomerBranchOffice { get; set; }

        /// <summary>
        /// An IList with no initialiser, so it is null until assigned; callers must check before
        /// iterating.
        /// </summary>
        public IList<ConsultaContasAssociadasV2ContaData> AccountNumbers  { get; set; }

        public string CustomerNumber { get; set; }

        public string Nif { get; set; }

        /// <summary>
        /// Also null until assigned; each entry carries an alert number, label and variable text.
        /// </summary>
        public IList<ConsultaContasAssociadasV2AlertaData> Alerts { get; set; }

        /// <summary>
        /// Stored as text, unlike DataAberturaCliente, which is a DateTime.
        /// </summary>
        public string ClienteAbertoAlriTo { get; set; }

        public DateTime DataAberturaCliente { get; set; }

        public string ClienteComCartoes { get; set; }

        public DateTime DataNascimento { get; set; }
    }
}
