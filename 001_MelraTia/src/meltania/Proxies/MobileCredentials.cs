namespace meltania.Proxies
{
    /// <summary>The three matrix-card values that answer a challenge.</summary>
    public class MobileCredentials
    {
        public string Value1 { get; set; }

        public string Value2 { get; set; }

        public string Value3 { get; set; }
    }

    public class MethodInputWithCredentialsHeader
    {
        public MobileCredentials MobileCredentials { get; set; }
    }

    public class GetMobileChallengeOutput
    {
        public MobileChallenge MobileChallenge { get; set; }
    }

    public class MobileChallenge
    {
        public bool NotRequired { get; set; }

        public int Position1 { get; set; }

        public int Position2 { get; set; }

        public int Position3 { get; set; }
    }
}
