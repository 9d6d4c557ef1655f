using System;

namespace weka.experiment
{
	// The state of a task on a remote engine: status, message and result.
	[Serializable]
	public class TaskStatusInfo
	{
		public const int TO_BE_RUN = 0;

		public const int PROCESSING = 1;

		public const int FAILED = 2;

		public const int FINISHED = 3;

		private int m_ExecutionStatus = TO_BE_RUN;

		private string m_StatusMessage = "New Task";

		private object m_TaskResult;

		public int getExecutionStatus() { return m_ExecutionStatus; }
		/// <summary>
		/// Takes any int unchecked; pass one of the four constants above.
		/// </summary>
		public void setExecutionStatus(int newStatus) { m_ExecutionStatus = newStatus; }
		public string getStatusMessage() { return m_StatusMessage; }
		public void setStatusMessage(string newMessage) { m_StatusMessage = newMessage; }
		/// <summary>
		/// Null until setTaskResult is called.
		/// </summary>
		public object getTaskResult() { return m_TaskResult; }
		public void setTaskResult(object taskResult) { m_TaskResult = taskResult; }
	}
}
