using System.Threading.Tasks;
using DorroVan;

namespace AlriTo.Core.Data
{
    /// <summary>
    /// Base of the data a view model hands to a service as its first input.
    /// </summary>
    public class InputData
    {
    }

    /// <summary>
    /// The user's answer to a matrix-card challenge: the characters at the three positions the
    /// server asked for. NotRequired marks a challenge the server waived.
    /// </summary>
    public class ChallengeData
    {
        public string Value1 { get; set; }
        public string Value2 { get; set; }
        public string Value3 { get; set; }
        public bool NotRequired { get; set; }
    }

    /// <summary>
    /// How a screen treats a failed call.
    /// </summary>
    public enum ErrorType
    {
        SIMPLE,
        Error,
        Logout,
        TechniqueFailure,
        Unexpected,
        ApplicationVersionError
    }

    /// <summary>
    /// A failed service call returned as a result instead of thrown: which service failed, the
    /// message to show, and how the screen should treat it.
    /// </summary>
    public class ErrorData : OutputData
    {
        public ErrorData()
        {
            HasError = true;
        }

        public string MethodName { get; set; }

        public ErrorType Type { get; set; }
    }
}

namespace AlriTo.Core.Data
{
    /// <summary>
    /// An account's balances as the bank reports them.
    /// </summary>
    public class SaldoData : OutputData
    {
        public decimal accountingBalance { get; set; }
        public decimal authorizedBalance { get; set; }
        public decimal availableBalance { get; set; }
        public string firstAccountOwnerName { get; set; }
        public decimal pendingChargeTotal { get; set; }
    }
}

namespace MelraTia.App
{
    /// <summary>
    /// Completes an operation once the user has answered its challenge.
    /// </summary>
    public delegate Task<OutputData> ChallengeFinish(AlriTo.Core.Data.ChallengeData challengeData);
}
