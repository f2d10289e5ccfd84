/*
 * Stores the name the user chose for a savings goal in the shared goal cache, creating the cache
 * and its goal on first use. Subclasses supply the texts and the next navigation step.
 */
using MelraTia.App;
using MelraTia.Core.Application.MyProject;
using MelraTia.Core.Language;
using MelraTia.Core.ViewModels.Base;
using meltania.Proxies.MyProject;

namespace MelraTia.Core.ViewModels.MyProject.Base
{
    public abstract class MpBaseNameViewModel : MyProjectBaseViewModel
    {
        public abstract string DescriptionText { get; }
        public abstract string PlaceholderText { get; }
        public abstract string ButtonText { get; }

        public abstract void NavigateNext(string objectiveName);

        public override void NavigateBack()
            => NavigationService.GoBack();

        /// <summary>
        /// Only the first character is upper-cased, so "casa nova" becomes "Casa nova". The name
        /// must be non-empty because goalName[0] is read directly.
        /// </summary>
        public void SetName(string goalName)
        {
            // Capitaliza primeira letra do objectivo
            goalName = $"{char.ToUpper(goalName[0])}{goalName.Substring(1)}";

            if (EvreTor.Instance.GoalCache == null)
                EvreTor.Instance.GoalCache = new GoalCache();

            if (EvreTor.Instance.GoalCache.Goal == null)
            {
                EvreTor.Instance.GoalCache.Goal = new GoalDto();
            }

            EvreTor.Instance.GoalCache.Goal.Name = goalName;
        }
    }
}
