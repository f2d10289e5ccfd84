/*
 * Plain holder for a liquidation's total, Comission, Juros and their taxes; every amount defaults
 * to 0 and HasEnoughBalance to false until set.
 */
using meltania.Proxies.CAPronto;

namespace MelraTia.Core.Application.CAPronto
{
    public class CapLiquidationCache
    {
        public decimal TotalAmount { get; set; }

        public decimal Comission { get; set; }

        public decimal ComissionTax { get; set; }

        public decimal Juros { get; set; }

        public decimal JurosTax { get; set; }

        public bool HasEnoughBalance { get; set; }
    }
}
