namespace weka.experiment
{
	// A unit of work sent to a remote engine; it must be [Serializable].
	public interface Task
	{
		void execute();

		TaskStatusInfo getTaskStatus();
	}
}
