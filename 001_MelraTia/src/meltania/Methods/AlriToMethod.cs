using System;
using meltania.Proxies;

namespace meltania.Methods
{
    /// <summary>
    /// One operation of the bank's server: its Input is posted, its Output is the answer.
    /// </summary>
    public class AlriToMethod
    {
        public object Input { get; set; }

        public MethodOutput Output { get; set; }

        public virtual string OperationName
        {
            get
            {
                var name = GetType().Name;
                return name.EndsWith("Method") ? name.Substring(0, name.Length - "Method".Length) : name;
            }
        }

        public virtual Type OutputType => typeof(object);

        /// <summary>The server's number for the operation, where the app tells operations apart by it.</summary>
        public virtual int MethodID => 0;
    }

    public class AlriToMethod<TInput, TOutput> : AlriToMethod
        where TInput : new()
        where TOutput : MethodOutput, new()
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
        public override Type OutputType => typeof(GetMobileChallengeOutput);
    }
}
