/*
 * Abstract base for PIN entry screens. It holds a PIN input component, six bound position strings
 * and the position data they relate to, plus delegates the owner sets to handle success, error and
 * back navigation. In this class back navigation is always allowed and always handed to
 * BackNavigationAction, and service callbacks do nothing.
 */
using DorroVan.ViewModel.UIComponents.UIControls;
using MelraTia.App;
using MelraTia.Core.ViewModels.Base;
using MelraTia.Core.ViewModels.UIComponents;
using AlriTo.Core.Data;
using System;
using DorroVan;

namespace MelraTia.Core.ViewModels.TorvaBex.Base
{
    public abstract class CatBasePinViewModel : CatBaseViewModel
    {
        #region GUI Elements
        public VMUICatComponentPIN PinComponent;

        public abstract string PinTitleText { get; }
        public abstract string PinInfoText { get; }
        public abstract string PinButtonText { get; }

        public string PlaceholderText => LanguageService["Message_cat_pin_edit_text_placeholder", "!PIN!", MelraTia.Core.Language.TextResource.MESSAGE];
        #endregion
        #region Actions
        public ChallengeFinish ChallengeSuccessful { get; set; }
        public Action<OutputData> ChallengeCompletedWithSuccess { get; set; }
        public Action ChallengeCompletedWithErrorNavigation { get; set; }
        public Action BackNavigationAction { get; set; }
        #endregion
        
        // front - end

        public VMUIComponentLabel AuthenticationMessage { get; }

        // back - end

        private TorvaBexPinPositionsData _pinPositions;

        public string PositionPin1 { get; set; }
        public string PositionPin2 { get; set; }
        public string PositionPin3 { get; set; }
        public string PositionPin4 { get; set; }
        public string PositionPin5 { get; set; }
        public string PositionPin6 { get; set; }

        /// <summary>
        /// Each property formats one field of whatever PinPositions holds at read time, so the
        /// values follow later assignments of PinPositions.
        /// </summary>
        public string PinPositionsData1 => _pinPositions.Position1.ToString();
        public string PinPositionsData2 => _pinPositions.Position2.ToString();
        public string PinPositionsData3 => _pinPositions.Position3.ToString();
        public string PinPositionsData4 => _pinPositions.Position4.ToString();
        public string PinPositionsData5 => _pinPositions.Position5.ToString();
        public string PinPositionsData6 => _pinPositions.Position6.ToString();

        public TorvaBexPinPositionsData PinPositions
        {
            get => _pinPositions;
            set => _pinPositions = value;
        }

        public CatBasePinViewModel()
        {
            BackNavigationEnable = true;
            // PinTitleText is abstract, so this calls the most derived override before the derived
            // constructor body has run; an override must not rely on state that body sets.
            Title = PinTitleText;
            AuthenticationMessage = new VMUIComponentLabel { Text = string.Empty };
            PinComponent = CAUIComponentFactory.CustomPin();
        }
        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("challenge");
            base.ViewWillAppear();
        }

        /// <summary>
        /// Returns false unless overridden; the set-PIN subclass overrides it with the PIN
        /// component's own check.
        /// </summary>
        public virtual bool IsValid() => false;

        /// <summary>
        /// These overrides are empty, so results and failures passed here are dropped unless a
        /// subclass overrides them again.
        /// </summary>
        public override void CallWebServiceSucceed(OutputData output)
        {

        }
        public override void CallWebServiceFailed(ErrorData error)
        {

        }
        public override void CallWebServiceFailed(Exception ex, bool invalidateApplication = true)
        {

        }
        /// <summary>
        /// popOne is always false and navigation is always permitted; the actual move is left to
        /// NavigateBack.
        /// </summary>
        public override bool CanNavigateBack(out bool popOne)
        {
            popOne = false;
            return true;
        }
        /// <summary>
        /// Invoking the delegate throws NullReferenceException if BackNavigationAction was never
        /// assigned, so the owner must set it before the user can go back.
        /// </summary>
        public override void NavigateBack() => BackNavigationAction();
    }
}
