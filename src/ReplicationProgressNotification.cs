/*
 * Progress notification for replication that reports a library ID and whether that library is
 * starting, and hands itself to a progress processor for handling.
 */
using System.Collections.Generic;

namespace Suitcase.AgentInterface
{
    public class ReplicationProgressNotification : ProgressNotificationEvent
    {
        public int LibraryID
        {
            get
            {
                return mLibraryID;
            }
        }

        public bool LibraryStarting
        {
            get
            {
                return mLibraryStarting;
            }
        }

		/// <summary>
		/// Because this is typed as ReplicationProgressNotification here, the call binds to the
		/// processor's most specific OnProgressEvent overload for this type.
		/// </summary>
		override public void OnProgressEvent(IProgressEventProcessor processor, System.Collections.Generic.List<int> errors)
		{
			processor.OnProgressEvent(this, errors);
		}

        int mLibraryID;
        bool mLibraryStarting;
    }
}
