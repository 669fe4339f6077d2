using System;


namespace Suitcase.AgentInterface
{

	/// <summary>
	/// This is the progress message indicating the result of move left in place fonts operation.
	/// </summary>
    public class MoveLeftInPlaceFontsFinished : TaskFinishedEvent
    {
        public unsafe MoveLeftInPlaceFontsFinished(string taskID, AgentTaskProxy* callbackPtr, ProgressTaskType type, object taskData, object errorData, int error, bool indeterminate)
          : base(taskID, callbackPtr, type, taskData, errorData, error, indeterminate)
        {
        }

        /// <summary>
        /// Returns the workgroupID.
        /// </summary>
        /// <value>int</value>
        public int WorkgroupID
        {
            get
            {
                // Unboxing cast: it throws when the task data is null or not a boxed int.
                return (int)m_taskData;
            }
        }

		/// <summary>
		/// This is NOT called as a result of the Event Subscription Mechanism
		/// but as a direct result of calling the implemented Acceptable Type
		/// Pattern on the event.
		/// </summary>
		public override void OnProgressEvent(IProgressEventProcessor processor, System.Collections.Generic.List<int> errors)
		{
			// Dispatches to the processor overload for MoveLeftInPlaceFontsFinished.
			processor.OnProgressEvent(this, errors);
		}
    }
}
