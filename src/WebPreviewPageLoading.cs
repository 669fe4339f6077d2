using System;

namespace Suitcase.AgentInterface
{
	/// <summary>
	/// This message is sent when SiteAgent is loading a page on the behalf of
	/// the cient e.g. for offline preview.
	/// </summary>
	public class WebPreviewPageLoading : ProgressNotificationEvent
	{
		/// <summary>
		/// No shown code assigns this field, so Uri stays null.
		/// </summary>
		string m_uri = null;

		/// <summary>
		/// The URI of the page being loaded.
		/// </summary>
		public string Uri
		{
			get
			{
				return m_uri;
			}
		}
	}
}
