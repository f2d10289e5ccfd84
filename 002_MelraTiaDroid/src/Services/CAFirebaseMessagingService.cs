using System;
using Android.App;
using Android.Content;
using Firebase.Messaging;
using Plugin.CurrentActivity;
using MelraTia.Droid.Activities;
using Android.Net;
using MelraTia.App;
using Android.Support.V4.App;
using MelraTia.Core.Models;


namespace MelraTia.Droid.Services
{
    [Service]
    [IntentFilter(new[] { "com.google.firebase.MESSAGING_EVENT" })]
    [IntentFilter(new[] { "com.google.firebase.INSTANCE_ID_EVENT" })]
    public class CAFirebaseMessagingService : FirebaseMessagingService
    {
        // Only messages carrying a notification payload are handled; data-only messages are
        // ignored.
        public override void OnMessageReceived(RemoteMessage message)
        {
            if (message.GetNotification() != null)
            {
                // The notification is posted before the payload is stored on the application
                // instance.
                SendNotification(message.GetNotification().Title, message.GetNotification().Body, message);

                // Each Data lookup throws KeyNotFoundException when a key is missing, so every key
                // listed here must be present in the payload.
                EvreTor.Instance.ValmeLixNotificationData = new ValmeLixNotificationData
                {
                    CardNumber = message.Data["CardNumber"],
                    SecureId = message.Data["secureId"],
                    UserId = message.Data["userId"],
                    MobilePrefix = message.Data["MobilePrefix"],
                    MobileNumber = message.Data["MobileNumber"],
                    IDEOPR = message.Data["IDEOPR"],
                    IDSERV = message.Data["IDSERV"],
                    CODACT = message.Data["CODACT"],
                    REGSDK = message.Data["REGSDK"],

                };
            }
        }

        // Builds a tap action that reopens MainActivity with the payment fields as extras and the
        // app URI as its data.
        private void SendNotification(string title, string messageBody, RemoteMessage message)
        {
            // Relies on a current activity being tracked; if there is none, building the intent
            // fails.
            var intent = new Intent(CrossCurrentActivity.Current.Activity, typeof(MainActivity));
            // SingleTop brings an activity already on top to the front through OnNewIntent instead
            // of creating another one.
            intent.AddFlags(ActivityFlags.SingleTop);
            intent.SetData(Android.Net.Uri.Parse("alrito://valmelix"));
            intent.PutExtra("CardNumber", message.Data["CardNumber"]);
            intent.PutExtra("secureId", message.Data["secureId"]);
            intent.PutExtra("userId", message.Data["userId"]);
            intent.PutExtra("MobilePrefix", message.Data["MobilePrefix"]);
            intent.PutExtra("MobileNumber", message.Data["MobileNumber"]);
            intent.PutExtra("IDEOPR", message.Data["IDEOPR"]);
            intent.PutExtra("IDSERV", message.Data["IDSERV"]);
            intent.PutExtra("CODACT", message.Data["CODACT"]);
            intent.PutExtra("REGSDK", message.Data["REGSDK"]);

            // Request code 0 with OneShot means the pending intent can be used only once.
            var pendingIntent = PendingIntent.GetActivity(CrossCurrentActivity.Current.Activity.ApplicationContext, 0, intent, PendingIntentFlags.OneShot | PendingIntentFlags.UpdateCurrent);
            var notificationBuilder = new NotificationCompat.Builder(CrossCurrentActivity.Current.Activity, MainActivity.CHANNEL_ID);
            notificationBuilder.SetContentTitle(title)
                       .SetSmallIcon(Resource.Drawable.ca_mobile_particulares)
                       .SetContentText(messageBody)
                       .SetAutoCancel(true)
                       .SetShowWhen(false)
                       .SetContentIntent(pendingIntent);

            var notificationManager = NotificationManager.FromContext(CrossCurrentActivity.Current.Activity);
            // A fixed notification id of 0 makes each new notification replace the previous one.
            notificationManager.Notify(0, notificationBuilder.Build());
        }
    }
}
