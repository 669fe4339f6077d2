using System;
using System.Collections.Generic;

namespace Suitcase.AgentInterface
{
    /// <summary>
    /// This is the progress message indicating the completion of a Task.
    /// </summary>
    public class PreviewDownloadProgressNotification : ProgressNotificationEvent
    {
        /// <summary>
        /// Returns the path of the Preview Download.
        /// </summary>
        public string FontFilePath
        {
            get
            {
                // Null unless the event data holds a string.
                return m_eventData as string;
            }
        }

		/// <summary>
		/// This is NOT called as a result of the Event Subscription Mechanism
		/// but as a direct result of calling the implemented Acceptable Type
		/// Pattern on the event.
		/// </summary>
        public override void OnProgressEvent(IProgressEventProcessor processor, System.Collections.Generic.List<int> errors)
        {
            // Dispatches to the processor overload for PreviewDownloadProgressNotification.
            processor.OnProgressEvent(this, errors);
        }
    }
}
