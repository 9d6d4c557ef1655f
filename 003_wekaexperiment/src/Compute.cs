namespace weka.experiment
{
	// A remote engine that runs tasks for other machines.
	public interface Compute : global::java.rmi.Remote
	{
		// Queues the task and returns its id.
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "java.rmi.RemoteException" })]
		object executeTask(Task task);

		// Returns a copy of the status of the task with the given id.
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "java.lang.Exception" })]
		object checkStatus(object taskId);
	}
}
