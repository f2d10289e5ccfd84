/*
 * Plain mutable holders for the DP-net flows: DPNetCache keeps the chosen product, its amounts,
 * account strings, the selected detail and movement, and flags. DPNetHelperModel carries the
 * product's amount, deadline and rate lists plus the selected values, and DPInfo holds one amount
 * range, rate and deadline. No member validates or links the others, so callers must keep them
 * consistent.
 */
using System.Collections.Generic;
using AlriTo.Core.Framework.Proxies.DPNet;
using MelraTia.Core.Output.MyProject;

namespace MelraTia.Core.Application.DPNet
{
	/// <summary>
	/// Every property starts at its type default, which is null, zero or false, until a caller sets
	/// it.
	/// </summary>
	public class DPNetCache
	{        
        public DPNetHelperModel SelectedDP { get; set; }
        public bool Renovation { get; set; }
        public bool CanLiquidate { get; set; }
        public decimal CurrentDPBalance { get; set; }
        public decimal MinimalMovementAmount { get; set; }
        public decimal ConstitutionAmount { get; set; }
        public decimal PartialLiquidationAmount { get; set; }
        public string AssociatedAcount { get; set; }
        public string SelectDpNetDetailAccount { get; set; }
        public ConsultaCompletaOutputData SelectDpNetDetail { get; set; }
        public MovimentoDetalhe SelectDpNetMovement { get; set; }
        public string DepositAccountNumber { get; set; }
        public bool IsDPNet { get; set; }
        public DPInfo YearLongDPInfo { get; set; }
        public bool IsTotalLiquidation { get; set; }
    }

    /// <summary>
    /// The list properties stay null until they are assigned. The selected amounts, dates and rates
    /// are stored separately and are not checked against those lists.
    /// </summary>
    public class DPNetHelperModel
    {
        public string ProductId { get; set; }
        public IList<decimal> MaximumAmounts { get; set; }
        public IList<decimal> MinimumAmounts { get; set; }
        public IList<string> DeadLinesText { get; set; }
        public IList<int> DeadLinesNumber { get; set; }
        public string SelectedDeadLine { get; set; }
        public IList<string> TANBs { get; set; }
        public DPNetEnum Type { get; set; }
        public string ProductDescription { get; set; }
        public decimal MaximumSelectedAmount { get; set; }
        public decimal MinimumSelectedAmount { get; set; }
        public string SelectedTanb { get; set; }
        public string SelectedDeadLineDate { get; set; }
        public int SelectedDeadLineNumber { get; set; }
    }

    /// <summary>
    /// The amounts default to zero and the strings to null.
    /// </summary>
    public class DPInfo
    {
        public decimal MaximumAmount { get; set; }
        public decimal MinimumAmount { get; set; }
        public string TANB { get; set; }
        public string Deadline { get; set; }        
    }
}
