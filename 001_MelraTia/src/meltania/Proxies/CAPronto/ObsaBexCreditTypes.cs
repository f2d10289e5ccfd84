/*
 * Item types for ObsaBex credit responses. Elemento holds a decimal value and description plus a
 * second value and description suffixed IS. Prestacao declares no properties. Responsabilidade
 * holds two decimal amounts.
 */
namespace AlriTo.Core.Framework.Proxies.ObsaBex
{
    public class Elemento
    {
        public string TipoElemento { get; set; }
        public decimal Valor { get; set; }
        public string Descricao { get; set; }
        public decimal ValorIS { get; set; }
        public string DescricaoIS { get; set; }
    }

    public class Prestacao
    {
    }

    public class Responsabilidade
    {
        public decimal MontVencBanca { get; set; }
        public decimal MontAbatidoBanca { get; set; }
    }
}
