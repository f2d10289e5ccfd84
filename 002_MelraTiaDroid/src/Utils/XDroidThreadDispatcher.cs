/*
 * Runs an action on the Android main thread. It runs the action directly when the caller is
 * already on that thread, and otherwise posts it to the application's main synchronization
 * context.
 */
using System;
using Android.App;
using MelraTia.Core.Application;
using System.Threading;

namespace MelraTia.Droid.Utils
{
    public class XDroidThreadDispatcher : XMainThreadDispatcher
    {
        public override bool InvokeOnMainThread(Action action, bool maskExceptions = true)
        {
            // Matching contexts mean the caller is already on the main thread, so the action runs
            // synchronously before the method returns.
            if (Application.SynchronizationContext == SynchronizationContext.Current)
            {
                if (maskExceptions)
                    XMainThreadDispatcher.ExceptionMaskedAction(action);
                else
                    action();
            }
            else
                Application.SynchronizationContext.Post(delegate
                {
                    if (maskExceptions)
                        XMainThreadDispatcher.ExceptionMaskedAction(action);
                    else
                        action();
                }, null);
            // True is returned in both branches, including when the action has only been queued
            // and has not run yet.
            return true;
        }
    }
}
