using System;
using System.Collections.Generic;
using System.Threading;

namespace Global.Threads
{
	public class ThreadHell
	{
		private readonly Queue<Tuple<WaitCallback, object>> queue = new Queue<Tuple<WaitCallback, object>>();

		private int runningCount;

		public int MaxCount { get; set; } = Environment.ProcessorCount;

		public void EnqueueWorker(WaitCallback worker, object state)
		{
			lock (queue)
			{
				queue.Enqueue(Tuple.Create(worker, state));
				StartWorkers();
			}
		}

		private void StartWorkers()
		{
			while (runningCount < MaxCount && queue.Count > 0)
			{
				Tuple<WaitCallback, object> item = queue.Dequeue();
				runningCount++;
				new Thread(() => RunWorker(item))
				{
					IsBackground = true
				}.Start();
			}
		}

		private void RunWorker(Tuple<WaitCallback, object> item)
		{
			try
			{
				item.Item1(item.Item2);
			}
			finally
			{
				lock (queue)
				{
					runningCount--;
					StartWorkers();
				}
			}
		}
	}
}
