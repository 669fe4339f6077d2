using System.Collections.Generic;

namespace Suitcase.AgentInterface
{
	/// <summary>
	/// Represents a font library server, pulled from the SET_SERVER table.
	/// </summary>
	public class Server : Row
	{
		#region Constructors
		/// <summary>
		/// Constructs a new Server object from an existing Row object.
		/// </summary>
		/// <param name="row">The Row object containing information about the
		/// row in the AGENT_UI database.</param>
		public Server(Row row)
			: base(row.ParentTable, row.ParentWorkgroup, row.DatabaseID, RowType.kServer)
		{
		}

		/// <summary>
		/// Constructs a new Server object from the specified table,
		/// with the indicated database ID.
		/// </summary>
		/// <param name="table">The table from which this row originated.</param>
		/// <param name="id">The database ID of the row as found in the AGENT_UI database.</param>
		public Server(Table table, int id)
			: base(table, null, id, RowType.kServer)
		{

		}
		#endregion

		/// <summary>
		/// Constructs a new Server.  This should not be called directly by clients.
		/// </summary>		
		public Server()
			: base()
		{
		}

        /// <summary>
        /// The "new" hides the Row version; the list gives the columns read for a server row.
        /// </summary>
        public static new List<string> GetServerColumns()
		{
			List<string> columns = new List<string>();
            
			columns.Add(Agent.Column_ID);
			columns.Add(Agent.Column_ServerAddress);
			columns.Add(Agent.Column_ServerPort);
            columns.Add(Agent.Column_ServerType);
			columns.Add(Agent.ColumnServerUuid);
			return columns;
		}

		// Allows for copying from another row...
		public static new Row NewRow(Table table, Workgroup wkgp, int id, int indent, bool open)
		{
			// The workgroup, indent and open arguments are ignored; a server row has no workgroup
			// here.
			return new Server(table, id);
		}

		public static new Row CopyRow(Table table, Row srcRow)
		{
			// Only the table and database ID carry over; the indent, open state and workgroup are
			// dropped.
			return new Server(table, srcRow.DatabaseID);
		}

		/// <summary>
		/// Both branches only forward to the base Dispose, since Server holds no resources of its
		/// own.
		/// </summary>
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
