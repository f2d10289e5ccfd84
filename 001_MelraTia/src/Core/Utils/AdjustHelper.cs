/*
 * Turns an analytics event type and its property dictionary into a lowercase, space-free event
 * name, then maps that name to a tracking token for either the production or the QA environment.
 * The output of GetAdjustEventName is meant to be passed to GetAdjustEventToken, and the static
 * dictionary is the only link between the two. A name with no entry there yields an empty token.
 * Both methods only read shared static state that nothing writes after initialization.
 */
using System;
using System.Collections.Generic;
namespace MelraTia.Core.Utils
{
    public static class AdjustHelper
    {
        /// <summary>
        /// Keys are the normalized names GetAdjustEventName produces, and each key repeats its
        /// entry's Name. A new event needs its exact lowercase, underscore-joined name here, or its
        /// token lookup returns empty.
        /// </summary>
        private static Dictionary<string, AdjustEventToken> _adjustTokensDict = new Dictionary<string, AdjustEventToken>()
        {
            { "int_home_home_appcateenadesao", new AdjustEventToken() { Name = "int_home_home_appcateenadesao", ProdToken = "t03cp1", QAToken = "89905b"} },
            { "int_listadecartoes_listadecartoes_cartaogr8", new AdjustEventToken() { Name = "int_listadecartoes_listadecartoes_cartaogr8", ProdToken = "ee8ipu", QAToken = "8p2vmq"} },
            { "int_listadejovens_listadejovens_celulacriaradesao", new AdjustEventToken() { Name = "int_listadejovens_listadejovens_celulacriaradesao", ProdToken = "kg29w5", QAToken = "7h7z5f"} },
            { "int_listadejovens_listadejovens_vamoscomecar", new AdjustEventToken() { Name = "int_listadejovens_listadejovens_vamoscomecar", ProdToken = "v5ky8u", QAToken = "2pdbuu"} },
            { "int_listadejovens_dadosdojovem_continuar", new AdjustEventToken() { Name = "int_listadejovens_dadosdojovem_continuar", ProdToken = "urtli9", QAToken = "sbpl48"} },
            { "nav_listadejovens_telemoveljovem_codigotelemovel", new AdjustEventToken() { Name = "nav_listadejovens_telemoveljovem_codigotelemovel", ProdToken = "wgrqh7", QAToken = "a0dhuo"} },
            { "nav_listadejovens_confirmarpin_emailjovem", new AdjustEventToken() { Name = "nav_listadejovens_confirmarpin_emailjovem", ProdToken = "l3h0wm", QAToken = "u8ejjn"} },
            { "int_listadejovens_emailjovem_saltar", new AdjustEventToken() { Name = "int_listadejovens_emailjovem_saltar", ProdToken = "sfhkqc", QAToken = "b3jkp9"} },
            { "nav_listadejovens_emailjovem_emailenviado", new AdjustEventToken() { Name = "nav_listadejovens_emailjovem_emailenviado", ProdToken = "us5div", QAToken = "hgdvsz"} },
            { "int_listadejovens_permissoes_continuar", new AdjustEventToken() { Name = "int_listadejovens_permissoes_continuar", ProdToken = "yc5fbq", QAToken = "s2ikjx"} },
            { "oper_listadejovens_permissoes", new AdjustEventToken() { Name = "oper_listadejovens_permissoes", ProdToken = "l7pk6a", QAToken = "tslwbi"} },
            { "oper_consultarcodigoqr_gerarqrcode", new AdjustEventToken() { Name = "oper_consultarcodigoqr_gerarqrcode", ProdToken = "l7pk6a", QAToken = "ou53ch"} },
            { "oper_alterarpin_codigotelemovel", new AdjustEventToken() { Name = "oper_alterarpin_codigotelemovel", ProdToken = "l7pk6a", QAToken = "305yv0"} },
            { "int_gestaodeadesaoactiva_gestaodeadesaoactiva_permissaoalteracaodepin", new AdjustEventToken() { Name = "int_gestaodeadesaoactiva_gestaodeadesaoactiva_permissaoalteracaodepin", ProdToken = "ll2fjp", QAToken = "6nlgwe"} },
            { "int_gestaodeadesaoactiva_gestaodeadesaoactiva_pernissaodeuploaddefotografias", new AdjustEventToken() { Name = "int_gestaodeadesaoactiva_gestaodeadesaoactiva_pernissaodeuploaddefotografias", ProdToken = "6wwy0f", QAToken = "hd4gln"} },
            { "int_gestaodeadesaoactiva_gestaodeadesaoactiva_actualizarpermissoesdaadesao", new AdjustEventToken() { Name = "int_gestaodeadesaoactiva_gestaodeadesaoactiva_actualizarpermissoesdaadesao", ProdToken = "edc419", QAToken = "r9htuo"} },
            { "botao_cancelaradesao_cancelaradesao_adesaocancelada", new AdjustEventToken() { Name = "botao_cancelaradesao_cancelaradesao_adesaocancelada", ProdToken = "ao5iqn", QAToken = "q1pmc8"} },
        };
        /// <summary>
        /// These prefixes are capitalized, but they are lowercased with the rest of the name, so
        /// they match the nav_, int_ and oper_ keys.
        /// </summary>
        const string _navigationAbbr = "Nav";
        const string _interactionAbbr = "Int";
        const string _operationFinishedAbbr = "Oper";
        const string _separator = "_";
        /// <summary>
        /// Builds the name from a prefix, Context, Screen and a third property, then removes spaces
        /// and lowercases it. For example, Interacao with Context "Lista de Jovens", Screen "Email
        /// Jovem" and Name "Saltar" gives "int_listadejovens_emailjovem_saltar". A null properties
        /// argument fails for the three known types, and a missing key throws KeyNotFoundException.
        /// </summary>
        public static string GetAdjustEventName(string eventName, Dictionary<string, string> properties = null)
        {
            switch (eventName)
            {
                case "Navegacao":
                    return ($"{_navigationAbbr}{_separator}{properties[EventProperty.Context]}{_separator}{properties[EventProperty.Screen]}{_separator}{properties[EventProperty.DestinationScreen]}").Replace(" ", string.Empty).ToLower();
                case "Interacao":
                    return ($"{_interactionAbbr}{_separator}{properties[EventProperty.Context]}{_separator}{properties[EventProperty.Screen]}{_separator}{properties[EventProperty.Name]}").Replace(" ", string.Empty).ToLower();
                // Operations use only Context and Screen, so their names have three parts instead
                // of four.
                case "Operacao Executada":
                    return ($"{_operationFinishedAbbr}{_separator}{properties[EventProperty.Context]}{_separator}{properties[EventProperty.Screen]}").Replace(" ", string.Empty).ToLower();
                // Unknown event types return an empty string without reading properties, so null
                // is accepted on this path.
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Returns the token for a normalized event name, or an empty string when the name has no
        /// entry. A null name makes TryGetValue throw ArgumentNullException.
        /// </summary>
        public static string GetAdjustEventToken(string name)
        {
            _adjustTokensDict.TryGetValue(name, out AdjustEventToken adjustToken);
            // On a miss, TryGetValue sets the out value to null, and this check relies on that.
            if (adjustToken == null)
            {
                return string.Empty;
            }
            else
            {
                // The environment check runs on every call, so the chosen token follows its
                // current result and is never cached.
                if (AlriTo.Core.Utils.Environment.IsAdjustProd())
                {
                    return adjustToken.ProdToken;
                }
                else
                {
                    return adjustToken.QAToken;
                }
            }
        }
    }
}
