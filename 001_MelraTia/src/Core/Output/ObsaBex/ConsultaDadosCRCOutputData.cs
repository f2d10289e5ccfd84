using System;
using System.Collections.Generic;
using AlriTo.Core.Framework.Proxies.ObsaBex;
using DorroVan;

namespace MelraTia.Core.Output.ObsaBex
{
    /// <summary>
    /// Operação IdCode=311 - Consulta de Dados de Central de Responsabilidades de Crédito.
    /// </summary>
    public class ConsultaDadosCRCOutputData : OutputData
    {
        /// <summary>
        /// Data a que é reportada a informação do SCR.
        /// </summary>
        public DateTime DataInformacao { get; set; }

        /// <summary>
        /// Sector Institucional.
        /// </summary>
        public string SectorInstitucional { get; set; }
        
        /// <summary>
        /// Indica o número de entidades participantes a figurar no modelo que se apresenta relativas ao cliente consultado.
        /// </summary>
        public string NumEntParticipantes { get; set; }
        
        /// <summary>
        /// Indica o número de entidades participantes a figurar na caixa de responsabilidades creditícias revogáveis relativas ao cliente consultado. 
        /// Caso esta informação seja superior a 9 o campo deve ser ignorado.
        /// </summary>
        public string NumEntParticipantesCV { get; set; }
        
        /// <summary>
        /// Utilizado para obter os detalhes de dados responsabilidade.
        /// </summary>
        public List<Prestacao> Prestacoes { get; set; }
        
        /// <summary>
        /// Utilizado para obter os detalhes de responsabilidades do cliente automaticos.
        /// </summary>
        public List<Responsabilidade> Responsabilidades { get; set; }
    }
}
