using AlriTo.Core.Data;

namespace MelraTia.Core.Input.MyProject
{
    /// <summary>
    /// GetCategories.
    /// </summary>
    public class GetCategoriesInputData : InputData
    {
    }
}
