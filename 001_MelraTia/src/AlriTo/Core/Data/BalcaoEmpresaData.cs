/*
 * Serializable output model for a branch. Every field is a string, so each is null until the
 * service response fills it in.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace AlriTo.Core.Data
{
    /// <summary>
    /// Model for Service - Balcao Empresa
    /// </summary>
    [Serializable]
    public class BalcaoEmpresaData : DorroVan.OutputData
    {
        public string Nome_CCAM;

        public string Nome_Balcao;

        public string Morada_1;

        public string Morada_2;

        public string Morada_3;

        public string Telefone;

        public string Fax;

        public string Email;

        public string Horario;

        public string HorarioAlmoco;

        public string B24;

        public string WesterUnion;

        public string LinhaDirecta;

        public string Mb;
    }
}
