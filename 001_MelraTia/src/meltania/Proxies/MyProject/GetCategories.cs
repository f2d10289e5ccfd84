/*
 * Posts an empty Input and receives a List of CategoryDto in a property that is also named
 * CategoryDto.
 */
using System.Collections.Generic;

namespace meltania.Proxies.MyProject
{
    public class GetCategoriesMobileInput : MobileInput<GetCategoriesInput> { }

    public class GetCategoriesInput
    {
    }

    public class GetCategoriesOutput : MethodOutput
    {
        public System.Collections.Generic.List<CategoryDto> CategoryDto { get; set; }
    }
}
