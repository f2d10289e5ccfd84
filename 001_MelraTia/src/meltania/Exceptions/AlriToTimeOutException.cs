using System;

namespace meltania.Exceptions
{
    /// <summary>The bank's server did not answer within the timeout.</summary>
    public class AlriToTimeOutException : Exception
    {
        public AlriToTimeOutException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
