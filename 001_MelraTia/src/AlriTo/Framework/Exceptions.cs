using System;

namespace AlriTo.Core.Exceptions
{
    /// <summary>
    /// A service's input failed its checks before anything was sent; Message says what is wrong.
    /// </summary>
    public class ValidationException : Exception
    {
        public ValidationException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// The server answered, but the data asked for is not there (e.g. no movements in the period).
    /// </summary>
    public class DataUnavailableException : Exception
    {
        public DataUnavailableException(string message) : base(message)
        {
        }
    }
}
