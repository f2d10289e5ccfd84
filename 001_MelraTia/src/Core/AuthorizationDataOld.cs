/*
 * Plain data holder for an authorization: its type, date, amount, title and description.
 */
using System;

namespace MelraTia.Core
{
    public class AuthorizationDataOld
    {
        public AuthorizationType Type { get; set; }
        public DateTime Date { get; set; }
        public double Amount { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
    }
}
