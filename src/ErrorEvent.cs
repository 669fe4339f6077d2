using System;
using System.Collections.Generic;


namespace Suitcase.AgentInterface
{
	/// <summary>
	/// This is the progress message indicating an error occured during the processing
	/// of a client request.
	/// </summary>
    public class ErrorEvent : ProgressEvent
    {
		/// <summary>
		/// The error code goes to the base constructor, which records the event as eError.
		/// </summary>
		public unsafe ErrorEvent(string taskID, AgentTaskProxy* callbackPtr, string title, string message, ProgressTaskType type, int error, bool indeterminate)
			: base(taskID, callbackPtr, ProgressEventType.eError, type, title, message, indeterminate, error)
		{
			
		}

		/// <summary>
		/// This is NOT called as a result of the Event Subscription Mechanism
		/// but as a direct result of calling the implemented Acceptable Type
		/// Pattern on the event.
		/// </summary>
		public override void OnProgressEvent(IProgressEventProcessor processor, List<int> errors)
		{
			// Dispatches to the processor overload for ErrorEvent.
			processor.OnProgressEvent(this, errors);
		}
    }
}
