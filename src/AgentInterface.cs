/*
 * Defines the plain data types, exception hierarchy and progress and notification event objects
 * that pass between the agent layer and its callers, several marked for one-byte bool marshalling
 * or holding raw unmanaged proxy pointers. Exceptions carry a numeric code taken either from an
 * AgentError value or a raw int, so both paths end in the same RawErrorCode. Progress events are
 * built through constructors or static factories that fill the title and message fields, then any
 * extra payload is attached through the TaskData, EventData and ErrorData properties. A processor
 * consumes them via OnProgressEvent.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Quavavan.CoreServices;

namespace Suitcase.AgentInterface
{
	/// <summary>
	/// Mutable two-value holder with public fields; the parameterless constructor leaves both at
	/// default(T), e.g. 0 for int or null for reference types.
	/// </summary>
	public class Pair<T1, T2>
	{
		public T1 first;
		public T2 second;

		public Pair()
		{
		}

		public Pair(T1 one, T2 two)
		{
			first = one;
			second = two;
		}
	}



	/// <summary>
	/// The parameterless constructor marks an unset row as id -1 with RowType.kInvalid, so callers
	/// can tell it from a real row.
	/// </summary>
	[Serializable]
	public class RowIDType
	{
		// values related to uniquly identifying a row ( ID + type )
		public int       id;
		public RowType   rowType;

		public RowIDType(int id, RowType rowType)
		{
			this.id = id;
			this.rowType = rowType;
		}

		public RowIDType()
		{
			this.id = -1;
			this.rowType = RowType.kInvalid;
		}
	}



	/// <summary>
	/// Both constructors assign through the virtual properties rather than the fields, so a derived
	/// class that overrides a setter sees these initial values pass through its override during
	/// construction.
	/// </summary>
	public class Attribute
	{
		protected AttributeType m_type;
		protected int m_id;
		protected string m_name;
		protected bool m_locked;

		/// <summary>
		/// The bool is marshalled as a single byte, matching the Locked accessors below.
		/// </summary>
		public Attribute(AttributeType type, int databaseID, string name, [MarshalAs(UnmanagedType.U1)]bool locked)
		{
			Type = type;
			DatabaseID = databaseID;
			Name = name;
			Locked = locked;
		}

		public Attribute()
		{
			Type = AttributeType.kUnknown;
			DatabaseID = 0;
			Name = null;
			Locked = false;
		}



		public virtual int DatabaseID
		{
			get { return m_id; }
			set { m_id = value; }
		}
		
		public virtual string Name
		{
			get { return m_name; }
			set { m_name = value; }
		}

		public virtual bool Locked
		{
			[return:MarshalAs(UnmanagedType.U1)]get { return m_locked; }
			[param:MarshalAs(UnmanagedType.U1)] set { m_locked = value; }
		}
		
		public virtual AttributeType Type
		{
			get { return m_type; }
			set { m_type = value; }
		}
	}	
	
	
	
	/// <summary>
	/// Keeps the error as a plain int, so an AgentError value and a raw numeric code from elsewhere
	/// end up in the same field; the enum constructor just casts.
	/// </summary>
	public class AgentBaseException : LoggedException
	{
		protected int m_code;

		public virtual int RawErrorCode
		{
			get { return m_code; }
		}

		public AgentBaseException(AgentError code)
		{
			m_code = (int)code;
		}

		public AgentBaseException(int code)
		{
			m_code = code;
		}
	}



	public class AgentException : AgentBaseException
	{
		public AgentException(AgentError code)
			: base(code)
		{
		}

		public AgentException(int code)
			: base(code)
		{
		}
	}



	/// <summary>
	/// m_showErrorMessage starts true and only the (int, bool) constructor can change it; the other
	/// two constructors always leave it true.
	/// </summary>
	public class AgentCredentialsException : AgentBaseException
	{
		protected bool m_showErrorMessage = true;

		public AgentCredentialsException(int code, [MarshalAs(UnmanagedType.U1)]bool showErrorMessage)
			: base(code)
		{
			m_showErrorMessage = showErrorMessage;
		}

		public AgentCredentialsException(AgentError code)
			: base(code)
		{
		}

		public AgentCredentialsException(int code)
			: base(code)
		{
		}


		public virtual bool ShowErrorMessage
		{
			[return:MarshalAs(UnmanagedType.U1)]get { return m_showErrorMessage; }
		}
	}



	public class AgentShutdownException : AgentBaseException
	{
		public AgentShutdownException(AgentError code)
			: base(code)
		{
		}

		public AgentShutdownException(int code)
			: base(code)
		{
		}
	}



	public class InvalidRowTypeException : LoggedException
	{
		public InvalidRowTypeException(string message, Exception ex)
			: base(message, ex)
		{
		}

		public InvalidRowTypeException(string message)
			: base(message)
		{
		}
		
		public InvalidRowTypeException()
		{
		}
	}
		
		
		
	public class SmartSetException : LoggedException
	{
		public SmartSetException(string message, Exception ex)
			: base(message, ex)
		{
		}

		public SmartSetException(string message)
			: base(message)
		{
		}
		
		public SmartSetException()
		{
		}
	}

	/// <summary>
	/// Holds both the stored and the server-reported UUID so a handler can inspect or show the two
	/// values that did not match.
	/// </summary>
	public class DatabaseSessionMismatchException : AgentBaseException
	{
		protected string m_storedUUID;
		protected string m_serverUUID;


		public DatabaseSessionMismatchException(AgentError code, string storedUUID, string serverUUID)
			: base(code)
		{
			m_storedUUID = storedUUID;
			m_serverUUID = serverUUID;
		}

		public DatabaseSessionMismatchException(int code, string storedUUID, string serverUUID)
			: base(code)
		{
			m_storedUUID = storedUUID;
			m_serverUUID = serverUUID;
		}
	
		
		
		public virtual string StoredUUID
		{
			get { return m_storedUUID; }
		}
		
		public virtual string ServerUUID
		{
			get { return m_serverUUID; }
		}
	}


	
	/// <summary>
	/// Orders rows by Name ignoring case, using the current culture's rules; for example "apple"
	/// and "Apple" compare as 0. A null row throws when its Name is read, while a null Name is
	/// handled by CaseInsensitiveComparer, which sorts it before any non-null value.
	/// </summary>
	public class CompareRowNames : IComparer<Row>
	{
		public virtual int Compare(Row x, Row y)
		{
			return new CaseInsensitiveComparer().Compare(x.Name, y.Name);
		}
	}
	
	
	
	public class DataChangedInfo
	{
		public DataChangeType		m_type;
		public DataChangeElement	m_element;
		public int					m_primaryID;
		public int					m_secondaryID;
		public List<string>			m_changedColumns;

		/// <summary>
		/// The list is stored as the same reference the caller passed, so later changes to it by
		/// the caller show up here; passing null leaves m_changedColumns null.
		/// </summary>
		public DataChangedInfo(DataChangeType type, DataChangeElement element, int primaryID, int secondaryID, List<string> changedColumns)
		{
			m_type = type;
			m_element = element;
			m_primaryID = primaryID;
			m_secondaryID = secondaryID;
			m_changedColumns = changedColumns;
		}

		/// <summary>
		/// Unlike the full constructor, this one guarantees a non-null, empty column list; the
		/// type, element and IDs keep their defaults.
		/// </summary>
		public DataChangedInfo()
		{
			m_changedColumns = new List<string>();
		}
	}



	public class ActivationChangedInfo
	{
		public int m_itemID;
		public int m_activationStatus;

		public ActivationChangedInfo(int itemID, int activationStatus)
		{
			m_itemID = itemID;
			m_activationStatus = activationStatus;
		}

		/// <summary>
		/// Leaves both fields at 0.
		/// </summary>
		public ActivationChangedInfo()
		{
		}
	}



	public class NotificationEvent
	{
		public NotificationEventType m_type;
		/// <summary>
		/// Unmanaged proxy pointer stored exactly as given; nothing in this class reads or releases
		/// it, and the default constructor leaves it null.
		/// </summary>
		unsafe public AgentNotificationProxy* m_callbackPtr;
		public object m_data;

		unsafe public NotificationEvent(NotificationEventType type, AgentNotificationProxy* callbackPtr, object data)
		{
			m_type = type;
			m_callbackPtr = callbackPtr;
			m_data = data;
		}

		public NotificationEvent()
		{
		}
	}



	/// <summary>
	/// Base for all progress events; TaskData, EventData and ErrorData always start null and are
	/// only filled through their properties after construction.
	/// </summary>
	public abstract class ProgressEvent
	{
		protected object m_taskData;
		protected object m_eventData;
		protected object m_errorData;

		public string m_taskID;
		public ProgressEventType m_type;
		public bool m_indeterminate;
		public ProgressTaskType m_task_type;
		public string m_title;
		public string m_message;
		public int m_error;
		
		unsafe public AgentTaskProxy* m_callbackPtr;
		public OnStopTaskDelegate m_stopTaskDelegate;

		/// <summary>
		/// Stop-delegate variant: the callback pointer is forced to null and the error to 0, so an
		/// event built this way carries only the managed delegate.
		/// </summary>
		unsafe public ProgressEvent(string taskID, OnStopTaskDelegate stopTaskDelegate, ProgressEventType eventType, ProgressTaskType taskType, string title, string message, [MarshalAs(UnmanagedType.U1)]bool indeterminate)
		{
			m_taskData = null;
			m_eventData = null;
			m_errorData = null;
			m_taskID = taskID;
			m_type = eventType;
			m_indeterminate = indeterminate;
			m_task_type = taskType;
			m_title = title;
			m_message = message;
			m_error = 0;
			m_callbackPtr = null;
			m_stopTaskDelegate = stopTaskDelegate;
		}

		/// <summary>
		/// Pointer variant with an explicit error code; the stop delegate is forced to null, so in
		/// every non-default constructor only one of the two callback forms is set.
		/// </summary>
		unsafe public ProgressEvent(string taskID, AgentTaskProxy* callbackPtr, ProgressEventType eventType, ProgressTaskType taskType, string title, string message, [MarshalAs(UnmanagedType.U1)]bool indeterminate, int error)
		{
			m_taskData = null;
			m_eventData = null;
			m_errorData = null;
			m_taskID = taskID;
			m_type = eventType;
			m_indeterminate = indeterminate;
			m_task_type = taskType;
			m_title = title;
			m_message = message;
			m_error = error;
			m_callbackPtr = callbackPtr;
			m_stopTaskDelegate = null;
		}

		/// <summary>
		/// Same as the previous constructor but with the error fixed at 0.
		/// </summary>
		unsafe public ProgressEvent(string taskID, AgentTaskProxy* callbackPtr, ProgressEventType eventType, ProgressTaskType taskType, string title, string message, [MarshalAs(UnmanagedType.U1)]bool indeterminate)
		{
			m_taskData = null;
			m_eventData = null;
			m_errorData = null;
			m_taskID = taskID;
			m_type = eventType;
			m_indeterminate = indeterminate;
			m_task_type = taskType;
			m_title = title;
			m_message = message;
			m_error = 0;
			m_callbackPtr = callbackPtr;
			m_stopTaskDelegate = null;
		}

		/// <summary>
		/// Uses empty strings rather than null for the ID, title and message, with eNoEvent and
		/// eUnknown marking an event that has not been set up.
		/// </summary>
		unsafe public ProgressEvent()
		{
			m_taskData = null;
			m_eventData = null;
			m_errorData = null;

			m_taskID = string.Empty;
			m_type = ProgressEventType.eNoEvent;
			m_indeterminate = false;
			m_task_type = ProgressTaskType.eUnknown;
			m_title = string.Empty;
			m_message = string.Empty;
			m_error = 0;
			m_callbackPtr = null;
			m_stopTaskDelegate = null;
		}


		public virtual object TaskData
		{
			set { m_taskData = value; }
			get { return m_taskData; }
		}



		public virtual object EventData
		{
			set { m_eventData = value; }
			get { return m_eventData; }
		}


		public virtual object ErrorData
		{
			set { m_errorData = value; }
			get { return m_errorData; }
		}

		/// <summary>
		/// Because this has static type ProgressEvent here, the compiler binds to the processor
		/// overload for ProgressEvent; derived classes override this method so the call binds to an
		/// overload for their own type instead.
		/// </summary>
		public virtual void OnProgressEvent(IProgressEventProcessor processor, List<int> errors)
		{
			processor.OnProgressEvent(this, errors);
		}

		/// <summary>
		/// These static properties each return a fixed string that the factory methods below copy
		/// into m_title and m_message.
		/// </summary>
		static public string ProgressTitle_WebPreviewPageLoadingString
		{
			get { return "WEBPREVIEW_PAGE_LOADING_TITLE"; }
		}

		static public string ProgressTitle_QuickMatchIndexingString
		{
			get { return "QUICKMATCH_INDEXING_TITLE"; }
		}

		static public string ProgressTitle_OfflineFontsDownloadingString
		{
			get { return "OFFLINEFONTS_DOWNLOAIND_TITLE"; }
		}

		static public string ProgressTitle_MovingLeftInPlaceFontsString
		{
			get { return "MOVING_LEFTINPLACEFONTS_TITLE"; }
		}

		static public string ProgressTitle_DisablingGoogleFontsString
		{
			get { return "DISABLING_GOOGLE_FONTS_TITLE"; }
		}

		static public string ProgressMsg_WebPreviewPageLoadingString
		{
			get { return "WEBPREVIEW_PAGE_LOADING_MSG"; }
		}

		static public string ProgressMsg_WebPreviewPageLoadCompleteString
		{
			get { return "WEBPREVIEW_PAGE_LOADING_COMPLETE_MSG"; }
		}

		static public string ProgressMsg_QuickMatchIndexingString
		{
			get { return "QUICKMATCH_INDEXING_MSG"; }
		}

		static public string ProgressMsg_OfflineFontsDownloadingString
		{
			get { return "OFFLINEFONTS_DOWNLOADING_MSG"; }
		}

		static public string ProgressMsg_Google_Starting
		{
			get { return "Google_Starting"; }
		}

		static public string ProgressMsg_Google_RemovingFonts
		{
			get { return "Google_RemovingFonts"; }
		}

		static public string ProgressMsg_Google_DownloadingFonts
		{
			get { return "Google_DownloadingFonts"; }
		}

		static public string ProgressMsg_Google_AddingFonts
		{
			get { return "Google_AddingFonts"; }
		}

		static public string ProgressMsg_Google_Completed
		{
			get { return "Google_Completed"; }
		}
	}



	public partial class TaskStartedEvent : ProgressEvent
	{
		/// <summary>
		/// Passes a null callback pointer and false as the last constructor argument, then sets the
		/// web preview title and loading message.
		/// </summary>
		unsafe static public TaskStartedEvent WebPreviewStartLoadingEvent(string taskID)
		{
			TaskStartedEvent retVal = new TaskStartedEvent(taskID, null, ProgressTaskType.eWebPreviewPageLoading, false);

			retVal.m_title = ProgressTitle_WebPreviewPageLoadingString;
			retVal.m_message = ProgressMsg_WebPreviewPageLoadingString;

			return retVal;
		}

		unsafe static public TaskStartedEvent QuickMatchIndexStartingEvent(string taskID)
		{
			TaskStartedEvent retVal = new TaskStartedEvent(taskID, null, ProgressTaskType.eQuickMatchIndexing, false);

			retVal.m_title = ProgressTitle_QuickMatchIndexingString;
			retVal.m_message = ProgressMsg_QuickMatchIndexingString;

			return retVal;
		}

		/// <summary>
		/// Unlike the other factories it passes the caller's callback pointer and true, and sets
		/// only the title, so m_message keeps whatever the constructor gave it.
		/// </summary>
		unsafe static public TaskStartedEvent MoveLeftInPlaceStartingEvent(string taskID, AgentTaskProxy* callbackPtr)
		{
			TaskStartedEvent retVal = new TaskStartedEvent(taskID, callbackPtr, ProgressTaskType.eMoveInPlaceFonts, true);

			retVal.m_title = ProgressTitle_MovingLeftInPlaceFontsString;

			return retVal;
		}

		/// <summary>
		/// Overridden so that this has static type TaskStartedEvent and the call binds to the
		/// processor's TaskStartedEvent overload if one exists.
		/// </summary>
		public override void OnProgressEvent(IProgressEventProcessor processor, List<int> errors)
		{
			processor.OnProgressEvent(this, errors);
		}
	}



	public partial class TaskFinishedEvent : ProgressEvent
	{
		public TaskFinishedEvent()
			: base()
		{
		}

		/// <summary>
		/// Passes null for both string arguments of the constructor and then writes the caller's
		/// title and message directly into the fields.
		/// </summary>
		unsafe static public TaskFinishedEvent ReplicationStoppedEvent(string taskID, ProgressTaskType type, string title, string message, int error, [MarshalAs(UnmanagedType.U1)]bool indeterminate)
		{
			TaskFinishedEvent retVal = new TaskFinishedEvent(taskID, null, type, null, null, error, indeterminate);
			
			retVal.m_title = title;
			retVal.m_message = message;

			return retVal;
		}

		/// <summary>
		/// Reuses the loading title but switches to the completion message, with error 0 and a null
		/// callback pointer.
		/// </summary>
		unsafe static public TaskFinishedEvent WebPreviewFinishedLoadingEvent(string taskID)
		{
			TaskFinishedEvent retVal = new TaskFinishedEvent(taskID, null, ProgressTaskType.eWebPreviewPageLoading, null, null, 0, false);

			retVal.m_title = ProgressTitle_WebPreviewPageLoadingString;
			retVal.m_message = ProgressMsg_WebPreviewPageLoadCompleteString;

			return retVal;
		}

		/// <summary>
		/// Uses the same title and message strings as the matching start event.
		/// </summary>
		unsafe static public TaskFinishedEvent QuickMatchIndexingFinishedEvent(string taskID)
		{
			TaskFinishedEvent retVal = new TaskFinishedEvent(taskID, null, ProgressTaskType.eQuickMatchIndexing, null, null, 0, false);

			retVal.m_title = ProgressTitle_QuickMatchIndexingString;
			retVal.m_message = ProgressMsg_QuickMatchIndexingString;

			return retVal;
		}

		/// <summary>
		/// Same binding reason as in TaskStartedEvent; subclasses that do not override, such as
		/// OfflineFontsDownloadingFinishedEvent, reach the processor as a TaskFinishedEvent.
		/// </summary>
		public override void OnProgressEvent(IProgressEventProcessor processor, List<int> errors)
		{
			processor.OnProgressEvent(this, errors);
		}
	}

	/// <summary>
	/// Carries the error both as the typed AgentError and, through the base constructor, as the int
	/// in m_error, so for example an error passed here is readable from either ErrorCode or
	/// m_error.
	/// </summary>
	public class OfflineFontsDownloadingFinishedEvent : TaskFinishedEvent
	{
		private AgentError mErrorCode;
		private List<int> mNonCompliantFonts;

		/// <summary>
		/// The non-compliant font list is stored by reference and may be null if the caller passes
		/// null.
		/// </summary>
		unsafe public OfflineFontsDownloadingFinishedEvent(string taskID, AgentError errorCode, List<int> nonCompliantFonts)
			: base(taskID, null, ProgressTaskType.eOfflineFontsDownloading, null, null, (int)errorCode, false)
		{
			mErrorCode = errorCode;
			mNonCompliantFonts = nonCompliantFonts;
		}

		public List<int> NonCompliantFonts
		{
			get { return mNonCompliantFonts; }
		}

		public AgentError ErrorCode
		{
			get { return mErrorCode; }
		}
	}	
}
