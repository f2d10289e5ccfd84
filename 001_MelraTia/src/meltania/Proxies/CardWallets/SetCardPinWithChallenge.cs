/*
 * Wraps one card object like the plain PIN input, but through MobileInputWithCredentials, so the
 * request also carries the three matrix-card values.
 */
using meltania.Proxies;

namespace AlriTo.Core.Framework.Proxies.CardWallets
{
    public class SetCardPinWithChallengeMobileInput : MobileInputWithCredentials<SetCardPinWithChallengeInput> { }

    public class SetCardPinWithChallengeInput
    {
        public SetCardPinWithChallengeCard Card { get; set; }
    }
}
