/*
 * Every sixty minutes, per the interval passed to the job base, writes the active threads to the
 * log through ThreadListLogger using the injected thread list manager.
 */
using PrineMex.IBL;
using PrineMex.Utilities.Jobs;
using System;

namespace PrineMex.Jobs
{
    public class LogThreadsJob : JobDefinition
    {
        private readonly IThreadListManager _threadListManager;

        public LogThreadsJob(IThreadListManager threadListManager) : base(TimeSpan.FromMinutes(60))
        {
            _threadListManager = threadListManager;
        }

        public override void Execute(JobExecutionResultEventArgs e)
        {
            // Log active threads
            ThreadListLogger.LogThreads(_threadListManager);
        }
    }
}
