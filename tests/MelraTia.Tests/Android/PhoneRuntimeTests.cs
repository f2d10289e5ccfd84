/*
 * Drives the phone runtime through Phone to pin down the Android behaviour the app relies on. Step
 * and its three subclasses write each lifecycle callback into the static Log under the concrete
 * class name, and each test clears Log before the part it checks. Go starts an activity from the
 * current one and runs the phone until idle, so every callback has happened before an assertion.
 * Screen and Waiting are opened by their own tests to check fragment attachment, clickability and
 * the thread an await resumes on. The Phone collection keeps these tests from running in parallel,
 * which the shared Log needs.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Widget;
using Xunit;

namespace MelraTia.Tests.Android
{
    // The phone runtime's rules the app rests on: the activity stack and lifecycle, and the UI thread.
    [Collection("Phone")]
    public class PhoneRuntimeTests
    {
        /// <summary>
        /// Shared by every Step activity and every test in the class, so a test must clear it
        /// before recording the sequence it asserts.
        /// </summary>
        static readonly List<string> Log = new List<string>();

        public class Step : Activity
        {
            /// <summary>
            /// The runtime type's name, so First, Second and Third log under their own names though
            /// only Step overrides the callbacks.
            /// </summary>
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
            /// <summary>
            /// Nothing awaits this async void method, so the test polls until ContinuedOn is set;
            /// the line after the await runs on the context the await captured, and the recorded
            /// thread id shows which one that was.
            /// </summary>
            public async void Work()
            {
                await Task.Run(() => Thread.Sleep(20));
                ContinuedOn = Thread.CurrentThread.ManagedThreadId;
            }
        }

        public class Attached : global::Android.Support.V4.App.Fragment
        {
            public Context AttachedTo;
            public override void OnAttach(Context context) { base.OnAttach(context); AttachedTo = context; }
        }

        public class Screen : global::Android.Support.V4.App.FragmentActivity
        {
            /// <summary>
            /// Created with the activity and added in OnCreate under the tag "f"; AttachedTo shows
            /// which context the fragment manager attached it to.
            /// </summary>
            public readonly Attached Fragment = new Attached();
            public Button Continue;
            public int Clicks;
            protected override void OnCreate(Bundle savedInstanceState)
            {
                base.OnCreate(savedInstanceState);
                var root = new FrameLayout(this);
                root.AddView(Continue = new Button(this));
                Continue.Click += (s, e) => Clicks++;
                // Starts disabled, so the test's first tap must not reach the Click handler and
                // Clicks stays at zero until Clickable is set.
                Continue.Clickable = false;
                SetContentView(root);
                // Commit queues the transaction rather than running it at once, so the fragment is
                // attached only once the phone runs its pending work.
                SupportFragmentManager.BeginTransaction().Add(Fragment, "f").Commit();
            }
        }

        static void Go(System.Type type, ActivityFlags flags = 0)
        {
            // Starting from the current activity stacks the new one on top of it; the flags let a
            // test ask for ClearTop.
            Phone.CurrentActivity.StartActivity(new Intent(Phone.CurrentActivity, type).AddFlags(flags));
            Phone.RunUntilIdle();
        }

        /// <summary>
        /// Traces one stack: start First then Second, go back, then ClearTop from Third to First,
        /// and finally home and reopen.
        /// </summary>
        [Fact]
        public void StartRunsTheLifecycle_FinishGoesBack_ClearTopResumesBeforeClearing_HomeAndOpen()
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
            // Without SingleTop the existing First is not reused: a new First is created and
            // resumed before Third, Second and the old First are destroyed, leaving one activity.
            Go(typeof(First), ActivityFlags.ClearTop);
            Assert.Single(Phone.Activities);
            Assert.IsType<First>(Phone.CurrentActivity);
            Assert.Equal(new[] { "Third.Pause", "First.Create", "First.Resume", "Third.Destroy", "Second.Destroy", "First.Destroy" }, Log);

            // Going home and reopening must resume only the current activity, with no new Create.
            Phone.Home();
            Assert.False(Phone.IsForeground);
            Log.Clear();
            Phone.Open();
            Assert.True(Phone.IsForeground);
            Assert.Equal(new[] { "First.Resume" }, Log);
        }

        [Fact]
        public void AFragmentIsAttachedToItsContext_ANonClickableViewTakesNoTap()
        {
            Phone.Start(typeof(Application), typeof(Screen));
            var screen = (Screen)Phone.CurrentActivity;
            Assert.Same(screen, screen.Fragment.AttachedTo);
            Phone.Tap(screen.Continue);
            screen.Continue.Clickable = true;
            Phone.Tap(screen.Continue);
            Assert.Equal(1, screen.Clicks);
        }

        [Fact]
        public void AwaitComesBackToTheUiThread()
        {
            Phone.Start(typeof(Application), typeof(Waiting));
            var activity = (Waiting)Phone.CurrentActivity;
            // Started on the UI thread as app code would be, so the await inside Work captures
            // that thread's context.
            activity.RunOnUiThread(activity.Work);
            Assert.True(Phone.RunUntil(() => activity.ContinuedOn != 0));
            // The test's own thread id, so the continuation came back to the thread the phone runs
            // activities on.
            Assert.Equal(Thread.CurrentThread.ManagedThreadId, activity.ContinuedOn);
        }
    }
}
