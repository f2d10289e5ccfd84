/*
 * Holds a List of CategoryDto entries in a property that is also named CategoryDto.
 */
using DorroVan;
using meltania.Proxies.MyProject;

namespace MelraTia.Core.Output.MyProject
{
    public class GetCategoriesOutputData : OutputData
    {
        public System.Collections.Generic.List<CategoryDto> CategoryDto { get; set; }
    }
}
