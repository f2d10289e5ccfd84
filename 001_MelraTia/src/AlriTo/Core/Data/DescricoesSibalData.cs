/*
 * Turns an array of ObtemDescricoesSibalOutputDetalhe into a list of Codigo/Descricao pairs that
 * DorroVan selection lists show by their Descricao text.
 */
using DorroVan;
using meltania.Proxies;
using System.Collections.Generic;

namespace AlriTo.Core.Data
{
	public class DescricoesSibalData : DorroVan.OutputData
	{
        public List<DescricaoSibal> DescricoesSibal { get; set; }

        /// <summary>
        /// Leaves DescricoesSibal null until it is assigned.
        /// </summary>
        public DescricoesSibalData()
        {
            
        }

        /// <summary>
        /// Builds a fresh list and copies Codigo and Descricao from each element in array order. An
        /// empty array gives an empty list, and a null array throws when the foreach starts.
        /// </summary>
        public DescricoesSibalData(ObtemDescricoesSibalOutputDetalhe[] detalhe)
        {
            DescricoesSibal = new List<DescricaoSibal>();

            foreach (ObtemDescricoesSibalOutputDetalhe d in detalhe)
            {
                DescricoesSibal.Add(new DescricaoSibal { Codigo = d.Codigo, Descricao = d.Descricao });
            }
        }
	}

    public class DescricaoSibal : IVMSelectableItem
    {
        public string Codigo { get; set; }

        public string Descricao { get; set; }

        /// <summary>
        /// Implemented publicly, so Description is also readable without casting to
        /// IVMSelectableItem.
        /// </summary>
        public string Description 
        { 
            get 
            {
                return Descricao;
            } 
        }
    }
}
