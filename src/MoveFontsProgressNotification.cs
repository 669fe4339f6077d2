using System;


namespace Suitcase.AgentInterface
{
    /// <summary>
    /// This message advises the client that a progress update has occured during the
    /// Move old fonts to new location operation
    /// </summary>
    public class MoveFontsProgressNotification : ProgressNotificationEvent
    {
        /// <summary>
        /// Returns the font filename that was just moved during the move old fonts to new location operation.
        /// </summary>
        public string FileName
        {
            get
            {
                // Null unless the event data holds a string; the base constructors shown set it to
                // null.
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
            // Dispatches to the processor overload for MoveFontsProgressNotification.
            processor.OnProgressEvent(this, errors);
        }
    }
}
