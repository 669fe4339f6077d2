using System.Collections.Generic;

namespace Suitcase.AgentInterface
{
	/// <summary>
	/// The rows that the agent returned for one request, and the connection they came through.
	/// </summary>
	public class Table
	{
		protected Agent m_agent;
		protected List<Row> m_rows = new List<Row>();

		public Table(Agent agent)
		{
			m_agent = agent;
		}

		public virtual Agent AgentConnection
		{
			get { return m_agent; }
		}

		public virtual List<Row> Rows
		{
			get { return m_rows; }
		}
	}
}
