using System;

namespace AlriTo.Core.Exceptions
{
    /// <summary>
    /// An error the bank's server answered (or the app raised for a service): Code is the server's error code
    /// (e.g. SESSION_EXPIRED) and Message the text to show.
    /// </summary>
    public class ServiceException : Exception
    {
        public string Code { get; }

        public ServiceException(string message, string code) : base(message)
        {
            Code = code;
        }
    }
}
