namespace Suitcase.AgentInterface
{
	/// <summary>
	/// The module's native task proxy. Managed code only carries pointers to it.
	/// </summary>
	public struct AgentTaskProxy
	{
	}
}
