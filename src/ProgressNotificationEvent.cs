using System;
using System.Collections.Generic;

namespace Suitcase.AgentInterface
{
    /// <summary>
    /// This is the progress message indicating the completion of a Task.
    /// </summary>
    public class ProgressNotificationEvent : ProgressEvent
    {
		/// <summary>
		/// This overload passes a null stop delegate and always sets indeterminate to false, so the
		/// task cannot be stopped from this event.
		/// </summary>
		public ProgressNotificationEvent (string taskID, string title, string message, ProgressTaskType type, int value, int minimum, int maximum):
				base(taskID, (OnStopTaskDelegate) null, ProgressEventType.eProgressNotification, type, title, message, false)
		{
            m_minimum = minimum;
            m_maximum = maximum;
			m_value = value;
			m_eventData = null;
			// Both data slots start null here; subclasses read m_eventData with "as" casts, so
			// their accessors then return null.
			m_taskData = null;
		}

        public ProgressNotificationEvent(string taskID, OnStopTaskDelegate stopTaskDelegate, string title, string message, ProgressTaskType type, object taskData, int value, int minimum, int maximum, bool indeterminate) :
                base(taskID, stopTaskDelegate, ProgressEventType.eProgressNotification, type, title, message, indeterminate)
        {
            m_minimum = minimum;
            m_maximum = maximum;
            m_value = value;
            m_eventData = null;
            // Unlike the shorter constructor, this one keeps the caller's task data and stop
            // delegate.
            m_taskData = taskData;
        }

		/// <summary>
		/// Returns the minimum value of the percentage complete
		/// </summary>
        public int m_minimum = 0;

		/// <summary>
		/// Returns the maximum value of the percentage complete
		/// </summary>
        public int m_maximum = 0;

		/// <summary>
		/// Returns the current percentage complete
		/// </summary>
        public int m_value = 0;

        /// <summary>
        /// The parameterless form leaves the range and value at zero.
        /// </summary>
        public ProgressNotificationEvent()
            : base()
        {

        }

		/// <summary>
		/// This is NOT called as a result of the Event Subscription Mechanism
		/// but as a direct result of calling the implemented Acceptable Type
		/// Pattern on the event.
		/// </summary>
        public override void OnProgressEvent(IProgressEventProcessor processor, List<int> errors)
        {
            // Dispatches to the processor overload for the base progress notification.
            processor.OnProgressEvent(this, errors);
        }
    }
}
