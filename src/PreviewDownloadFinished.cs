using System;
using System.Collections.Generic;

namespace Suitcase.AgentInterface
{
    /// <summary>
    /// This is the progress message indicating the result of Preview operation.
    /// </summary>
    public class PreviewDownloadFinished : TaskFinishedEvent
    {
        public unsafe PreviewDownloadFinished(string taskID, AgentTaskProxy* callbackPtr, ProgressTaskType type, object taskData, object errorData, int error, bool indeterminate)
          : base(taskID, callbackPtr, type, taskData, errorData, error, indeterminate)
        {
        }

        /// <summary>
        /// Returns the ID of the font whose preview was downloaded.
        /// </summary>
        /// <value>Font Id</value>
        public int FontID
        {
            get
            {
                // Unboxing cast: it throws if the task data is null or not a boxed int, unlike the
                // "as" casts used elsewhere.
                return (int)m_taskData;
            }
        }

		/// <summary>
		/// This is NOT called as a result of the Event Subscription Mechanism
		/// but as a direct result of calling the implemented Acceptable Type
		/// Pattern on the event.
		/// </summary>
		public override void OnProgressEvent(IProgressEventProcessor processor, List<int> errors)
		{
			// Dispatches to the processor overload for PreviewDownloadFinished.
			processor.OnProgressEvent(this, errors);
		}
    }
}
