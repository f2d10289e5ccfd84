/*
 * Titled group of Content blocks used inside Card.Sections.
 */
using System.Collections.Generic;

namespace AlriTo.Core.Data
{
    public class Section
    {
        public string Title { get; set; }
        public List<Content> Content { get; set; }
    }
}
