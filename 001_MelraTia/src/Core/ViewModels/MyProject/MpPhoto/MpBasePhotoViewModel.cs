/*
 * Base for the MyProject photo screens. On load it shows the goal's current photo: for a saved
 * goal it reads the bytes from the FFImageLoading disk cache under the goal id, and for an unsaved
 * goal it reuses the image held in the goal cache. PickPhoto asks for photo permission, opens the
 * device picker, loads the chosen file into SelectedImage and raises PhotoChanged; for an unsaved
 * goal it also stores the bytes in the goal cache. Subclasses supply the texts and decide in
 * NavigateNext what happens with SelectedImage.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using meltania.Exceptions;
using AlriTo.Core.Utils;
using MelraTia.App;
using MelraTia.Core.Input.MyProject;
using MelraTia.Core.Language;
using MelraTia.Core.Output.MyProject;
using MelraTia.Core.Services.MyProject;
using MelraTia.Core.ViewModels.Base;
using FFImageLoading;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using DorroVan;

namespace MelraTia.Core.ViewModels.MyProject.MpPhoto
{
    /// <summary>
    /// Abstraction for group of screen that allows to add/change MyProject's photo.
    /// </summary>
    public abstract class MpBasePhotoViewModel : MyProjectBaseViewModel
    {
        #region Public Properties

        public abstract string SubtitleText { get; }

        public abstract string DescriptionText { get; }

        public abstract string HintText { get; }

        public abstract string ContinueButtonText { get; }

        public abstract string ChangePhotoText { get; }

        public abstract string SkipButtonText { get; }

        /// <summary>
        /// Selected image to be used in profile.
        /// </summary>
        public byte[] SelectedImage { get; set; }

        /// <summary>
        /// Event called when there's a new photo to show.
        /// </summary>
        public event EventHandler PhotoChanged;

        #endregion Public Properties

        #region Overriden Methods

        public override async void ViewDidLoad()
        {
            base.ViewDidLoad();

            try
            {
                var goalCache = App.EvreTor.Instance.GoalCache;
                // A goal with an Id is already stored, so its photo is looked up by that id. A
                // goal without one is still being created.
                if (goalCache.Goal?.Id != null)
                {
                    var goal = goalCache.Goal;
                    // The disk-cache key is the goal id, which is the same key the change-photo
                    // screen writes to after a successful upload.
                    using (var diskStream = await ImageService.Instance.Config.DiskCache.TryGetStreamAsync(goalCache.Goal.Id).ConfigureAwait(false))
                    {
                        // No cached file means there is no photo to show. The method then returns
                        // at once, so it neither sets SelectedImage nor raises property changes.
                        if (diskStream == null)
                            return;

                        using (BinaryReader br = new BinaryReader(diskStream))
                        {
                            // Reads the whole stream in one call, using its Length as the byte
                            // count.
                            SelectedImage = br.ReadBytes((int)diskStream.Length);
                        }
                    }
                }
                else if(App.EvreTor.Instance.GoalCache?.GoalImage != null)
                {
                    // Only this branch raises PhotoChanged. The disk branch relies on the
                    // RaiseAllPropertiesChanged call below.
                    SelectedImage = App.EvreTor.Instance.GoalCache.GoalImage;
                    PhotoChanged?.Invoke(this, EventArgs.Empty);
                }
            }
            catch (Exception)
            {
                // Do nothing.
            }

            // Reached after either branch and after any swallowed exception, for example a
            // NullReferenceException when GoalCache is null, so the bindings are still refreshed.
            RaiseAllPropertiesChanged();
        }

        #endregion Overriden Methods

        #region PickPhoto

        public async Task PickPhoto()
        {
            // Stops with a localized permission alert when photo access is neither granted already
            // nor granted on request.
            bool authorized = await GetAuthorization();
            if (!authorized)
            {
                var title = App.EvreTor.Instance.LanguageService["Message_Label_mp_permission_denied_photo_title", "!Permissão negada!", TextResource.MESSAGE];
                var message = App.EvreTor.Instance.LanguageService["Message_Label_mp_permission_denied_photo_message", "!Não foi possível obter permissão para aceder às suas fotos!", TextResource.MESSAGE];

                App.EvreTor.Instance.AlertsService.ShowAlert(title, message, "Ok", null, true);
                return;
            }

            // The media plugin is initialized before its capability check below.
            await CrossMedia.Current.Initialize();

            //check if the picking of images is supported
            if (!CrossMedia.Current.IsPickPhotoSupported)
            {
                var title = App.EvreTor.Instance.LanguageService["Message_Label_mp_MissingImage_title", "!Imagem indisponível!", TextResource.MESSAGE];
                var message = App.EvreTor.Instance.LanguageService["Message_Label_mp_MissingImage_message", "!Erro ao carregar a imagem!", TextResource.MESSAGE];

                App.EvreTor.Instance.AlertsService.ShowAlert(title, message, "Ok", null, true);
                return;
            }

            try
            {
                // PhotoSize.MaxWidthHeight together with MaxWidthHeight 248 makes the plugin scale
                // the picked image so its longer side is at most 248 pixels.
                var photo = await CrossMedia.Current.PickPhotoAsync(new PickMediaOptions()
                {
                    PhotoSize = PhotoSize.MaxWidthHeight, MaxWidthHeight = 248
                });

                // A cancelled picker returns null, and in that case the current image and the
                // cache stay as they were.
                if (photo != null)
                {
                    SelectedImage = null;
                    // The picked file is read back from the path the picker returned.
                    SelectedImage = await LocalFolder.GetFileBytes(photo.Path, 500000);

                    // Only an unsaved goal keeps the photo in the shared cache. For a saved goal
                    // the new bytes stay in SelectedImage only.
                    if (App.EvreTor.Instance.GoalCache.Goal.Id == null)
                        App.EvreTor.Instance.GoalCache.GoalImage = SelectedImage;

                    // Raised after SelectedImage and the cache have been updated, so handlers see
                    // the new bytes.
                    PhotoChanged?.Invoke(this, EventArgs.Empty);
                }
            }
            catch (Exception)
            {
                // Any failure while picking or reading the file shows the same MissingImage alert
                // used when picking is unsupported.
                var title = App.EvreTor.Instance.LanguageService["Message_Label_mp_MissingImage_title", "!Imagem indisponível!", TextResource.MESSAGE];
                var message = App.EvreTor.Instance.LanguageService["Message_Label_mp_MissingImage_message", "!Erro ao carregar a imagem!", TextResource.MESSAGE];

                App.EvreTor.Instance.AlertsService.ShowAlert(title, message, "Ok", null, true);
            }
        }

        private async Task<bool> GetAuthorization()
        {
            // Checks the current status first, so the permission prompt appears only when access
            // is not yet granted.
            var photosStatus = await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Photos);

            if (photosStatus != PermissionStatus.Granted)
            {
                var results = await CrossPermissions.Current.RequestPermissionsAsync(Permission.Photos);
                // The result of the request replaces the earlier status. Any status other than
                // Granted leads to false below.
                photosStatus = results[Permission.Photos];
            }

            return (photosStatus == PermissionStatus.Granted);
        }

        #endregion PickPhoto

        #region Navigation

        public abstract void NavigateNext();

        #endregion Navigation
    }
}
