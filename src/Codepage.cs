using System;
using System.Collections.Generic;

namespace Suitcase.AgentInterface
{
	/// <summary>
	/// A Unicode block: the end of its range and the code points read into it, keyed by point.
	/// </summary>
	public class Codepage
	{
		protected int m_endRange;
		protected Dictionary<int, Codepoint> m_points = new Dictionary<int, Codepoint>();

		public Codepage(int endRange)
		{
			m_endRange = endRange;
		}

		/// <summary>
		/// The last point of the block, e.g. 0x7F for Basic Latin.
		/// </summary>
		public virtual int EndRange
		{
			get{ return m_endRange; }
		}

		public virtual Dictionary<int, Codepoint> Points
		{
			get{ return m_points; }
		}
	}
}
