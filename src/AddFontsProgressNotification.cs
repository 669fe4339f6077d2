using System;
using System.Collections.Generic;

namespace Suitcase.AgentInterface
{
	/// <summary>
	/// This message advises the client that a progress update has occured during the
	/// AddFonts operation
	/// </summary>
	public class AddFontsProgressNotification : ProgressNotificationEvent
	{
		/// <summary>
		/// Returns the full path to the font file that was just found
		/// during the add font operation.  Clients should display the
		/// contents of this file to the user.
		/// </summary>
		public string FontFilePath
		{
			get
			{
				// Null unless the event data holds a string; the constructors shown always leave
				// it null.
				return m_eventData as string;
			}
		}

		/// <summary>
		/// This is NOT called as a result of the Event Subscription Mechanism
		/// but as a direct result of calling the implemented Acceptable Type
		/// Pattern on the event.
		/// </summary>
		public override void OnProgressEvent(IProgressEventProcessor processor, List<int> errors)
		{
			// Dispatches to the processor overload for AddFontsProgressNotification.
			processor.OnProgressEvent(this, errors);
		}
	}
}
