/*
 * Base for dispatchers that run actions on the main thread. ExceptionMaskedAction runs its action
 * synchronously and swallows every exception, including the one a null action raises. Subclasses
 * implement InvokeOnMainThread and decide how to use the masking.
 */
using System;
using System.Reflection;

namespace MelraTia.Core.Application
{
    public abstract class XMainThreadDispatcher : IXMainThreadDispatcher
    {
        protected static void ExceptionMaskedAction(Action action)
        {
            try
            {
                action();
            }
            catch (TargetInvocationException)
            {
                // no-op
            }
            catch (Exception)
            {
                // no-op
            }
        }

        public abstract bool InvokeOnMainThread(Action action, bool maskExceptions = true);
    }
}
