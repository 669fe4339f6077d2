using System;
using System.Collections.Generic;

namespace Suitcase.AgentInterface
{
	/// <summary>
	/// This is the progress message indicating the locating and adding of fonts has finished
	/// and should be parsed to determine the success/failure of the operation;
	/// </summary>
	public class AddFontsFinishedEvent : TaskFinishedEvent
	{
		/// <summary>
		/// The callback pointer is passed through unchanged to the base event, so this class keeps
		/// no copy of it.
		/// </summary>
		public unsafe AddFontsFinishedEvent(string taskID, AgentTaskProxy* callbackPtr, Suitcase.AgentInterface.ProgressTaskType type, object taskData, object errorData, int error, bool indeterminate)
		  : base(taskID, callbackPtr, type, taskData, errorData, error, indeterminate)
		{
		}

		/// <summary>
		/// If successful, contains list of font IDs which were added to the current active set.
		/// </summary>
		/// <value>List of ints</value>
		public List<int> FontIDs
		{
			get
			{
				// The "as" cast yields null when the task data is missing or is not a List<int>,
				// so a failed add can give null here rather than an empty list.
				return m_taskData as List<int>;
			}
		}

		/// <summary>
		/// The postscript name key identifies a sub dictionary entry containing the
		/// parts of the font path.
		/// </summary>
		public static string PostscriptNameKey
		{
			get
			{
				return "ps-name";
			}
		}

		/// <summary>
		/// The location key identifies the separate parts of the font path.
		/// </summary>
		public static string LocationKey
		{
			get
			{
				return "location";
			}
		}

		/// <summary>
		/// The key string to access postscript name strings describing
		///	why the font was rejected.
		/// </summary>
		public static string ErrorCodeKey
		{
			get
			{
				return "error-code";
			}
		}

		/// <summary>
		/// Returns the list of the input fonts FOT could not add due to excessive corruption.
		/// </summary>
		/// <value>Dictionary (string, List vector of location key)</value>
		public Dictionary<string, List<string>> CorruptFonts
		{
			get
			{
				// The "as" cast yields null unless the error data is exactly this dictionary type,
				// so callers must check for null before reading corrupt fonts.
				return m_errorData as Dictionary<string, List<string>>;
			}
		}

		/// <summary>
		/// This is NOT called as a result of the Event Subscription Mechanism
		/// but as a direct result of calling the implemented Acceptable Type
		/// Pattern on the event.
		/// </summary>
		public override void OnProgressEvent(IProgressEventProcessor processor, List<int> errors)
		{
			// Overload resolution on the static type picks the processor method for
			// AddFontsFinishedEvent, which is why each subclass repeats this override.
			processor.OnProgressEvent(this, errors);
		}

	}
}
