using System;
using System.Collections.Generic;

namespace Suitcase.AgentInterface
{
	/// <summary>
	/// This is the progress message indicating the completion of a font activation operation.
	/// </summary>
	public class FontActivationProgressNotification : ProgressNotificationEvent
	{
		/// <summary>
		/// This is NOT called as a result of the Event Subscription Mechanism
		/// but as a direct result of calling the implemented Acceptable Type
		/// Pattern on the event.
		/// </summary>
		public override void OnProgressEvent(IProgressEventProcessor processor, System.Collections.Generic.List<int> errors)
		{
			// This class adds no data; the override exists only so the processor sees the derived
			// type.
			processor.OnProgressEvent(this, errors);
		}
	}
}
