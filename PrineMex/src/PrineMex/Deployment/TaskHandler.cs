/*
 * Caps how many deployment tasks run at once and keeps the running count in the shared scan
 * config. A task starts at once while the count is below the maximum, and otherwise it waits in a
 * queue. Each completion lowers the count and starts one queued task, both under one lock.
 */
using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;

using PrineMex.BL;


namespace PrineMex.Deployment
{
	public class TaskHandler:ITaskHandler
	{
		readonly ConcurrentQueue<Task> TaskQueue = new ConcurrentQueue<Task>();
		readonly IScanConfig ScanConfig;
		private readonly object lockObject = new object();//to prevent race conditions
		public TaskHandler(IScanConfig scanConfig)
		{
			ScanConfig = scanConfig ?? throw new ArgumentNullException("scanConfig");

		}
		public void AddTask(Task t)
		{
			lock (lockObject) {

				//check if we can add a task
				//then add
				//otherwise, queue asynchronously
				if (ScanConfig.DeploymentThreads < ScanConfig.MaxDeploymentThreads) {
					StartTask(t);
				} else {
					TaskQueue.Enqueue(t);
				}
			}
		}

		void CheckQueue()
		{
			Task t;
			if (TaskQueue.TryDequeue(out t)) {
				StartTask(t);
			}
		}

		/// <summary>
		/// Expects an unstarted task, since Start throws on one that has already started.
		/// </summary>
		private void StartTask(Task t)
		{

			ScanConfig.DeploymentThreads++;
			t.ContinueWith(Completer);
			t.Start();


		}
		private void Completer(Task t)
		{
			lock (lockObject) {
				ScanConfig.DeploymentThreads--;

				//start next thread if available
				CheckQueue();
			}

		}
	}
}
