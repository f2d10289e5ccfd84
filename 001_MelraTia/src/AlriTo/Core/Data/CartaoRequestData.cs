/*
 * Serializable output model for a client's cards, pairing the client number with the list of card
 * entries.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using meltania.Proxies;

namespace AlriTo.Core.Data
{
    /// <summary>
    /// Model for Service - Cartao
    /// </summary>
    [Serializable]
    public class CartaoRequestData : DorroVan.OutputData
    {
        public string NrCliente;

        /// <summary>
        /// Initialised to an empty list, so callers can add to or iterate over Cartoes without a
        /// null check.
        /// </summary>
        public List<ConsultaCartoesOutputCartao> Cartoes = new List<ConsultaCartoesOutputCartao>();
    }
}
