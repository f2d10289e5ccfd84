/*
 * Empty result type, so callers see only the inherited OutputData members.
 */
using DorroVan;

namespace MelraTia.Core.Output.MyProject
{
    public class CloseMyProjectOutputData: OutputData
    {
    }
}
