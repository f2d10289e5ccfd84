/*
 * Has a single bool Result, which reads false when it is never set.
 */
using DorroVan;

namespace MelraTia.Core.Output.MyProject
{
    public class SyncAccountOutputData : OutputData
    {
        public bool Result { get; set; }
    }
}
