using System.Runtime.InteropServices;

namespace Suitcase.AgentInterface
{
	public partial class TaskFinishedEvent
	{
		/// <summary>
		/// A finished event with an empty title and message. It keeps what the task handed it,
		/// which the results of the derived events read.
		/// </summary>
		unsafe public TaskFinishedEvent(string taskID, AgentTaskProxy* callbackPtr, ProgressTaskType type, object taskData, object errorData, int error, [MarshalAs(UnmanagedType.U1)]bool indeterminate)
			: base(taskID, callbackPtr, ProgressEventType.eTaskFinished, type, string.Empty, string.Empty, indeterminate, error)
		{
			m_taskData = taskData;
			m_errorData = errorData;
		}
	}
}
