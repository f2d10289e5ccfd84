/*
 * A plain exception type with no members beyond those inherited from Exception.
 */
using System;

namespace MelraTia.Core.HttpRequests.API.Exceptions
{
    public class NoValidAccountsException : Exception
    {
        public NoValidAccountsException()
        {
        }

        public NoValidAccountsException(string message): base(message)
        {
        }

        /// <summary>
        /// Passing inner to the base keeps the causing exception in InnerException.
        /// </summary>
        public NoValidAccountsException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
