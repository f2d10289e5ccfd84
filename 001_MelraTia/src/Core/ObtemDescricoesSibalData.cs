/*
 * Input data carrying a Codigo string and a tipoDescricao value in Tipo.
 */
using Newtonsoft.Json;
using AlriTo.Core.Data;
using meltania.Proxies;

namespace MelraTia.Core
{
    public class ObtemDescricoesSibalData : InputData
    {
        public string Codigo;
        public tipoDescricao Tipo;
    }
}
