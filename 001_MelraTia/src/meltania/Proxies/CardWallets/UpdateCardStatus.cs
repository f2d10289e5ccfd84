using meltania.Proxies;

namespace AlriTo.Core.Framework.Proxies.CardWallets
{
    public class UpdateCardStatusMobileInput
    {
        public UpdateCardStatusMobileInput()
        {
            Input = new UpdateCardStatusInput();
        }

        public UpdateCardStatusInput Input { get; set; }
    }

    public class UpdateCardStatusInput
    {
        public UpdateCardStatusCard Card { get; set; }
    }

    public class UpdateCardStatusOutput : MethodOutput
    {
    }
}
