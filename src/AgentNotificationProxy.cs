namespace Suitcase.AgentInterface
{
	/// <summary>
	/// The module's native notification proxy. Managed code only carries pointers to it.
	/// </summary>
	public struct AgentNotificationProxy
	{
	}
}
