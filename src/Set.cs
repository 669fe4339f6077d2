using System;
using System.Collections.Generic;

namespace Suitcase.AgentInterface
{
	/// <summary>
	/// Represents a font activation set, pulled from the SET table
	/// which may be referenced from the library in the SET_SET table.
	/// </summary>
	public class Set : Row
	{
		#region Constructors
		/// <summary>
		/// Constructs a new set object from the specified table and workgroup,
		/// with the indicated database ID, indent, and open state.
		/// </summary>
		/// <param name="table">The table from which this row originated.</param>
		/// <param name="wkgp">The workgroup from which this row originated.</param>
		/// <param name="id">The database ID of the row as found in the AGENT_UI database.</param>
		/// <param name="indent">The indent level of this row in the table.</param>
		/// <param name="open">Whether or not this row is expanded or collapsed in the library table.</param>
		public Set(Table table, Workgroup wkgp, int id, int indent, bool open)
			: base(table, wkgp, id, RowType.kSet, indent, open)
		{
		}

		/// <summary>
		/// Constructs a new Set object from an existing Row object.
		/// </summary>
		/// <param name="row">The Row object containing information about the
		/// row in the AGENT_UI database.</param>
		public Set(Row row)
			: base(row.ParentTable, row.ParentWorkgroup, row.DatabaseID, RowType.kSet)
		{
		}

		/// <summary>
		/// Constructs a new set object from the specified table and workgroup,
		/// with the indicated database ID.
		/// </summary>
		/// <param name="table">The table from which this row originated.</param>
		/// <param name="wkgp">The workgroup from which this row originated.</param>
		/// <param name="id">The database ID of the row as found in the AGENT_UI database.</param>
		public Set(Table table, Workgroup wkgp, int id)
			: base(table, wkgp, id, RowType.kSet)
		{
		}
		#endregion Constructors

		/// <summary>
		/// Constructs a new Set.  This should not be called directly by clients.
		/// </summary>		
		public Set()
			: base()
		{
		}

		/// <summary>
		///	Sets the name of the set.
		/// </summary>
		/// <value>The name of the set from the SET table and cached locally in the NAME column of the table.</value>
		public override string Name
		{
			set
			{
				// The agent is told of the rename before the local name is cached, so if the call
				// throws the cached name is not changed.
				m_table.AgentConnection.RenameSet(DatabaseID, value);
				base.Name = value;
			}
		}

		/// <summary>
		/// Returns whether this set (and its activation state) is considered Read Only.  A
		/// read-only set is one that cannot be activated/deactivated by the user through
		/// the UI.
		/// </summary>
		/// <value>If true, the set is read only.</value>
		public override bool ReadOnly // override
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Returns the current activation status of the set.
		/// </summary>
		public override FontStatus Status // override
		{
			get
			{
				// A system set reports kSystem only when the connection is not standalone; a
				// standalone connection falls through to the other checks.
				if (SystemSet && !m_table.AgentConnection.Standalone)
				{
					return FontStatus.kSystem;
				}

				// A permanently active set reports kServerPermanent before the cached status is
				// read.
				if(PermActive)
				{
					return FontStatus.kServerPermanent;
				}

				string val;
				int fontStatusContainerState = 0;

				// When cells are missing or not cached, the empty string fails to parse and the
				// state stays 0.
				if (Cells != null && m_cached )
					val = (string) Cells[Agent.Column_Status];
				else
					val = string.Empty;

				// A failed parse sets the value to 0, so a bad cell gives the same mapping as
				// state 0.
				Int32.TryParse(val, out fontStatusContainerState);

				return Agent.MapContainerActivationStateToColumnStatus(fontStatusContainerState);
			}
			set
			{
				if (Cells != null)
				{
					// The status is stored as the container's numeric state in text form, the same
					// form the getter parses.
					int fontStatusContainerState = Agent.MapFontStatusToContainerActivationState(value);
					Cells[Agent.Column_Status] = fontStatusContainerState.ToString();
				}
			}
		}

		/// <summary>
		/// Returns the number of fonts in the set.
		/// </summary>
		/// <value>Number of fonts in the set.</value>
		public override int FontCount // override
		{
			get
			{
				string val;
				int i = 0;

				// Missing or uncached cells give a count of 0.
				if (Cells != null && m_cached)
					val = (string) Cells[Agent.Column_FontCount];
				else
					val = string.Empty;

				Int32.TryParse(val, out i);
				return i;
			}
		}

		/// <summary>
		/// Returns the number of sets in the set.
		/// </summary>
		/// <value>Number of sets in the set.</value>
		public virtual int SetCount
		{
			get
			{
                // Each read asks the agent for the child sets, so this is not a cached value.
                return m_table.AgentConnection.GetSetsForSet(this).Rows.Count;
			}
		}

		/// <summary>
		/// Returns an enumerated type indicating the type of set.
		/// </summary>
		/// <value>SetType enum.</value>
		public virtual SetType SubType
		{
			get
			{
				string val;
				// The default of 1 is overwritten by TryParse, which sets 0 on failure; an
				// unreadable cell gives (SetType)0.
				int st = 1;

				if (Cells != null && m_cached)
					val = (string) Cells[Agent.Column_RowSubType];
				else
					val = string.Empty;

				Int32.TryParse(val, out st);
				return (SetType)st;
			}
		}

		/// <summary>
		/// Indicates if this font set is a permanently active set (cannot change).
		/// </summary>
		public virtual bool PermActive
		{
			get
			{
				string val;
				int permActive = 0;

				if (Cells != null && m_cached)
					val = (string) Cells[Agent.Column_SetPermActive];
				else
					val = string.Empty;

				Int32.TryParse(val, out permActive);
				// Any nonzero value counts as permanently active, for example "1" or "2"; an empty
				// or bad cell reads as false.
				return (permActive == 0) ? false : true;
			}

			set
			{
				// The setter only tells the agent; the cached cell that the getter reads is not
				// updated here.
				m_table.AgentConnection.SetIsServerPermActiveSet(DatabaseID, value);
			}
		}

		/// <summary>
		/// Indicates if the set is a top level set or a sub set.
		/// </summary>
		public virtual bool IsTopLevel
		{
			get
			{
				// Only indent level 1 counts as top level; deeper levels are sub sets.
				return (Indent == 1) ? true : false;
			}
		}

		/// <summary>
		/// Indicates who created this set.
		/// </summary>
		public virtual string CreatedBy
		{
			get
			{
				if (Cells != null && m_cached)
					return (string) Cells[Agent.Column_SetCreatedBy];
				else
					return string.Empty;
			}
		}

		/// <summary>
		/// Indicates the date and time this set was created.
		/// </summary>
		public virtual DateTime CreatedOn
		{
			get
			{
				string val;
				DateTime time = DateTime.MinValue;

				// A failed or empty parse gives DateTime.MinValue.
				if (Cells != null && m_cached)
					val = (string) Cells[Agent.Column_SetCreatedOn];
				else
					val = string.Empty;

				DateTime.TryParse(val, out time);
				return time;
			}
		}

		/// <summary>
		/// Indicates if this set is a system type set (one of client, library-enabled
		/// or system fonts).
		/// </summary>
		public virtual bool SystemSet
		{
			get
			{
				// SubType parses the cell each time it is read, so this reads it up to twice.
				return (SubType == SetType.kShared || SubType == SetType.kSystem) ? true : false;
			}
		}

		/// <summary>
		/// Indicates whether the font set is an application set.
		/// </summary>
		public virtual bool IsAppSet
		{
			get
			{
				// An empty path, including the uncached case, means this is not an application
				// set; a null cell value also gives true.
				return ApplicationPath == "" ? false : true;
			}
		}

		/// <summary>
		/// Returns the path to the application associated with this set.
		/// </summary>
		public virtual string ApplicationPath
		{
			get
			{
				string val;

				if (Cells != null && m_cached)
					val = (string) Cells[Agent.Column_AppPath];
				else
					val = string.Empty;

				return val;
			}
		}

		/// <summary>
		/// These are the columns read for a set row, including the status, app path and creation
		/// columns the properties above read.
		/// </summary>
		public static new List<string> GetSetColumns()
		{
			List<string> columns = new List<string>();

			columns.Add(Agent.Column_ID);
			columns.Add(Agent.Column_Name);
			columns.Add(Agent.Column_RowSubType);
			columns.Add(Agent.Column_FontCount);
			columns.Add(Agent.Column_SetPermActive);
			columns.Add(Agent.Column_SetCreatedBy);
			columns.Add(Agent.Column_SetCreatedOn);
			columns.Add(Agent.Column_AppPath);
			columns.Add(Agent.Column_Status);

			return columns;
		}

		// Allows for copying from another row...
		public static new Row NewRow(Table table, Workgroup wkgp, int id, int indent, bool open)
		{
			return new Set(table, wkgp, id, indent, open);
		}

		public static new Row CopyRow(Table table, Row srcRow)
		{
			bool open = srcRow.IsOpen;
			int indent = srcRow.Indent;
			int dbid = srcRow.DatabaseID;
			Workgroup wkgp = srcRow.ParentWorkgroup;

			// Unlike Server.CopyRow, this copy keeps the workgroup, indent and open state.
			return new Set(table, wkgp, dbid, indent, open);
		}

		protected override void Dispose(bool disposing)
		{
			if ( disposing == true )
			{
				try
				{
					// Nothing to do...
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					// Nothing to do...
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
}
