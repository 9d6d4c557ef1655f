// Stand-in for weka's RemoteEngine: a server that runs other machines' tasks, one at a time in the order they came.
// Run as a program: RemoteEngine.exe <port> serves on 127.0.0.1:<port>; the task classes must load from its folder.
using System;
using System.Collections.Generic;
using System.Threading;

namespace weka.experiment
{
	public class RemoteEngine : Compute
	{
		private readonly string m_HostName;

		// Status of each task by id, until a check sees it FINISHED or FAILED.
		private readonly Dictionary<object, TaskStatusInfo> m_TaskStatus = new Dictionary<object, TaskStatusInfo>();

		private readonly Queue<KeyValuePair<string, Task>> m_TaskQueue = new Queue<KeyValuePair<string, Task>>();

		private bool m_TaskRunning;

		public RemoteEngine(string hostName)
		{
			m_HostName = hostName;
		}

		public object executeTask(Task t)
		{
			lock (this)
			{
				string taskId = "" + DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() + ":" + t.GetHashCode();
				TaskStatusInfo newTask = t.getTaskStatus() ?? new TaskStatusInfo();
				newTask.setStatusMessage("RemoteEngine (" + m_HostName + ") : task " + taskId + " queued at postion: " + m_TaskQueue.Count);
				m_TaskStatus[taskId] = newTask;
				m_TaskQueue.Enqueue(new KeyValuePair<string, Task>(taskId, t));
				if (!m_TaskRunning)
				{
					startTask();
				}
				return taskId;
			}
		}

		public object checkStatus(object taskId)
		{
			lock (this)
			{
				TaskStatusInfo inst;
				if (!m_TaskStatus.TryGetValue(taskId, out inst))
				{
					throw new java.lang.Exception("RemoteEngine (" + m_HostName + ") : Task not found.");
				}
				TaskStatusInfo result = new TaskStatusInfo();
				result.setExecutionStatus(inst.getExecutionStatus());
				result.setStatusMessage(inst.getStatusMessage());
				result.setTaskResult(inst.getTaskResult());
				if (inst.getExecutionStatus() == TaskStatusInfo.FINISHED || inst.getExecutionStatus() == TaskStatusInfo.FAILED)
				{
					m_TaskStatus.Remove(taskId);
				}
				return result;
			}
		}

		// Runs the next queued task on a new low-priority thread; the caller holds the lock.
		private void startTask()
		{
			m_TaskRunning = true;
			KeyValuePair<string, Task> next = m_TaskQueue.Dequeue();
			new Thread(() => runTask(next.Key, next.Value)) { IsBackground = true, Priority = ThreadPriority.Lowest }.Start();
		}

		private void runTask(string taskId, Task task)
		{
			TaskStatusInfo status;
			lock (this)
			{
				status = m_TaskStatus[taskId];
				status.setExecutionStatus(TaskStatusInfo.PROCESSING);
				status.setStatusMessage("RemoteEngine (" + m_HostName + ") : task " + taskId + " running...");
			}
			try
			{
				task.execute();
				TaskStatusInfo runStatus = task.getTaskStatus();
				lock (this)
				{
					status.setExecutionStatus(runStatus.getExecutionStatus());
					status.setStatusMessage("RemoteExperiment (" + m_HostName + ") " + runStatus.getStatusMessage());
					status.setTaskResult(runStatus.getTaskResult());
				}
			}
			catch (Exception)
			{
				lock (this)
				{
					status.setExecutionStatus(TaskStatusInfo.FAILED);
					status.setStatusMessage("RemoteEngine (" + m_HostName + ") : task " + taskId + " failed.");
				}
			}
			lock (this)
			{
				m_TaskRunning = false;
				if (m_TaskQueue.Count > 0)
				{
					startTask();
				}
			}
		}

		public static void Main(string[] args)
		{
			int port = int.Parse(args[0]);
			java.rmi.server.UnicastServerRef server = new java.rmi.server.UnicastServerRef(new RemoteEngine("//127.0.0.1:" + port + "/RemoteEngine"), port);
			Console.WriteLine("RemoteEngine ready on 127.0.0.1:" + server.getPort());
			Thread.Sleep(Timeout.Infinite);
		}
	}
}
