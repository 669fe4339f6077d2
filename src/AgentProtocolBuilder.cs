namespace Suitcase.AgentInterface
{
	/// <summary>
	/// Builds the messages exchanged with the agent.
	/// </summary>
	public class AgentProtocolBuilder
	{
		/// <summary>
		/// The per-font codes that a finished task reports.
		/// </summary>
		public enum ErrorCodes
		{
			ActivateFontNotFound = (int) AgentError.kNotFound
		}
	}
}
