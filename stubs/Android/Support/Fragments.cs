// Stands in for Android.Support.V4.App (the support library's FragmentActivity, Fragment, FragmentManager,
// FragmentTransaction, DialogFragment): transactions are committed on the UI thread, fragments follow their
// host's lifecycle, their views go into the container view, and the back stack is popped by Back.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.Support.V4.App
{
    using View = Android.Views.View;

    public class FragmentActivity : Activity
    {
        FragmentManager _fragments;

        public FragmentManager SupportFragmentManager => _fragments ??= new FragmentManager(this, null);

        internal override void DispatchState(State state) => SupportFragmentManager.HostStateChanged(state switch
        {
            State.Created => Fragment.FragmentState.ViewCreated,
            State.Started => Fragment.FragmentState.Started,
            State.Resumed => Fragment.FragmentState.Resumed,
            State.Paused => Fragment.FragmentState.Started,
            State.Stopped => Fragment.FragmentState.ViewCreated,
            _ => Fragment.FragmentState.Initial,
        });
    }

    public class Fragment : Java.Lang.Object
    {
        internal enum FragmentState { Initial, Created, ViewCreated, Started, Resumed }

        FragmentManager _children;
        internal FragmentState State;
        internal FragmentManager Manager;
        internal int ContainerId;
        internal bool FromLayout;

        public Fragment() { }

        public FragmentActivity Activity => Manager?.HostActivity;
        public Context Context => Activity;
        public FragmentManager FragmentManager => Manager;
        public FragmentManager ChildFragmentManager => _children ??= new FragmentManager(Activity, this);
        public Fragment ParentFragment => Manager?.ParentFragment;
        public Resources Resources => (Activity ?? throw new Java.Lang.IllegalStateException("Fragment " + this + " not attached to a context.")).Resources;
        public View View { get; private set; }
        public Bundle Arguments { get; set; }
        public string Tag { get; internal set; }
        public int Id => ContainerId;
        public bool HasOptionsMenu { get; set; }
        public bool IsAdded => Manager != null && State > FragmentState.Initial;
        public bool IsResumed => State == FragmentState.Resumed;
        public bool IsHidden { get; internal set; }
        public bool IsVisible => IsAdded && !IsHidden && View != null;
        /// <summary>A fragment's inflater puts the &lt;fragment&gt; elements of its layout in its child fragment manager.</summary>
        public LayoutInflater LayoutInflater => LayoutInflater.From(Activity).ForFragments(ChildFragmentManager);

        public virtual void OnAttach(Context context) { if (context is Activity a) OnAttach(a); }
        public virtual void OnAttach(Activity activity) { }
        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
        public virtual void OnViewCreated(View view, Bundle savedInstanceState) { }
        public virtual void OnActivityCreated(Bundle savedInstanceState) { }
        public virtual void OnStart() { }
        public virtual void OnResume() { }
        public virtual void OnPause() { }
        public virtual void OnStop() { }
        public virtual void OnDestroyView() { }
        public virtual void OnDestroy() { }
        public virtual void OnDetach() { }
        public virtual void OnHiddenChanged(bool hidden) { }
        public virtual void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater) { }
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;
        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults) { }

        public string GetString(int resId) => Resources.GetString(resId);
        public void StartActivity(Intent intent) => Activity.StartActivity(intent);
        public void StartActivityForResult(Intent intent, int requestCode) => Activity.StartActivityForResult(intent, requestCode);
        public void RequestPermissions(string[] permissions, int requestCode) => Phone.RequestPermissions(permissions, r => OnRequestPermissionsResult(requestCode, permissions, r));

        /// <summary>Runs the lifecycle methods one step at a time until the fragment is in <paramref name="target"/>.</summary>
        internal void MoveTo(FragmentState target)
        {
            while (State < target)
            {
                switch (State)
                {
                    // Every lifecycle call here gets a null bundle, whereas the support library
                    // passes back the saved state when a fragment is recreated.
                    case FragmentState.Initial: OnAttach((Context)Activity); OnCreate(null); break;
                    case FragmentState.Created: CreateView(); break;
                    case FragmentState.ViewCreated: OnStart(); break;
                    case FragmentState.Started: OnResume(); break;
                }
                State++;
                _children?.HostStateChanged(State);
            }
            while (State > target)
            {
                switch (State)
                {
                    case FragmentState.Resumed: OnPause(); break;
                    case FragmentState.Started: OnStop(); break;
                    case FragmentState.ViewCreated: _children?.HostStateChanged(FragmentState.Initial); DestroyView(); break;
                    case FragmentState.Created: OnDestroy(); OnDetach(); break;
                }
                State--;
                if (State > FragmentState.Created) _children?.HostStateChanged(State);
            }
        }

        internal virtual void CreateView()
        {
            var container = FromLayout ? Manager.LayoutFrame(this) : Manager.Container(ContainerId);
            View = OnCreateView(LayoutInflater, container, null);
            if (View != null)
            {
                if (View.Parent == null) container?.AddView(View);
                if (IsHidden) View.Visibility = ViewStates.Gone;
                OnViewCreated(View, null);
            }
            OnActivityCreated(null);
        }

        internal virtual void DestroyView()
        {
            OnDestroyView();
            (View?.Parent as ViewGroup)?.RemoveView(View);
            View = null;
        }

        internal void CreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            if (HasOptionsMenu && !IsHidden) OnCreateOptionsMenu(menu, inflater);
            _children?.CreateOptionsMenu(menu, inflater);
        }

        internal bool OptionsItemSelected(IMenuItem item)
            => (HasOptionsMenu && !IsHidden && OnOptionsItemSelected(item)) || (_children?.OptionsItemSelected(item) ?? false);
    }

    public class FragmentManager : Java.Lang.Object
    {
        readonly List<Fragment> _added = new List<Fragment>();
        readonly Dictionary<Fragment, ViewGroup> _layoutFrames = new Dictionary<Fragment, ViewGroup>();
        Fragment.FragmentState _state;

        internal FragmentManager(FragmentActivity activity, Fragment parent) { HostActivity = activity; ParentFragment = parent; _state = parent?.State ?? Fragment.FragmentState.Initial; }

        internal FragmentActivity HostActivity { get; }
        internal Fragment ParentFragment { get; }

        public IList<Fragment> Fragments => _added.ToList();

        public FragmentTransaction BeginTransaction() => new FragmentTransaction(this);
        public Fragment FindFragmentById(int id) => _added.LastOrDefault(f => f.ContainerId == id);

        internal ViewGroup Container(int id)
        {
            if (id == 0) return null;
            var root = ParentFragment != null ? ParentFragment.View : HostActivity?.Window.DecorView;
            return root?.FindViewById(id) as ViewGroup
                ?? throw new Java.Lang.IllegalArgumentException("No view found for id 0x" + id.ToString("x") + " (" + ResourceRegistry.GetName(id) + ") for fragment");
        }

        internal ViewGroup LayoutFrame(Fragment f) => _layoutFrames.TryGetValue(f, out var frame) ? frame : null;

        /// <summary>A &lt;fragment&gt; of a layout: added at once into its frame and brought to the host's state.</summary>
        internal void AddFromLayout(Fragment fragment, ViewGroup frame)
        {
            fragment.FromLayout = true;
            _layoutFrames[fragment] = frame;
            fragment.ContainerId = frame.Id;
            fragment.Manager = this;
            _added.Add(fragment);
            fragment.MoveTo(_state < Fragment.FragmentState.Created ? Fragment.FragmentState.Created : _state);
            if (fragment.State == Fragment.FragmentState.Created) fragment.MoveTo(Fragment.FragmentState.ViewCreated);
        }

        internal void Execute(List<FragmentTransaction.Op> ops)
        {
            foreach (var op in ops)
            {
                if (op.Kind == FragmentTransaction.OpKind.Replace)
                    foreach (var old in _added.Where(f => f.ContainerId == op.ContainerId).ToList()) Remove(old);
                if (op.Kind == FragmentTransaction.OpKind.Add || op.Kind == FragmentTransaction.OpKind.Replace) Add(op.Fragment, op.ContainerId, op.Tag);
                else if (op.Kind == FragmentTransaction.OpKind.Remove) Remove(op.Fragment);
                else SetHidden(op.Fragment, op.Kind == FragmentTransaction.OpKind.Hide);
            }
        }

        void Add(Fragment f, int containerId, string tag)
        {
            if (_added.Contains(f)) throw new Java.Lang.IllegalStateException("Fragment already added: " + f);
            f.Manager = this;
            f.ContainerId = containerId;
            f.Tag = tag;
            _added.Add(f);
            f.MoveTo(_state);
        }

        void Remove(Fragment f)
        {
            if (!_added.Remove(f)) return;
            f.MoveTo(Fragment.FragmentState.Initial);
            _layoutFrames.Remove(f);
            f.Manager = null;
        }

        void SetHidden(Fragment f, bool hidden)
        {
            if (f.IsHidden == hidden) return;
            f.IsHidden = hidden;
            if (f.View != null) f.View.Visibility = hidden ? ViewStates.Gone : ViewStates.Visible;
            f.OnHiddenChanged(hidden);
        }

        internal void HostStateChanged(Fragment.FragmentState state)
        {
            _state = state;
            foreach (var f in _added.ToList()) f.MoveTo(state);
        }

        internal void CreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            foreach (var f in _added.ToList()) f.CreateOptionsMenu(menu, inflater);
        }

        internal bool OptionsItemSelected(IMenuItem item) => _added.ToList().Any(f => f.OptionsItemSelected(item));
    }

    public class FragmentTransaction : Java.Lang.Object
    {
        internal enum OpKind { Add, Remove, Replace, Hide, Show }

        internal sealed class Op
        {
            public Op(OpKind kind, Fragment fragment, int containerId, string tag) { Kind = kind; Fragment = fragment; ContainerId = containerId; Tag = tag; }
            public OpKind Kind { get; }
            public Fragment Fragment { get; }
            public int ContainerId { get; }
            public string Tag { get; }
        }

        readonly FragmentManager _manager;
        readonly List<Op> _ops = new List<Op>();
        bool _committed;

        internal FragmentTransaction(FragmentManager manager) { _manager = manager; }

        FragmentTransaction With(OpKind kind, Fragment f, int containerId = 0, string tag = null) { _ops.Add(new Op(kind, f, containerId, tag)); return this; }

        public FragmentTransaction Add(int containerViewId, Fragment fragment) => With(OpKind.Add, fragment, containerViewId);
        public FragmentTransaction Add(int containerViewId, Fragment fragment, string tag) => With(OpKind.Add, fragment, containerViewId, tag);
        public FragmentTransaction Add(Fragment fragment, string tag) => With(OpKind.Add, fragment, 0, tag);
        public FragmentTransaction Replace(int containerViewId, Fragment fragment) => With(OpKind.Replace, fragment, containerViewId);
        public FragmentTransaction Replace(int containerViewId, Fragment fragment, string tag) => With(OpKind.Replace, fragment, containerViewId, tag);
        public FragmentTransaction Remove(Fragment fragment) => With(OpKind.Remove, fragment, fragment.ContainerId, fragment.Tag);
        public FragmentTransaction Hide(Fragment fragment) => With(OpKind.Hide, fragment);
        public FragmentTransaction Show(Fragment fragment) => With(OpKind.Show, fragment);
        /// <summary>
        /// Animations and transitions are accepted and ignored in this stub; the support library
        /// plays them when the transaction runs.
        /// </summary>
        public FragmentTransaction SetCustomAnimations(int enter, int exit) => this;
        public FragmentTransaction SetCustomAnimations(int enter, int exit, int popEnter, int popExit) => this;
        public FragmentTransaction SetTransition(int transit) => this;

        /// <summary>Schedules the transaction on the UI thread.</summary>
        public int Commit()
        {
            if (_committed) throw new Java.Lang.IllegalStateException("commit already called");
            _committed = true;
            Looper.MainLooper.Post(() => _manager.Execute(_ops));
            // This stub always returns 0. The support library returns the back stack entry's id
            // when addToBackStack was called, and a negative number otherwise.
            return 0;
        }

        public int CommitAllowingStateLoss() => Commit();

        public void CommitNow()
        {
            _committed = true;
            _manager.Execute(_ops);
        }
    }

    /// <summary>A fragment shown in its own dialog (its view is the dialog's content).</summary>
    public class DialogFragment : Fragment
    {
        public Dialog Dialog { get; private set; }
        public bool Cancelable { get; set; } = true;
        public int Theme { get; private set; }
        public bool ShowsDialog { get; set; } = true;

        /// <summary>
        /// The style argument is ignored in this stub; in the support library it also shapes the
        /// dialog, for example STYLE_NO_TITLE removes the title.
        /// </summary>
        public void SetStyle(int style, int theme) => Theme = theme;

        public virtual Dialog OnCreateDialog(Bundle savedInstanceState) => new Dialog(Activity, Theme);

        public void Show(FragmentManager manager, string tag) => manager.BeginTransaction().Add(this, tag).Commit();

        bool _quiet;

        void CloseDialog()
        {
            _quiet = true;
            Dialog?.Dismiss();
            _quiet = false;
        }

        /// <summary>Closes the dialog and removes the fragment.</summary>
        public virtual void Dismiss()
        {
            CloseDialog();
            if (IsAdded) FragmentManager.BeginTransaction().Remove(this).CommitAllowingStateLoss();
        }

        internal override void CreateView()
        {
            base.CreateView();
            if (!ShowsDialog) return;
            Dialog = OnCreateDialog(null);
            Dialog.SetCancelable(Cancelable);
            if (View != null) Dialog.SetContentView(View);
            Dialog.DismissEvent += (s, e) => { if (!_quiet && IsAdded) FragmentManager.BeginTransaction().Remove(this).CommitAllowingStateLoss(); };
        }

        public override void OnStart() { base.OnStart(); Dialog?.Show(); }

        public override void OnStop() { base.OnStop(); CloseDialog(); }

        internal override void DestroyView()
        {
            CloseDialog();
            Dialog = null;
            base.DestroyView();
        }
    }
}
