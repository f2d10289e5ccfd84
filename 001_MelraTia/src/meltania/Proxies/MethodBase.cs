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

    /// <summary>What a method posts: its Input, created with the wrapper.</summary>
    public class MobileInput<TInput> where TInput : new()
    {
        public TInput Input { get; set; } = new TInput();
    }

    /// <summary>What an operation that may need the matrix card posts.</summary>
    public class MobileInputWithCredentials<TInput> : MethodInputWithCredentialsHeader where TInput : new()
    {
        public TInput Input { get; set; } = new TInput();
    }

    /// <summary>The input of a method that sends nothing but the session header.</summary>
    public class MethodInput
    {
    }

    /// <summary>Base of every method's answer.</summary>
    public class MethodOutput
    {
    }

    /// <summary>The answer of an operation that moves money or changes the client's products.</summary>
    public class TransactionOutput : MethodOutput
    {
        public long PmcLogEntryID { get; set; }

        public string name { get; set; }

        public MessageType MessageType { get; set; }

        public TransactionPayload Payload { get; set; }
    }

    public class GetMobileChallengeOutput : MethodOutput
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
