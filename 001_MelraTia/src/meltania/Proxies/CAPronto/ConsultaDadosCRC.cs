/*
 * Queries credit data by Nif. The result holds a DateTime, several string fields, and lists of
 * Prestacao and Responsabilidade imported from the ObsaBex namespace.
 */
using System;
using System.Collections.Generic;
using AlriTo.Core.Framework.Proxies.ObsaBex;
using meltania.Proxies;

namespace AlriTo.Core.Framework.Proxies.CAPronto
{
    public class ConsultaDadosCRCMobileInput : MobileInput<ConsultaDadosCRCInput> { }

    public class ConsultaDadosCRCInput
    {
        public string Nif { get; set; }
    }

    public class ConsultaDadosCRCOutput : MethodOutput
    {
        public DateTime DataInformacao { get; set; }
        public string SectorInstitucional { get; set; }
        public string NumEntParticipantes { get; set; }
        public string NumEntParticipantesCV { get; set; }
        /// <summary>
        /// Prestacao declares no properties, so only the count of entries and null-or-not can be
        /// read from this list.
        /// </summary>
        public List<Prestacao> Prestacoes { get; set; }
        public List<Responsabilidade> Responsabilidades { get; set; }
    }
}
