/*
 * Pairs a Codigo string with a String array Parametros; when unset, the array is null rather than
 * empty.
 */
using System;
using AlriTo.Core.Data;

namespace MelraTia.Core.Input
{
    /// <summary>
    /// Obtem Descricoes Genéricas
    /// </summary>
    public class ObtemDescricoesGenericasInputData : InputData
    {
        public string Codigo { get; set; }
        public String[] Parametros { get; set; }
    }
}
