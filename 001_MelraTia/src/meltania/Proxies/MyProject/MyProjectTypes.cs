/*
 * Shared data shapes for the goal requests, plus the enums and the icon interface they use.
 * GoalDto and GoalCreateDto nest GoalSettingsDto, typed with IncrementPeriodsEnum, while updates
 * send GoalSettingsUpdateDto with the period as a plain int, so callers cast between the two.
 * CategoryDto orders itself by CategoryType, the same enum ICategoryIconService takes to produce a
 * SkiaSharp bitmap. Apart from that comparison the classes only hold data.
 */
using System;
using System.Collections.Generic;
using SkiaSharp;

namespace meltania.Proxies.MyProject
{
    public class GoalDto
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string CategoryId { get; set; }
        public decimal? Balance { get; set; }
        public decimal? CompletionRatio { get; set; }
        public decimal? MissingAmount { get; set; }
        public DateTime? ScheduledReinforcementDate { get; set; }
        public int? RemainingMonths { get; set; }
        public GoalSettingsDto GoalSettings { get; set; }
        /// <summary>
        /// Newtonsoft.Json skips this property both when writing and when reading, so a
        /// deserialized GoalDto has a null ImageLoadingTask until client code assigns one.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public System.Threading.Tasks.Task ImageLoadingTask { get; set; }
    }

    public class GoalSettingsDto
    {
        public IncrementPeriodsEnum IncrementPeriod { get; set; }
        public decimal? IncrementAmount { get; set; }
        public int? IncrementDay { get; set; }
        /// <summary>
        /// Non-nullable, unlike IncrementAmount and IncrementDay, so an unset settings object holds
        /// 0 here, not null.
        /// </summary>
        public decimal TargetAmount { get; set; }
        public int TargetMonthSpan { get; set; }
    }

    public class GoalSettingsUpdateDto
    {
        /// <summary>
        /// Plain int where GoalSettingsDto uses IncrementPeriodsEnum: casting that enum gives 0 for
        /// NONE and its aliases, 1 for Weekly and 2 for MONTHLY, and nothing here rejects other
        /// numbers.
        /// </summary>
        public int IncrementPeriod { get; set; }
        public decimal? IncrementAmount { get; set; }
        public int? IncrementDay { get; set; }
        public decimal TargetAmount { get; set; }
        public int TargetMonthSpan { get; set; }
    }

    public class GoalCreateDto
    {
        public string Name { get; set; }
        public string CategoryId { get; set; }
        public GoalSettingsDto GoalSettings { get; set; }
        public decimal InitialAmount { get; set; }
        public string Base64Photo { get; set; }
    }

    public class GoalReinforcementDto
    {
        public string GoalId { get; set; }
        public decimal Amount { get; set; }
    }

    public class GoalWithdrawDto
    {
        public string GoalId { get; set; }
        public decimal Amount { get; set; }
        public bool CloseGoal { get; set; }
    }

    public class GoalTransactionVisionDto
    {
    }

    /// <summary>Sorts by type, the order the category screens list them in.</summary>
    public class CategoryDto : IComparable<CategoryDto>
    {
        public Guid Id { get; set; }
        public CategoryType? Type { get; set; }
        public string Name { get; set; }

        /// <summary>
        /// Nullable.Compare sorts null before any value and otherwise compares the enum numbers;
        /// other?.Type turns a null other into a null type. Automovel (1) against Ferias (5) gives
        /// a negative result, a typed category against a null other gives a positive one, and two
        /// null types, or Outros against Others (both 11), give 0.
        /// </summary>
        public int CompareTo(CategoryDto other) => Nullable.Compare(Type, other?.Type);
    }

    public class CategoryVisionDto
    {
        public Guid Id { get; set; }
        public CategoryType? Type { get; set; }
        public decimal? Balance { get; set; }
    }

    public class DocumentDto
    {
        public string Id { get; set; }
        public string Uri { get; set; }
    }

    public class ContaSAVPorAdesaoParticularDetalhe
    {
        public string Conta { get; set; }
        public string Produto { get; set; }
        public string ContaProduto { get; set; }
        public decimal SaldoContabilistico { get; set; }
        public DateTime DataVencimento { get; set; }
    }

    public class ConsultaProdutosConstituirProdutoDto
    {
        public string Produto { get; set; }
        public string DescricaoProduto { get; set; }
        public string DescricaoPrazo { get; set; }
        public int NrUnidades { get; set; }
        public decimal Taxa { get; set; }
        public decimal TaxaLiquida { get; set; }
        public decimal MinimoAbertura { get; set; }
        public decimal MaximoAbertura { get; set; }
        public DateTime DataVencimento { get; set; }
    }

    public class FinPoupancasOutputDetalhe
    {
        public string N_Conta { get; set; }
        public decimal Montante_Minimo_Abertura { get; set; }
        public decimal Montante_Maximo { get; set; }
        public string Retencao_De_Imposto { get; set; }
        public List<FinPoupancasOutputTaxaFixa> Taxa_Fixa { get; set; }
        public string Nome_Da_Caixa { get; set; }
        public string Nome_Fundo_Garantia { get; set; }
        public string Instituicao_Morada { get; set; }
        public string Instituicao_Localidade { get; set; }
        public string Instituicao_Codigo_Postal { get; set; }
        public string Instituicao_Telefone { get; set; }
        public string Instituicao_Fax { get; set; }
        public string Instituicao_Email { get; set; }
        public string Morada { get; set; }
        public string Telefone { get; set; }
        public string Fax { get; set; }
    }

    public class FinPoupancasOutputTaxaFixa
    {
        public string Taxa_Anual_Nominal_Bruta { get; set; }
        public string Taxa_Anual_Nominal_Liquida { get; set; }
    }

    public enum PhotoThumbnailSize
    {
        Large
    }

    /// <summary>
    /// Only three numbers exist: NONE, NA, None, NotAutomatic and FreeDelivery are 0, Weekly is 1,
    /// and MONTHLY, Mensal and Monthly are 2. A value can't tell which alias set it, and
    /// Enum.ToString may return any name sharing the number, so compare values, not names.
    /// </summary>
    public enum IncrementPeriodsEnum
    {
        NONE,
        NA = NONE,
        Weekly,
        MONTHLY,
        Mensal = MONTHLY,
        None = NONE,
        NotAutomatic = NONE,
        FreeDelivery = NONE,
        Monthly = MONTHLY
    }

    /// <summary>
    /// Implicit numbers run from FreeCategory 0 to Outros 11; Others aliases 11, so Total is 12 and
    /// DefaultReference through Insurance are 13 to 24. Inserting a member anywhere but the end
    /// renumbers everything after it, shifting any value held as a number and the CompareTo order.
    /// </summary>
    public enum CategoryType
    {
        FreeCategory,
        Automovel,
        Desportos,
        Educacao,
        Entretenimento,
        Ferias,
        Fitness,
        Prendas,
        Roupa,
        Saude,
        Tecnologia,
        Outros,
        Others = Outros,
        Total,
        DefaultReference, Sales, Bills, Home, Miscellaneous, Shopping, Transfers, Travel, Car, Culture, Food, Insurance
    }

    public interface ICategoryIconService
    {
        /// <summary>
        /// Takes the enum value, so Others and Outros reach an implementation as the same 11.
        /// </summary>
        SKBitmap GetIconForCategory(CategoryType type);
    }
}
