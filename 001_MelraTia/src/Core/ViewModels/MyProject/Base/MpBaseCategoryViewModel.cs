/*
 * Base for the MyProject category screens. On load it copies the application's category list,
 * sorts the copy, drops the free category and restores the goal's current category id.
 * SelectCategory maps a list index to a category and writes its id into both the cached goal and
 * SelectedCategoryId. Subclasses decide where NavigateNext leads.
 */
using System.Collections.Generic;
using System.Linq;
using meltania.Proxies.MyProject;
using MelraTia.App;
using MelraTia.Core.ViewModels.Base;

namespace MelraTia.Core.ViewModels.MyProject.Base
{
    /// <summary>
    /// My Project base ViewModel for Category Screens.
    /// </summary>
    public abstract class MpBaseCategoryViewModel : MyProjectBaseViewModel
    {
        #region Public Properties

        public abstract string SubtitleText { get; }

        public abstract string DescriptionText { get; }

        public List<CategoryDto> Categories { get; set; }

        public CategoryDto SelectedCategory { get; set; }

        public string SelectedCategoryId { get; set; }

        #endregion Public Properties

        #region Overriden Methods

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();
            // ToList gives this screen its own list. If the application holds no categories,
            // Categories stays null and the rest of the setup is skipped.
            Categories = EvreTor.Instance.MyProjectCategories?.ToList();

            if (Categories != null)
            {
                // Sorts this screen's own copy of the list held by the application, so the shared
                // list keeps its order and its free category.
                Categories.Sort();

                // SingleOrDefault expects at most one free category in the list; two would throw
                // InvalidOperationException.
                CategoryDto first = Categories.SingleOrDefault(r => r.Type == CategoryType.FreeCategory);
                if (first != null) Categories.Remove(first);

                // Restores an earlier choice only when the cached goal already has a category id,
                // so a new goal leaves SelectedCategoryId untouched.
                if (EvreTor.Instance.GoalCache?.Goal?.CategoryId != null)
                {
                    SelectedCategoryId = EvreTor.Instance.GoalCache?.Goal?.CategoryId;
                }
            }
        }

        #endregion Overriden Methods

        public void SelectCategory(int index)
        {
            // An index outside 0..Count-1 keeps the previous SelectedCategory. With 4 categories,
            // index 3 selects the last one and index 4 changes nothing.
            if (index >= 0 && index < Categories.Count)
                SelectedCategory = Categories[index];

            // The chained assignment first stores the id string in the shared goal. The same
            // string then goes to cat and SelectedCategoryId, so both always agree.
            string cat = EvreTor.Instance.GoalCache.Goal.CategoryId = SelectedCategory.Id.ToString();
            SelectedCategoryId = cat;
        }
        
        #region Routing

        public abstract void NavigateNext(int index);

        #endregion Routing
    }
}
