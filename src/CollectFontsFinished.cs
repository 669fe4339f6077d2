using System;
using System.Collections.Generic;

namespace Suitcase.AgentInterface
{
	///<summary>
	/// This is the progress message indicating the result of collect fonts operation.
	/// </summary>
    public class CollectFontsFinished : TaskFinishedEvent
    {
        ///<summary>
        /// Constructor
        ///</summary>
        public unsafe CollectFontsFinished(string taskID, AgentTaskProxy* callbackPtr, ProgressTaskType type, object taskData, object errorData, int error, bool indeterminate)
          : base(taskID, callbackPtr, type, taskData, errorData, error, indeterminate)
        {
        }

        /// <summary>
        /// If there are missing fonts, this return this function returns them.
        /// </summary>
        /// <value>List of Font Ids</value>
        public List<int> MissingFonts
        {
            get
            {
                // Null when the error data is absent or not a List<int>.
                return m_errorData as List<int>;
            }
        }

        ///<summary>
        /// Get the path of the uplifted file. for failed, it'll return the graphic dir.
        ///</summary>
        public string Destination
        {
            get
            {
                // Null when the task data is not a string; on failure the text above says it holds
                // a directory rather than the collected file.
                return m_taskData as string;
            }
        }

		/// <summary>
		/// This is NOT called as a result of the Event Subscription Mechanism
		/// but as a direct result of calling the implemented Acceptable Type
		/// Pattern on the event.
		/// </summary>
		public override void OnProgressEvent(IProgressEventProcessor processor, List<int> errors)
		{
			// Dispatches to the processor overload for CollectFontsFinished.
			processor.OnProgressEvent(this, errors);
		}
    }
}
