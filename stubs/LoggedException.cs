// Stand-in for Quavavan.CoreServices.LoggedException, the base of the agent's exceptions, whose
// library is not available here. Like the original, it writes its message to the trace log when
// it is raised.
using System;
using System.Diagnostics;

namespace Quavavan.CoreServices
{
	public class LoggedException : Exception
	{
		public LoggedException()
		{
			Trace.TraceError(Message);
		}

		public LoggedException(string message)
			: base(message)
		{
			Trace.TraceError(Message);
		}

		public LoggedException(string message, Exception ex)
			: base(message, ex)
		{
			Trace.TraceError(Message);
		}
	}
}
