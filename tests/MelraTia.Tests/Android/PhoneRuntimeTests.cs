using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Xunit;

namespace MelraTia.Tests.Android
{
    // The phone runtime's rules the app rests on: the activity stack and lifecycle, and the UI thread.
    [Collection("Phone")]
    public class PhoneRuntimeTests
    {
        static readonly List<string> Log = new List<string>();

        public class Step : Activity
        {
            string Name => GetType().Name;
            protected override void OnCreate(Bundle savedInstanceState) => Log.Add(Name + ".Create");
            protected override void OnResume() => Log.Add(Name + ".Resume");
            protected override void OnPause() => Log.Add(Name + ".Pause");
            protected override void OnDestroy() => Log.Add(Name + ".Destroy");
        }
        public class First : Step { }
        public class Second : Step { }
        public class Third : Step { }

        public class Waiting : Activity
        {
            public int ContinuedOn;
            public async void Work()
            {
                await Task.Run(() => Thread.Sleep(20));
                ContinuedOn = Thread.CurrentThread.ManagedThreadId;
            }
        }

        static void Go(System.Type type, ActivityFlags flags = 0)
        {
            Phone.CurrentActivity.StartActivity(new Intent(Phone.CurrentActivity, type).AddFlags(flags));
            Phone.RunUntilIdle();
        }

        [Fact]
        public void StartRunsTheLifecycle_FinishGoesBack_ClearTopClearsTheStack()
        {
            Log.Clear();
            Phone.Start(typeof(Application), typeof(First));
            Go(typeof(Second));
            Assert.Equal(new[] { "First.Create", "First.Resume", "First.Pause", "Second.Create", "Second.Resume" }, Log);

            Log.Clear();
            Phone.CurrentActivity.Finish();
            Phone.RunUntilIdle();
            Assert.Equal(new[] { "Second.Pause", "First.Resume", "Second.Destroy" }, Log);
            Assert.IsType<First>(Phone.CurrentActivity);

            Go(typeof(Second));
            Go(typeof(Third));
            Log.Clear();
            Go(typeof(First), ActivityFlags.ClearTop);
            Assert.Single(Phone.Activities);
            Assert.IsType<First>(Phone.CurrentActivity);
            Assert.Contains("Third.Destroy", Log);
            Assert.Contains("Second.Destroy", Log);
        }

        [Fact]
        public void AwaitComesBackToTheUiThread()
        {
            Phone.Start(typeof(Application), typeof(Waiting));
            var activity = (Waiting)Phone.CurrentActivity;
            activity.RunOnUiThread(activity.Work);
            Assert.True(Phone.RunUntil(() => activity.ContinuedOn != 0));
            Assert.Equal(Thread.CurrentThread.ManagedThreadId, activity.ContinuedOn);
        }
    }
}
