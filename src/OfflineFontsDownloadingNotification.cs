namespace Suitcase.AgentInterface
{
	/// <summary>
	/// This message is sent when SiteAgent is downloading fonts
	/// for offline use.
	/// </summary>
	public class OfflineFontsDownloadingNotification : ProgressNotificationEvent
	{
		/// <summary>
		/// The postscript name of the font being downloaded.
		/// </summary>
		public string PostscriptName
		{
			get
			{
				return mPostscriptName;
			}
		}

		/// <summary>
		/// No shown code assigns this field, so PostscriptName stays null.
		/// </summary>
		string mPostscriptName = null;
	}
}
