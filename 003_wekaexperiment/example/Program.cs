// Runs a small task on a weka RemoteEngine over loopback through RemoteEngine_Stub and prints its result.
// WekaRemoteExample.exe <port> uses an engine started from this program's folder (RemoteEngine.exe <port>, so that it
// can load the task's class); with no port the example starts the engine in its own process on a free loopback port.
using System;
using System.Threading;
using java.rmi.server;
using weka.experiment;

namespace WekaRemoteExample
{
	// Counts the primes below a limit.
	[Serializable]
	public class PrimeCountTask : Task
	{
		private readonly int m_Limit;

		private readonly TaskStatusInfo m_Status = new TaskStatusInfo();

		public PrimeCountTask(int limit)
		{
			m_Limit = limit;
		}

		public void execute()
		{
			int count = 0;
			for (int n = 2; n < m_Limit; n++)
			{
				bool prime = true;
				for (int d = 2; d * d <= n && prime; d++)
				{
					prime = n % d != 0;
				}
				if (prime)
				{
					count++;
				}
			}
			m_Status.setTaskResult(count);
			m_Status.setStatusMessage("counted the primes below " + m_Limit);
			m_Status.setExecutionStatus(TaskStatusInfo.FINISHED);
		}

		public TaskStatusInfo getTaskStatus()
		{
			return m_Status;
		}
	}

	public static class Program
	{
		public static void Main(string[] args)
		{
			int port = args.Length > 0 ? int.Parse(args[0]) : new UnicastServerRef(new RemoteEngine("//127.0.0.1/RemoteEngine"), 0).getPort();
			Compute engine = new RemoteEngine_Stub(new UnicastRef("127.0.0.1", port));
			object taskId = engine.executeTask(new PrimeCountTask(100000));
			Console.WriteLine("Task " + taskId + " sent to the engine on 127.0.0.1:" + port);
			TaskStatusInfo status = (TaskStatusInfo)engine.checkStatus(taskId);
			while (status.getExecutionStatus() == TaskStatusInfo.TO_BE_RUN || status.getExecutionStatus() == TaskStatusInfo.PROCESSING)
			{
				Thread.Sleep(100);
				status = (TaskStatusInfo)engine.checkStatus(taskId);
			}
			Console.WriteLine(status.getStatusMessage());
			Console.WriteLine("Result: " + status.getTaskResult());
		}
	}
}
