/*
 * Keeps one shared stack of EventHandler callbacks and runs them when the current AppDomain
 * unloads or the process exits. The static constructor builds the single instance, and its private
 * constructor subscribes SingletonDomainUnload to both events. AddHandler pushes handlers and the
 * unload handler walks the stack, both under the same static lock, so a registration and a run
 * never overlap.
 */
using System;
using System.Collections;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Threading;
using System.Security;

namespace CrtImplementationDetails
{
    internal class ModuleUninitializer:Stack
    {
        // Methods
        [SecurityCritical]
        static ModuleUninitializer() {
            ModuleUninitializer._ModuleUninitializer = new ModuleUninitializer();
        }

        [SecuritySafeCritical]
        private ModuleUninitializer()
        {
            EventHandler handler = new EventHandler(this.SingletonDomainUnload);
            // The same callback is attached to both DomainUnload and ProcessExit, so whichever of
            // the two the runtime raises starts the registered handlers.
            AppDomain.CurrentDomain.DomainUnload += handler;
            AppDomain.CurrentDomain.ProcessExit += handler;
        }

        [PrePrepareMethod, SecurityCritical]
        private void SingletonDomainUnload(object source, EventArgs arguments) {
            bool lockTaken = false;
            
            // The constrained region and the lockTaken flag from Monitor.Enter make sure the lock is
            // only released if it was taken, even when an asynchronous exception arrives.
            RuntimeHelpers.PrepareConstrainedRegions();
            try {
                RuntimeHelpers.PrepareConstrainedRegions();
                Monitor.Enter(@lock, ref lockTaken);
                // A Stack enumerates from its top, so handlers run in reverse order of
                // registration: the last one added through AddHandler runs first.
                IEnumerator enumerator = GetEnumerator();
                try {
                    while (enumerator.MoveNext())
                        ((EventHandler)enumerator.Current)(source, arguments);
                } finally {
                    IDisposable disposable = enumerator as IDisposable;
                    
                    if (disposable != null)
                        disposable.Dispose();
                }
            } finally {
                if (lockTaken)
                    Monitor.Exit(@lock);
            }
        }

        [SecuritySafeCritical]
        internal void AddHandler(EventHandler handler) {
            bool lockTaken = false;
            
            RuntimeHelpers.PrepareConstrainedRegions();
            try {
                RuntimeHelpers.PrepareConstrainedRegions();
                Monitor.Enter(@lock, ref lockTaken);
                // Prepares the delegate when it is registered, so that calling it later from the
                // unload path does not first require its code to be prepared.
                RuntimeHelpers.PrepareDelegate(handler);
                Push(handler);
            } finally {
                if (lockTaken)
                    Monitor.Exit(@lock);
            }	
        }

        // Fields
        private static object @lock = new object();
        internal static ModuleUninitializer _ModuleUninitializer;
    }
}
