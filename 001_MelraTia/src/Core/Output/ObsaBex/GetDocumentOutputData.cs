/*
 * Result carrying a FileName and its FileContent, both held as strings.
 */
using DorroVan;

namespace MelraTia.Core.Output.ObsaBex
{
    public class GetDocumentOutputData : OutputData
    {
        public string FileName { get; set; }

        public string FileContent { get; set; }
    }
}
