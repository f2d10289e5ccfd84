using AlriTo.Core.Data;
using DorroVan;
using meltania.Methods;
using meltania.Proxies;

namespace MelraTia.Core.Services {
    /// <summary>
    /// What a transaction's first call (sent without credentials) gives back to the view model: the
    /// three matrix-card positions the server asks for, or an error.
    /// </summary>
    static class ChallengeAnswer {
        public static OutputData From(AlriToMethod result, string errorMessage) {
            GetMobileChallengeOutput output = (result as AlriToChallengeMethod)?.Output as GetMobileChallengeOutput;
            if (output?.MobileChallenge == null) {
                return new ErrorData { HasError = true, ErrorMessage = errorMessage };
            }
            return new ChallengePositionsData {
                NotRequired = output.MobileChallenge.NotRequired,
                Position1 = output.MobileChallenge.Position1,
                Position2 = output.MobileChallenge.Position2,
                Position3 = output.MobileChallenge.Position3
            };
        }
    }
}
