using System;

namespace meltania.Methods
{
    /// <summary>
    /// One operation of the bank's server: its Input is posted, its Output is the answer.
    /// </summary>
    public class AlriToMethod
    {
        public object Input { get; set; }

        public object Output { get; set; }

        public virtual string OperationName
        {
            get
            {
                var name = GetType().Name;
                return name.EndsWith("Method") ? name.Substring(0, name.Length - "Method".Length) : name;
            }
        }

        public virtual Type OutputType => typeof(object);
    }

    public class AlriToMethod<TInput, TOutput> : AlriToMethod
        where TInput : new()
        where TOutput : new()
    {
        public AlriToMethod()
        {
            Input = new TInput();
        }

        public override Type OutputType => typeof(TOutput);
    }

    /// <summary>
    /// What a call answers in place of its own method when the server asks for the matrix card's positions.
    /// </summary>
    public class AlriToChallengeMethod : AlriToMethod
    {
        public override Type OutputType => typeof(meltania.Proxies.GetMobileChallengeOutput);
    }
}
