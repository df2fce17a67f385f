using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using Xunit.Abstractions;
using Xunit.Sdk;

[assembly: Xunit.TestFramework("Building_3D.Tests.BigStackFramework", "Building_3D.Tests")]

namespace Building_3D.Tests
{
    /// <summary>
    /// Runs the tests on one thread of 64 MB stack. Mono gives its pool threads 2 MB, which the program's dialogs,
    /// opened inside each other's message loops, outgrow; the process then ends without a message. The windows
    /// leave the thread's context as it is, so that the runner's steps come back to it.
    /// </summary>
    public class BigStackFramework : XunitTestFramework
    {
        public BigStackFramework(IMessageSink messageSink) : base(messageSink) { }

        protected override ITestFrameworkExecutor CreateExecutor(AssemblyName assemblyName) =>
            new Executor(assemblyName, SourceInformationProvider, DiagnosticMessageSink);

        class Executor : XunitTestFrameworkExecutor
        {
            public Executor(AssemblyName assemblyName, ISourceInformationProvider sourceInformationProvider, IMessageSink diagnosticMessageSink)
                : base(assemblyName, sourceInformationProvider, diagnosticMessageSink) { }

            protected override void RunTestCases(IEnumerable<IXunitTestCase> testCases, IMessageSink executionMessageSink, ITestFrameworkExecutionOptions executionOptions)
            {
                var context = new OneThreadContext();
                new Thread(() => context.Run(() => base.RunTestCases(testCases, executionMessageSink, executionOptions)), 64 * 1024 * 1024) { IsBackground = true }.Start();
            }
        }

        /// <summary>Runs what is posted to it on its own thread, in order.</summary>
        class OneThreadContext : SynchronizationContext
        {
            readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();

            public override void Post(SendOrPostCallback d, object state) => queue.Add(() => d(state));

            public override void Send(SendOrPostCallback d, object state) => d(state);

            public void Run(Action start)
            {
                System.Windows.Forms.WindowsFormsSynchronizationContext.AutoInstall = false;
                SetSynchronizationContext(this);
                queue.Add(start);
                foreach (Action a in queue.GetConsumingEnumerable()) a();
            }
        }
    }
}
