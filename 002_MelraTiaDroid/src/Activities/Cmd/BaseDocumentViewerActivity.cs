/*
 * Shows a PDF held as bytes in the view model inside an embedded PDF viewer, can keep an accept
 * button disabled until the last page is reached, and lets the user save the PDF into a folder on
 * external storage. DefineViewComponents wires the toolbar buttons and viewer events and then
 * loads the document. Both the save button and the viewer's own save event lead into SavePdf. On
 * API 23 and later, SavePdf may stop to ask for write permission, and OnRequestPermissionsResult
 * then retries it with a fresh stream built from PdfByteData. The _isSavingPdf flag is shared
 * across these steps so that the pause caused by the permission dialog does not close the
 * activity.
 */
using System;
using System.IO;
using Android;
using Android.App;
using Android.Content;
using Android.Media;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using AlriTo.Core.ViewModel;
using MelraTia.Core.ViewModels.DocumentViewer;
using MelraTia.Droid.Activities.Base;
using Java.IO;
using Java.Net;
using Syncfusion.SfPdfViewer.Android;
using Android.Content.PM;
using MelraTia.App;

namespace MelraTia.Droid.Activities.Cmd
{
    [Activity(Label = "BaseDocumentViewerActivity", Theme = "@style/CmdThemeNoActionBar")]
    public class BaseDocumentViewerActivity<T> : BaseFragmentActivity<T> where T : BaseDocumentViewerViewModel, new()
    {
        /// <summary>
        /// Name of the folder created directly under the external storage root; every saved PDF is
        /// written there.
        /// </summary>
        private const string FolderName = "AlriTo";
        private SfPdfViewer _webView;
        private TextView _subTitle;
        private ImageButton _closeButton;
        private ImageButton _saveButton;
        private Button _acceptConditions;

        /// <summary>
        /// Set to true at the start of each save attempt and read by OnPause, so the activity is
        /// not finished while the save or its permission dialog is in progress.
        /// </summary>
        private bool _isSavingPdf;

        /// <summary>
        /// Only consulted on API 23 and later, where write access is a runtime permission.
        /// </summary>
        private bool PermissionGrantedForExternalStorage
        {
            get
            {
                return ContextCompat.CheckSelfPermission(this, Manifest.Permission.WriteExternalStorage) == (int)Permission.Granted;
            }
        }

        #region implemented BaseActivity

        public override void UpdateContent()
        {
        }

        protected override void OnCreate(Bundle bundle)
        {
            SetContentView(Resource.Layout.document_layout_view);
            base.OnCreate(bundle);

            OverridePendingTransition(
                 2130772001,
                 2130771999);
        }


        public override void DefineViewComponents()
        {
            _closeButton = FindViewById<ImageButton>(Resource.Id.navigation_back_button);
            _closeButton.Click += (sender, e) => { Finish(); };
            _saveButton = FindViewById<ImageButton>(Resource.Id.top_right_button);
            // Each tap wraps PdfByteData in a new MemoryStream, so repeated saves never share a
            // stream or its position.
            _saveButton.Click += (sender, e) => { SavePdf(new MemoryStream(ViewModel.PdfByteData)); };
            _subTitle = FindViewById<TextView>(Resource.Id.toolbar_subtitle);
            _subTitle.Text = ViewModel.Title;
            _webView = FindViewById<SfPdfViewer>(Resource.Id.our_webview);
            _webView.PageChanged += OnScrollChanged;
            _webView.Toolbar.Enabled = false;
            // Saves started from the viewer pass the viewer's own stream; SavePdf writes it with
            // ToArray, so the whole buffer is written whatever the stream's position is.
            _webView.DocumentSaveInitiated += (object sender, DocumentSaveInitiatedEventArgs args) => { SavePdf(args.SavedStream as MemoryStream); };
            _acceptConditions = FindViewById<Button>(Resource.Id.data_viewer_accept_terms);
            _acceptConditions.Text = ViewModel.AcceptButtonText;
            // Accepting marks the PDF as read on the view model and then closes the screen.
            _acceptConditions.Click += (sender, e) =>
            {
                ((BaseDocumentViewerViewModel)ViewModel).SetPDFAsRead();
                Finish();
            };
            // The hidden button is also kept disabled by OnScrollChanged, because that handler
            // checks HasAcceptButton too.
            if (!ViewModel.HasAcceptButton)
            {
                _acceptConditions.Visibility = ViewStates.Gone;
            }

            LoadPdf();
        }

        /// <summary>
        /// Any pause closes the viewer unless a save is running; the runtime permission dialog
        /// pauses the activity, so without the flag the permission request would finish the screen.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
            if (!_isSavingPdf)
            {
                Finish();
            }
        }

        public override void Finish()
        {
            base.Finish();

            OverridePendingTransition(
                 2130771999,
                 2130772000);

            // Unload runs on every close path, because the close button, accept button and OnPause
            // all end in Finish.
            _webView.Unload();

        }

        private void LoadPdf()
        {
            _webView?.LoadDocument(new MemoryStream(ViewModel.PdfByteData));
        }

        /// <summary>
        /// Enables the accept button only while the last page is shown; scrolling back to an
        /// earlier page disables it again and dims it to 30% opacity.
        /// </summary>
        private void OnScrollChanged(object sender, PageChangedEventArgs e)
        {
            if (e.IsLastPage && ViewModel.HasAcceptButton)
            {
                _acceptConditions.Enabled = true;
                _acceptConditions.Alpha = 1;
            }
            else
            {
                _acceptConditions.Enabled = false;
                _acceptConditions.Alpha = .3f;
            }
        }

        private void SavePdf(MemoryStream stream)
        {
            try
            {
                _isSavingPdf = true;
                // On API 23 and later without permission, the save stops here and resumes from
                // OnRequestPermissionsResult; _isSavingPdf stays true so that the dialog's pause
                // does not finish the activity.
                if ((int)Build.VERSION.SdkInt >= 23 && !PermissionGrantedForExternalStorage)
                {
                    RequestPermission();
                    return;
                }

                // Spaces and slashes are stripped from the title; for example, the title "Terms /
                // Use" becomes "Terms/Use" and then "TermsUse.pdf".
                var fileName = $"{ViewModel.Title.Replace(" ", string.Empty).Replace("/", string.Empty)}{".pdf"}";

                // Saving needs emulated external storage; without it the user sees an error toast
                // and nothing is written.
                if (!Android.OS.Environment.IsExternalStorageEmulated)
                {
                    Toast.MakeText(this, ViewModel.ExternalStorageErrorText, ToastLength.Long).Show();
                    _isSavingPdf = false;
                    return;
                }
                var external = Android.OS.Environment.ExternalStorageDirectory.ToString();
                var root = new Java.IO.File(external + "/" + FolderName);
                // Mkdir returns false when the folder already exists, and that result is ignored,
                // so an existing folder is reused.
                root.Mkdir();

                var file = new Java.IO.File(root, fileName);
                var path = file.Path;

                // An existing file with the same name is deleted first, so saving the same title
                // again replaces the earlier copy.
                if (file.Exists())
                {
                    file.Delete();
                }

                using (var outs = new FileOutputStream(file))
                {
                    outs.Write(stream.ToArray());
                    outs.Flush();
                    outs.Close();
                }

                // Registers the new file with the media scanner so that other apps can see it.
                ScanFile(file);
                // The path is shown relative to external storage root, e.g. "/AlriTo/Terms.pdf".
                Toast.MakeText(this, $"{ViewModel.FileSavedText} {path.Replace(external, string.Empty)}", ToastLength.Long).Show();
                _isSavingPdf = false;
            }
            catch (System.Exception e)
            {
                // Any exception while building the path or writing the file ends in a generic
                // saving-error toast.
                Toast.MakeText(this, ViewModel.SavingErrorText, ToastLength.Long).Show();
            }
        }

        private void RequestPermission()
        {
            // When the system says a rationale should be shown, no permission dialog is requested;
            // the save is abandoned and a toast asks the user to enable the permission.
            if (!ActivityCompat.ShouldShowRequestPermissionRationale(this, Manifest.Permission.WriteExternalStorage))
            {
                // If permissions are not granted, request it from the OS.
                ActivityCompat.RequestPermissions(this, new[] { Manifest.Permission.WriteExternalStorage }, 1);
            }
            else
            {
                _isSavingPdf = false;
                Toast.MakeText(this, ViewModel.ActivatePermissionsText ?? "", ToastLength.Long).Show();
            }
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);

            switch (requestCode)
            {
                // Request code 1 matches RequestPermission; the save is retried only when the
                // permission was granted.
                case 1:
                    // An empty grantResults array, which Android delivers when the request is
                    // interrupted, is treated as a denial.
                    if (grantResults.Length > 0 && grantResults[0] == Permission.Granted)
                    {
                        SavePdf(new MemoryStream(ViewModel.PdfByteData));
                    }
                    else
                    {
                        _isSavingPdf = false;
                        Toast.MakeText(this, ViewModel.ActivatePermissionsText ?? "", ToastLength.Long).Show();
                    }
                    break;
            }
        }

        private void ScanFile(Java.IO.File file)
        {
            // Passes the absolute path together with its MIME type; the completion callback is
            // null, so the result is not observed.
            MediaScannerConnection.ScanFile(this, new[] { file.AbsolutePath }, new[] { GetFileType(file.AbsolutePath) }, null);
        }

        private string GetFileType(string url)
        {
            // The MIME type comes from the extension of the URL-encoded path, for example "pdf"
            // for a path ending in ".pdf"; it falls back to "text/plain" only when the extension
            // lookup returns null.
            var extension = MimeTypeMap.GetFileExtensionFromUrl(URLEncoder.Encode(url, "UTF-8"));
            return (extension == null) ? "text/plain" : MimeTypeMap.Singleton.GetMimeTypeFromExtension(extension);
        }

        #endregion
    }
}
