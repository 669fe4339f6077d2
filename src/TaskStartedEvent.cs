using System.Runtime.InteropServices;

namespace Suitcase.AgentInterface
{
	public partial class TaskStartedEvent
	{
		/// <summary>
		/// A started event with an empty title and message; the factories set the ones they need.
		/// </summary>
		unsafe public TaskStartedEvent(string taskID, AgentTaskProxy* callbackPtr, ProgressTaskType type, [MarshalAs(UnmanagedType.U1)]bool indeterminate)
			: base(taskID, callbackPtr, ProgressEventType.eTaskStarted, type, string.Empty, string.Empty, indeterminate)
		{
		}
	}
}
