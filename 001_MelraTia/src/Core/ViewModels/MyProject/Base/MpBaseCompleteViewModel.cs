/*
 * Base for the MyProject completion screens. On load it copies the cached goal into CurrentGoal
 * and exposes the cached goal image. InvalidateCache lets subclasses clear the shared MyProject
 * state before they leave.
 */
using meltania.Proxies.MyProject;
using MelraTia.App;
using MelraTia.Core.ViewModels.Base;

namespace MelraTia.Core.ViewModels.MyProject.Base
{
    public abstract class MpBaseCompleteViewModel : MyProjectBaseViewModel
    {
        #region Public Properties

        public abstract string CompleteTitle { get; }

        public GoalDto CurrentGoal { get; set; }

        /// <summary>
        /// Read from the shared cache on every access rather than stored, so GoalCache must be set
        /// whenever this is read.
        /// </summary>
        public byte[] SelectedImage => EvreTor.Instance.GoalCache.GoalImage;

        #endregion Public Properties

        #region Overriden Methods

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();
            CurrentGoal = EvreTor.Instance.GoalCache.Goal;
            RaiseAllPropertiesChanged();
        }

        #endregion Overriden Methods

        /// <summary>
        /// Resets all MyProject selections and flags.
        /// </summary>
        protected static void InvalidateCache()
        {
            // Clearing these six application-wide values means later MyProject screens start
            // without the finished goal, the goals vision or any liquidation data.
            EvreTor.Instance.MyProjectGoalsVision = null;
            EvreTor.Instance.GoalCache = null;
            EvreTor.Instance.MyProjectGoals = null;
            EvreTor.Instance.CurrentLiquidationValue = null;
            EvreTor.Instance.CurrentOperationDate = null;
            EvreTor.Instance.CurrentLiquidationCloseGoal = null;
        }

        #region Navigation

        public abstract void NavigateNext();

        #endregion Navigation
    }
}
