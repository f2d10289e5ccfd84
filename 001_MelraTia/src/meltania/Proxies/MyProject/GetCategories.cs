using System.Collections.Generic;

namespace meltania.Proxies.MyProject
{
    public class GetCategoriesMobileInput
    {
        public GetCategoriesMobileInput()
        {
            Input = new GetCategoriesInput();
        }

        public GetCategoriesInput Input { get; set; }
    }

    public class GetCategoriesInput
    {
    }

    public class GetCategoriesOutput : MethodOutput
    {
        public System.Collections.Generic.List<CategoryDto> CategoryDto { get; set; }
    }
}
