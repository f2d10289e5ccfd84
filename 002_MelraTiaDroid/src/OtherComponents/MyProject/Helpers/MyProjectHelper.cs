using MelraTia.Core.Utils;
using meltania.Proxies.MyProject;

namespace MelraTia.Droid.OtherComponents.MyProject.Helpers
{
    /// <summary>
    /// Resources of a goal category, named after the category's image name (category_1 to
    /// category_12, see MpObjectiveCategoryHelper): the coloured icon, the black icon
    /// (category_N_black) and the category colour. A name with no resource gives 0.
    /// </summary>
    public static class MyProjectHelper
    {
        public static int GetCategoryImageColored(CategoryType type) =>
            ResourceId(typeof(Resource.Drawable), MpObjectiveCategoryHelper.GetImageFrom(type));

        public static int GetDrawableForCategoryBlack(CategoryType type) =>
            ResourceId(typeof(Resource.Drawable), MpObjectiveCategoryHelper.GetImageFrom(type) + "_black");

        public static int GetCategoryColor(CategoryType type) =>
            ResourceId(typeof(Resource.Color), MpObjectiveCategoryHelper.GetImageFrom(type));

        private static int ResourceId(System.Type resourceClass, string name) =>
            (int?)resourceClass.GetField(name)?.GetValue(null) ?? 0;
    }
}
