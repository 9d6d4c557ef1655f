/// <summary>
/// A motion step is either still running or done. The motions report each state under several
/// names; every finished name equals done, the one value on which ExecuteBehaviour ends a motion.
/// </summary>
public enum StepResult
{
	Running,
	done,
	RUNNING = Running,
	InProgress = Running,
	Moving = Running,
	Continue = Running,
	Sit = Running,
	FIELD_PLAYER = Running,
	FAILURE = Running,
	SUCCESS = done,
	Success = done,
	Complete = done,
	Completed = done,
	Stabilized = done,
	Stand = done,
	SucceededKick = done,
	GOALIE = done,
}
