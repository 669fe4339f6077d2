/*
 * Declares a callback contract with one OnProgressEvent overload for each progress event type,
 * each of which also receives a list of int error values.
 */
using System.Collections.Generic;

namespace Suitcase.AgentInterface
{
    public interface IProgressEventProcessor
    {
        void OnProgressEvent(ReplicationProgressNotification e, List<int> errors);
        void OnProgressEvent(FontActivationProgressNotification e, List<int> errors);
        void OnProgressEvent(AddFontsProgressNotification e, List<int> errors);
        void OnProgressEvent(ProgressNotificationEvent e, List<int> errors);
        void OnProgressEvent(MoveLeftInPlaceFontsFinished e, List<int> errors);
        void OnProgressEvent(RepairMissingFontsFinished e, List<int> errors);
        void OnProgressEvent(PreviewDownloadFinished e, List<int> errors);
        void OnProgressEvent(CollectFontsFinished e, List<int> errors);
        void OnProgressEvent(FontActivationFinished e, List<int> errors);
        void OnProgressEvent(AddFontsFinishedEvent e, List<int> errors);
        void OnProgressEvent(TaskFinishedEvent e, List<int> errors);
        void OnProgressEvent(TaskStartedEvent e, List<int> errors);
        /// <summary>
        /// Overloads are chosen from the argument's compile-time type, so a caller holding an event
        /// as ProgressEvent reaches this overload even when the object is a more specific event.
        /// </summary>
        void OnProgressEvent(ProgressEvent e, List<int> errors);
    }
}
