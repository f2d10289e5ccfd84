/*
 * One block of text with a header and a body; Section holds a list of these.
 */
namespace AlriTo.Core.Data
{
    public class Content
    {
        public string Header { get; set; }
        public string Body { get; set; }
    }
}
