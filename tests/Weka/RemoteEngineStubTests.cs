/*
 * Exports a RemoteEngine named "test" through UnicastServerRef on a port that the server picks,
 * and connects a RemoteEngine_Stub to it with UnicastRef over loopback. Tests submit a SquareTask
 * with executeTask, then WaitForEnd polls checkStatus until the task has ended or ten seconds
 * pass. Each test gets its own exported engine, and Dispose unexports it.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using java.rmi.server;
using weka.experiment;
using Xunit;

namespace Tests.Weka
{
	// RemoteEngine_Stub against the stand-in engine over loopback TCP.
	public class RemoteEngineStubTests : IDisposable
	{
		/// <summary>
		/// Serializable because executeTask sends the task to the engine.
		/// </summary>
		[Serializable]
		private class SquareTask : Task
		{
			private readonly int m_N;

			private readonly bool m_Fail;

			private readonly TaskStatusInfo m_Status = new TaskStatusInfo();

			public SquareTask(int n, bool fail = false)
			{
				m_N = n;
				m_Fail = fail;
			}

			public void execute()
			{
				if (m_Fail)
				{
					throw new InvalidOperationException("task failed on purpose");
				}
				// The result is the square of m_N; for example, 7 gives 49.
				m_Status.setTaskResult(m_N * m_N);
				m_Status.setStatusMessage("squared " + m_N);
				m_Status.setExecutionStatus(TaskStatusInfo.FINISHED);
			}

			public TaskStatusInfo getTaskStatus()
			{
				return m_Status;
			}
		}

		private readonly UnicastServerRef server = new UnicastServerRef(new RemoteEngine("test"), 0);

		private readonly RemoteEngine_Stub stub;

		public RemoteEngineStubTests()
		{
			stub = new RemoteEngine_Stub(new UnicastRef("127.0.0.1", server.getPort()));
		}

		public void Dispose()
		{
			server.unexport();
		}

		private TaskStatusInfo WaitForEnd(object taskId)
		{
			Stopwatch watch = Stopwatch.StartNew();
			while (true)
			{
				TaskStatusInfo status = (TaskStatusInfo)stub.checkStatus(taskId);
				// Statuses at FAILED or above count as ended. After 10 seconds the last status
				// seen is returned, so the assertions fail instead of the loop spinning on.
				if (status.getExecutionStatus() >= TaskStatusInfo.FAILED || watch.Elapsed.TotalSeconds > 10)
				{
					return status;
				}
				Thread.Sleep(20);
			}
		}

		[Fact]
		public void ExecuteTaskReturnsTheTaskId()
		{
			object taskId = stub.executeTask(new SquareTask(3));

			// The id is digits, a colon, then digits with an optional minus sign.
			Assert.Matches("^[0-9]+:-?[0-9]+$", Assert.IsType<string>(taskId));
		}

		[Fact]
		public void CheckStatusReturnsStatusMessageAndResultThenCollectsTheFinishedTask()
		{
			object taskId = stub.executeTask(new SquareTask(7));

			TaskStatusInfo status = WaitForEnd(taskId);

			Assert.Equal(TaskStatusInfo.FINISHED, status.getExecutionStatus());
			Assert.Equal("RemoteExperiment (test) squared 7", status.getStatusMessage());
			Assert.Equal(49, status.getTaskResult());
			// A second checkStatus after the finished status throws "Task not found", so the
			// engine drops a task once its end has been reported.
			Assert.Equal("RemoteEngine (test) : Task not found.", Assert.Throws<java.lang.Exception>(() => stub.checkStatus(taskId)).getMessage());
		}

		[Fact]
		public void OldCallPathReachesTheEngine()
		{
			// The stub picks its call path once per process; this runtime's RemoteRef has the newer one, so switch it off here.
			FieldInfo useNewInvoke = typeof(RemoteEngine_Stub).GetField("useNewInvoke", BindingFlags.NonPublic | BindingFlags.Static);
			useNewInvoke.SetValue(null, false);
			try
			{
				object taskId = stub.executeTask(new SquareTask(5));

				Assert.Equal(25, WaitForEnd(taskId).getTaskResult());
			}
			finally
			{
				// The flag is static and shared by the whole process, so it is restored for the
				// other tests.
				useNewInvoke.SetValue(null, true);
			}
		}

		[Fact]
		public void UnknownTaskIdGivesTheEnginesException()
		{
			Assert.Equal("RemoteEngine (test) : Task not found.", Assert.Throws<java.lang.Exception>(() => stub.checkStatus("0:0")).getMessage());
		}

		[Fact]
		public void EngineNotRunningGivesRemoteException()
		{
			TcpListener free = new TcpListener(IPAddress.Loopback, 0);
			free.Start();
			int port = ((IPEndPoint)free.LocalEndpoint).Port;
			// Stopping frees the port, so nothing listens there when the stub connects.
			free.Stop();
			RemoteEngine_Stub absent = new RemoteEngine_Stub(new UnicastRef("127.0.0.1", port));

			Assert.ThrowsAny<java.rmi.RemoteException>(() => absent.executeTask(new SquareTask(2)));
		}

		[Fact]
		public void FailingTaskEndsFailed()
		{
			object taskId = stub.executeTask(new SquareTask(2, true));

			TaskStatusInfo status = WaitForEnd(taskId);

			Assert.Equal(TaskStatusInfo.FAILED, status.getExecutionStatus());
			// The failure message includes the task id returned by executeTask.
			Assert.Equal("RemoteEngine (test) : task " + taskId + " failed.", status.getStatusMessage());
		}
	}
}
