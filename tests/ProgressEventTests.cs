/*
 * Sends one event of each kind through a recording processor to check two things. Every event must
 * reach the overload for its own type, falling to the ProgressEvent overload when none matches,
 * and the errors list must pass through unchanged. A second test checks what finished events
 * expose from the values their constructors or factories received.
 */
using System.Collections.Generic;
using Xunit;

namespace Suitcase.AgentInterface.Tests
{
	public class ProgressEventTests
	{
		/// <summary>
		/// Records the overload that each event reached.
		/// </summary>
		class Processor : IProgressEventProcessor
		{
			/// <summary>
			/// Reached and Errors grow together, so entry i of each comes from the same call.
			/// </summary>
			public List<string> Reached = new List<string>();
			public List<List<int>> Errors = new List<List<int>>();

			void Add(string overload, List<int> errors) { Reached.Add(overload); Errors.Add(errors); }
			public void OnProgressEvent(ReplicationProgressNotification e, List<int> errors) { Add("Replication", errors); }
			public void OnProgressEvent(FontActivationProgressNotification e, List<int> errors) { Add("FontActivationProgress", errors); }
			public void OnProgressEvent(AddFontsProgressNotification e, List<int> errors) { Add("AddFontsProgress", errors); }
			public void OnProgressEvent(ProgressNotificationEvent e, List<int> errors) { Add("Notification", errors); }
			public void OnProgressEvent(MoveLeftInPlaceFontsFinished e, List<int> errors) { Add("MoveLeftInPlace", errors); }
			public void OnProgressEvent(RepairMissingFontsFinished e, List<int> errors) { Add("RepairMissing", errors); }
			public void OnProgressEvent(PreviewDownloadFinished e, List<int> errors) { Add("PreviewDownload", errors); }
			public void OnProgressEvent(CollectFontsFinished e, List<int> errors) { Add("CollectFonts", errors); }
			public void OnProgressEvent(FontActivationFinished e, List<int> errors) { Add("ActivationFinished", errors); }
			public void OnProgressEvent(AddFontsFinishedEvent e, List<int> errors) { Add("AddFontsFinished", errors); }
			public void OnProgressEvent(TaskFinishedEvent e, List<int> errors) { Add("Finished", errors); }
			public void OnProgressEvent(TaskStartedEvent e, List<int> errors) { Add("Started", errors); }
			/// <summary>
			/// Catch-all for events that have no overload of their own, such as ErrorEvent.
			/// </summary>
			public void OnProgressEvent(ProgressEvent e, List<int> errors) { Add("ProgressEvent", errors); }
		}

		[Fact]
		public unsafe void EachEventReachesTheOverloadForItsOwnType()
		{
			// One event per kind, built through factories or constructors, in the order of the
			// expected overload names.
			List<ProgressEvent> events = new List<ProgressEvent>
			{
				TaskStartedEvent.QuickMatchIndexStartingEvent("t1"),
				TaskFinishedEvent.WebPreviewFinishedLoadingEvent("t2"),
				new FontActivationFinished("t3", null, ProgressTaskType.eActivateFonts, null, new Dictionary<int, int>(), 0, false),
				new AddFontsFinishedEvent("t4", null, ProgressTaskType.eAddFonts, new List<int>(), null, 0, false),
				new ProgressNotificationEvent("t5", "title", "message", ProgressTaskType.eAddFonts, 3, 0, 10),
				new ErrorEvent("t6", null, "title", "message", ProgressTaskType.eCollectFonts, (int) AgentError.kFileNotFound, false),
			};
			List<int> errors = new List<int>();
			Processor processor = new Processor();

			// Each call goes through the ProgressEvent type, so the event, not the caller, chooses
			// the overload.
			foreach (ProgressEvent e in events)
				e.OnProgressEvent(processor, errors);

			Assert.Equal(new[] { "Started", "Finished", "ActivationFinished", "AddFontsFinished", "Notification", "ProgressEvent" }, processor.Reached);
			// Every call received this same list instance.
			Assert.All(processor.Errors, e => Assert.Same(errors, e));
			// All three finished kinds share eTaskFinished, and the ErrorEvent is typed eError.
			Assert.Equal(new[] { ProgressEventType.eTaskStarted, ProgressEventType.eTaskFinished, ProgressEventType.eTaskFinished, ProgressEventType.eTaskFinished, ProgressEventType.eProgressNotification, ProgressEventType.eError },
				events.ConvertAll(e => e.m_type).ToArray());
			// The QuickMatch factory fills in its own title.
			Assert.Equal("QUICKMATCH_INDEXING_TITLE", events[0].m_title);
			Assert.Equal((int) AgentError.kFileNotFound, events[5].m_error);
		}

		[Fact]
		public unsafe void FinishedEventsReturnWhatTheirTaskHandedThem()
		{
			int notFound = (int) AgentProtocolBuilder.ErrorCodes.ActivateFontNotFound;
			// Font id to error code: 5 and 9 carry ActivateFontNotFound, and 7 carries a conflict
			// code.
			Dictionary<int, int> conflicts = new Dictionary<int, int> { { 5, notFound }, { 7, (int) AgentError.kActivatedOverConflict }, { 9, notFound } };
			FontActivationFinished activation = new FontActivationFinished("t1", null, ProgressTaskType.eActivateFonts, null, conflicts, 0, false);
			AddFontsFinishedEvent added = new AddFontsFinishedEvent("t2", null, ProgressTaskType.eAddFonts, new List<int> { 11, 12 }, null, 0, false);
			TaskFinishedEvent stopped = TaskFinishedEvent.ReplicationStoppedEvent("t3", ProgressTaskType.eSetSites, "title", "message", (int) AgentError.kStopped, true);

			// MissingFonts keeps only the ids whose code is ActivateFontNotFound, in the order 5
			// then 9, and leaves 7 out.
			Assert.Equal(new List<int> { 5, 9 }, activation.MissingFonts);
			Assert.Equal(conflicts, activation.Conflicts);
			// Conflicts holds every entry, including the missing fonts, in a dictionary separate
			// from the one that was passed in.
			Assert.NotSame(conflicts, activation.Conflicts);
			Assert.Equal(new List<int> { 11, 12 }, added.FontIDs);
			// CorruptFonts stays null when null was passed.
			Assert.Null(added.CorruptFonts);
			Assert.Equal((int) AgentError.kStopped, stopped.m_error);
			Assert.Equal("message", stopped.m_message);
		}
	}
}
