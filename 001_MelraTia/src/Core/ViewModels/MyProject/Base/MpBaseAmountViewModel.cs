/*
 * Shared base for the MyProject amount-entry screens. Subclasses supply the texts, limits,
 * currency and error state, and this class holds the entered amount and the goal name. Every
 * assignment to ReinforcementAmount immediately runs the subclass's CheckForErrorsInAmount, so
 * validation always follows the stored value. ViewDidLoad fills GoalName from the shared goal
 * cache and then refreshes all bindings.
 */
using System;
using meltania.Proxies.MyProject;
using MelraTia.Core.Language;
using MelraTia.Core.ViewModels.Base;

namespace MelraTia.Core.ViewModels.MyProject.Base
{
    /// <summary>
    /// Holds one error text as three separately settable strings, so each part can be bound on its
    /// own.
    /// </summary>
    public class ErrorMessage
    {
        public string FirstPart { get; set; }

        public string BoldPart { get; set; }

        public string LastPart { get; set; }
    }

    /// <summary>
    /// Base class for MyProject Amount ViewModels.
    /// </summary>
    public abstract class MpBaseAmountViewModel : MyProjectBaseViewModel
    {
        #region Private Members

        private decimal _reinforcementAmount;

        #endregion Private Members

        #region Public Properties

        public abstract string Subtitle { get; }

        public abstract string DescriptionText { get; }

        public abstract string MinimumAmountText { get; }

        public abstract string Currency { get; }

        public abstract string ButtonText { get; }

        public abstract string Placeholder { get; }

        public string GoalName { get; set; }

        public abstract decimal MinAmount { get; set; }

        public abstract decimal MaxAmount { get; set; }

        public decimal ReinforcementAmount
        {
            get
            {
                return _reinforcementAmount;
            }
            set
            {
                _reinforcementAmount = value;
                // Validation runs after the field is stored, so CheckForErrorsInAmount reads the
                // new value through the getter. Assigning the same value again still runs it.
                CheckForErrorsInAmount();
            }
        }

        public abstract bool HasError { get; set; }

        public abstract ErrorMessage ErrorText { get; set; }

        public abstract ErrorMessage ErrorHintText { get; set; }

        #endregion Public Properties

        #region Overriden Methods

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            var elseName = MelraTia.App.EvreTor.Instance.GoalCache?.Goal?.Name;
            // A null or empty cached goal name falls back to the localized default title. An
            // unnamed new goal gets that title, and a goal named "Car" keeps "Car".
            GoalName = string.IsNullOrEmpty(elseName)
                ? LanguageService["Message_Label_mp_general_maintitle", "!CA Poupança My Project!", TextResource.MESSAGE]
                : elseName;

            // Raised last so the view rebinds GoalName and the subclass texts in one pass.
            RaiseAllPropertiesChanged();
        }

        #endregion Overriden Methods

        #region Navigation

        public abstract void NavigateNext();

        #endregion Navigation

        #region Action Methods

        /// <summary>
        /// Called from the ReinforcementAmount setter on every assignment. Overrides are where
        /// HasError and the error texts get updated.
        /// </summary>
        public abstract void CheckForErrorsInAmount();

        #endregion Action Methods
    }
}
