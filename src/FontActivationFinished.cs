using System;
using System.Collections.Generic;

namespace Suitcase.AgentInterface
{
	/// <summary>
	/// This is the progress message indicating the result of font activation operation.
	/// </summary>
	public class FontActivationFinished : TaskFinishedEvent
	{
		public unsafe FontActivationFinished(string taskID, AgentTaskProxy* callbackPtr, Suitcase.AgentInterface.ProgressTaskType type, object taskData, object errorData, int error, bool indeterminate)
		  : base(taskID, callbackPtr, type, taskData, errorData, error, indeterminate)
		{
		}

        /// <summary>
        /// If there are missing fonts, this return this function returns them.
        /// </summary>
        /// <value>List of int</value>
        public List<int> MissingFonts
        {
            get
            {
                // The error data is read as a map from font ID to error code; if it is not that
                // type the cast gives null and the loop below throws.
                Dictionary<int, int> conflictMap = m_errorData as Dictionary<int, int>;
                List<int> fontList = new List<int>();
                KeyValuePair<int, int> pair;

                // Only entries whose code equals ActivateFontNotFound are kept, so a map {5:
                // ActivateFontNotFound, 7: other} yields [5].
                for (IEnumerator<KeyValuePair<int, int> > iter = conflictMap.GetEnumerator();
                         iter.MoveNext();
                         )
                {
                    pair = iter.Current;
                    
                    if (pair.Value == (int) AgentProtocolBuilder.ErrorCodes.ActivateFontNotFound)
                    {
                        fontList.Add(pair.Key);
                    }
                }

                return fontList;
            }
        }

        /// <summary>
        /// If there are conflicts, this function returns a conflict map.
        /// </summary>
        public Dictionary<int, int> Conflicts
        {
            get
            {
                // As in MissingFonts, a null or differently typed error data makes the enumeration
                // below throw.
                Dictionary<int, int> conflictMaps = m_errorData as Dictionary<int, int>;
                Dictionary<int, int> returnMap = new Dictionary<int, int>();
                KeyValuePair<int, int> pair;

                for (IEnumerator<KeyValuePair<int, int>> iter = conflictMaps.GetEnumerator();
                         iter.MoveNext();
                         )
                {
                    pair = iter.Current;
                    // The copy returns a new dictionary, so a caller can change the result without
                    // touching the event's own error data; the copy includes the not-found entries
                    // too.
                    returnMap.Add(pair.Key, pair.Value);
                }

                return returnMap;
            }
        }

		/// <summary>
		/// This is NOT called as a result of the Event Subscription Mechanism
		/// but as a direct result of calling the implemented Acceptable Type
		/// Pattern on the event.
		/// </summary>
		public override void OnProgressEvent(IProgressEventProcessor processor, List<int> errors)
		{
			// Dispatches to the processor overload for FontActivationFinished.
			processor.OnProgressEvent(this, errors);
		}

	}
}
