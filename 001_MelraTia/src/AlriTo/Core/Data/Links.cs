/*
 * Holds the link strings of a response: campaigns, self, root and cards.
 */
namespace AlriTo.Core.Data
{
    public class Links
    {
        public string Campaigns { get; set; }

        public string Self { get; set; }

        public string Root { get; set; }

        public string Cards { get; set; }
    }
}
