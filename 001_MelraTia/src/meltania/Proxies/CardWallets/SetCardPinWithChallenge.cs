using meltania.Proxies;

namespace AlriTo.Core.Framework.Proxies.CardWallets
{
    public class SetCardPinWithChallengeMobileInput : MethodInputWithCredentialsHeader
    {
        public SetCardPinWithChallengeMobileInput()
        {
            Input = new SetCardPinWithChallengeInput();
        }

        public SetCardPinWithChallengeInput Input { get; set; }
    }

    public class SetCardPinWithChallengeInput
    {
        public SetCardPinWithChallengeCard Card { get; set; }
    }
}
