/*
 * Receives Firebase push messages and posts a local notification whose tap opens MainActivity,
 * carrying the message's data values as intent extras. It also stores the same values on the
 * EvreTor singleton as ValmeLixNotificationData. Messages without a notification part are ignored,
 * so data-only pushes produce neither a notification nor stored data. Both paths read the payload
 * through Value, so missing keys become null in the same way.
 */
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
    /// <summary>
    /// Registered as a service for both the messaging-event action and the instance-id-event
    /// action.
    /// </summary>
    [Service]
    [IntentFilter(new[] { "com.google.firebase.MESSAGING_EVENT" })]
    [IntentFilter(new[] { "com.google.firebase.INSTANCE_ID_EVENT" })]
    public class CAFirebaseMessagingService : FirebaseMessagingService
    {
        public override void OnMessageReceived(RemoteMessage message)
        {
            if (message.GetNotification() != null)
            {
                SendNotification(message.GetNotification().Title, message.GetNotification().Body, message);

                // A key missing from the payload is stored as null, as MainActivity reads a missing
                // extra.
                EvreTor.Instance.ValmeLixNotificationData = new ValmeLixNotificationData
                {
                    CardNumber = Value(message, "CardNumber"),
                    SecureId = Value(message, "secureId"),
                    UserId = Value(message, "userId"),
                    MobilePrefix = Value(message, "MobilePrefix"),
                    MobileNumber = Value(message, "MobileNumber"),
                    IDEOPR = Value(message, "IDEOPR"),
                    IDSERV = Value(message, "IDSERV"),
                    CODACT = Value(message, "CODACT"),
                    REGSDK = Value(message, "REGSDK"),

                };
            }
        }

        private void SendNotification(string title, string messageBody, RemoteMessage message)
        {
            // Needs a current activity from CrossCurrentActivity, because the intent, the builder
            // and the notification manager all use it as their context.
            var intent = new Intent(CrossCurrentActivity.Current.Activity, typeof(MainActivity));
            // With SingleTop, a MainActivity already at the top receives the intent through
            // OnNewIntent instead of a new instance being created.
            intent.AddFlags(ActivityFlags.SingleTop);
            intent.SetData(Android.Net.Uri.Parse("alrito://valmelix"));
            intent.PutExtra("CardNumber", Value(message, "CardNumber"));
            intent.PutExtra("secureId", Value(message, "secureId"));
            intent.PutExtra("userId", Value(message, "userId"));
            intent.PutExtra("MobilePrefix", Value(message, "MobilePrefix"));
            intent.PutExtra("MobileNumber", Value(message, "MobileNumber"));
            intent.PutExtra("IDEOPR", Value(message, "IDEOPR"));
            intent.PutExtra("IDSERV", Value(message, "IDSERV"));
            intent.PutExtra("CODACT", Value(message, "CODACT"));
            intent.PutExtra("REGSDK", Value(message, "REGSDK"));

            // Request code 0 with UpdateCurrent means every notification reuses one PendingIntent
            // whose extras are replaced by the latest message. OneShot lets that intent fire only
            // once.
            var pendingIntent = PendingIntent.GetActivity(CrossCurrentActivity.Current.Activity.ApplicationContext, 0, intent, PendingIntentFlags.OneShot | PendingIntentFlags.UpdateCurrent);
            var notificationBuilder = new NotificationCompat.Builder(CrossCurrentActivity.Current.Activity, MainActivity.CHANNEL_ID);
            notificationBuilder.SetContentTitle(title)
                       .SetSmallIcon(Resource.Drawable.ca_mobile_particulares)
                       .SetContentText(messageBody)
                       .SetAutoCancel(true)
                       .SetShowWhen(false)
                       .SetContentIntent(pendingIntent);

            var notificationManager = NotificationManager.FromContext(CrossCurrentActivity.Current.Activity);
            // The fixed id 0 makes each new message replace the previous notification instead of
            // stacking beside it.
            notificationManager.Notify(0, notificationBuilder.Build());
        }

        // Returns null instead of throwing when the data payload lacks the key.
        static string Value(RemoteMessage message, string key) => message.Data.TryGetValue(key, out var value) ? value : null;
    }
}
