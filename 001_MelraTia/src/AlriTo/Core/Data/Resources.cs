/*
 * Content of a response: card list, campaign array, message and status. Cards is a property and
 * Campanhas a field, and both are null until filled.
 */
using System.Collections.Generic;

namespace AlriTo.Core.Data
{
    public class Resources
    {
        public List<Card> Cards { get; set; }

        public Campanha[] Campanhas;

        public string Message { get; set; }

        public ResponseStatusEnum ResponseStatus { get; set; }
    }
}
