using System;
using System.Collections.Generic;

namespace Suitcase.AgentInterface
{
    /// <summary>
    /// This is the progress message indicating the result of a repair missing fonts operation.
    /// </summary>
    public class RepairMissingFontsFinished : TaskFinishedEvent
    {
        public unsafe RepairMissingFontsFinished(string taskID, AgentTaskProxy* callbackPtr, ProgressTaskType type, object taskData, object errorData, int error, bool indeterminate)
          : base(taskID, callbackPtr, type, taskData, errorData, error, indeterminate)
        {
        }

        /// <summary>
        /// Returns the fonts that could not be matched during the repair.
        /// </summary>
        /// <value>List of Font Ids</value>
        public List<int> BadMatches
        {
            get
            {
                // Null when the error data is absent or not a List<int>, so callers must check
                // before iterating.
                return m_errorData as List<int>;
            }
        }

		/// <summary>
		/// This is NOT called as a result of the Event Subscription Mechanism
		/// but as a direct result of calling the implemented Acceptable Type
		/// Pattern on the event.
		/// </summary>
		public override void OnProgressEvent(IProgressEventProcessor processor, List<int> errors)
		{
			// Dispatches to the processor overload for RepairMissingFontsFinished.
			processor.OnProgressEvent(this, errors);
		}
    }
}
