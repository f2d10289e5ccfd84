using System;

namespace AlriTo.Core.Data
{
    /// <summary>
    /// Model for Service - Consulta nome de conta associada a deposito
    /// </summary>
    [Serializable]
    public class ConsultaNomeTitularContaDepositoData : DorroVan.OutputData
    {
        /// <summary>
        /// Nome do beneficiario associado conta.
        /// </summary>
        public string NomeBeneficiario;
    }
}
