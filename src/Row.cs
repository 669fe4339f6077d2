using System;
using System.Collections;
using System.Collections.Generic;

namespace Suitcase.AgentInterface
{
	/// <summary>
	/// A row of the library list: a workgroup, set, smart set, server or font, whose cells hold
	/// the agent's values by column name.
	/// </summary>
	public class Row : IDisposable
	{
		protected Table m_table;
		protected Workgroup m_workgroup;
		protected int m_id = -1;
		protected RowType m_type = RowType.kInvalid;
		protected int m_indent;
		protected bool m_open;
		protected string m_name;
		protected Hashtable m_cells;
		/// <summary>
		/// True once the cells hold the agent's values.
		/// </summary>
		protected bool m_cached;

		#region Constructors
		public Row(Table table, Workgroup wkgp, int id, RowType type, int indent, bool open)
		{
			m_table = table;
			m_workgroup = wkgp;
			m_id = id;
			m_type = type;
			m_indent = indent;
			m_open = open;
		}

		public Row(Table table, Workgroup wkgp, int id, RowType type)
			: this(table, wkgp, id, type, 0, false)
		{
		}

		public Row()
		{
		}
		#endregion Constructors

		public virtual Table ParentTable
		{
			get { return m_table; }
		}

		public virtual Workgroup ParentWorkgroup
		{
			get { return m_workgroup; }
		}

		public virtual int DatabaseID
		{
			get { return m_id; }
			set { m_id = value; }
		}

		public virtual int Indent
		{
			get { return m_indent; }
		}

		public virtual bool IsOpen
		{
			get { return m_open; }
		}

		/// <summary>
		/// The cells by column name; a missing column reads as null. Null until the agent's values
		/// are cached.
		/// </summary>
		public virtual Hashtable Cells
		{
			get { return m_cells; }
		}

		/// <summary>
		/// A row without cells keeps its name itself.
		/// </summary>
		public virtual string Name
		{
			get
			{
				if (Cells != null)
					return (string) Cells[Agent.Column_Name];
				return m_name;
			}
			set
			{
				if (Cells != null)
					Cells[Agent.Column_Name] = value;
				else
					m_name = value;
			}
		}

		public virtual bool ReadOnly
		{
			get { return false; }
		}

		public virtual FontStatus Status
		{
			get
			{
				int state = 0;

				if (Cells != null && m_cached)
					Int32.TryParse((string) Cells[Agent.Column_Status], out state);
				return Agent.MapContainerActivationStateToColumnStatus(state);
			}
			set
			{
				if (Cells != null)
					Cells[Agent.Column_Status] = Agent.MapFontStatusToContainerActivationState(value).ToString();
			}
		}

		public virtual int FontCount
		{
			get
			{
				int count = 0;

				if (Cells != null && m_cached)
					Int32.TryParse((string) Cells[Agent.Column_FontCount], out count);
				return count;
			}
			set
			{
				if (Cells != null)
					Cells[Agent.Column_FontCount] = value.ToString();
			}
		}

		/// <summary>
		/// The sub type cell read as a workgroup type.
		/// </summary>
		public WorkgroupType SubType
		{
			get
			{
				int subType = 0;

				if (Cells != null && m_cached)
					Int32.TryParse((string) Cells[Agent.Column_RowSubType], out subType);
				return (WorkgroupType) subType;
			}
		}

		/// <summary>
		/// Caches the agent's values of the given columns; with no column list, every value given.
		/// A column the agent holds no value for reads as empty.
		/// </summary>
		internal void CacheCells(Dictionary<string, string> values, List<string> columns)
		{
			m_cells = new Hashtable();
			foreach (string column in columns ?? new List<string>(values.Keys))
			{
				string value;
				values.TryGetValue(column, out value);
				m_cells[column] = value ?? string.Empty;
			}
			m_cached = true;
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
		}
	}
}
