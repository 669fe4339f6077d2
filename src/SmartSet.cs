/// \file SmartSet.cs
/// \ingroup AI_Library
/// \brief Definition of type SmartSet.

using System;
using System.Collections.Generic;

namespace Suitcase.AgentInterface
{
	//##################################################################
	/// \class SmartSet
	/// \ingroup AI_Library
	/// \brief Row that represents a smart set in the main list.
	/// \since Version 1.0
	/// \extends Suitcase::AgentInterface::Row
	/// \headerfile SmartSet.cs "AgentInterface/SmartSet.cs"
	public class SmartSet : Row
	{
		// Member Variables
		/// \brief The smart set query.
		protected SmartSetQuery	m_query = null;



		// Constructors
		/// \brief Main constructor.
		/// \param row \ref Row "Row" object to copy.
		/// \return None.
		public SmartSet(Row row)
			: base(row.ParentTable, row.ParentWorkgroup, row.DatabaseID, RowType.kSmartSet)
		{
		}

		/// \brief Main constructor.
		/// \param table The table containing this row.
		/// \param wkgp The workgroup associated with this row.
		/// \param id The database ID of this row.
		/// \param indent The indentation level of this row.
		/// \param open Whether the row is open in the main list.
		/// \return None.
		public SmartSet(Table table, Workgroup wkgp, int id, int indent, bool open)
			: base(table, wkgp, id, RowType.kSmartSet, indent, open)
		{
		}

		/// \brief Overloaded constructor.
		/// \param table The table containing this row.
		/// \param wkgp The workgroup associated with this row.
		/// \param id The database ID of this row.
		/// \return None.
		public SmartSet(Table table, Workgroup wkgp, int id)
			: base(table, wkgp, id, RowType.kSmartSet)
		{
		}



		// AccessorsMutators
		/// \brief Sets the name of the smart set.
		/// \param value The new name.
		/// \return None.
		public override string Name
		{
			set
			{
				// A set with no database record (id -1) is only renamed in memory. The rename is
				// stored first, so if it throws, the in-memory name stays as it was.
				if (this.DatabaseID != -1)
				{
					// Reading Query here may create the query and load its terms first.
					Query.Rename(this.DatabaseID, value);
				}

				base.Name = value;
			}
		}

		/// \brief Accessor for property query.
		/// \return The query associated with this smart set.
		public virtual SmartSetQuery Query
		{
			// Built lazily and cached, so the stored terms are loaded at most once per query
			// object.
			get
			{
				if (m_query != null)
				{
					return m_query;
				}

				// Create a new query object.
				m_query = new SmartSetQuery(m_table.AgentConnection);

				// Load the query terms only if the database id has been set.
				if (DatabaseID != -1)
				{
					// A new set (id -1) starts with an empty query, since there are no stored
					// terms to load.
					m_query.LoadQueryTerms(this.DatabaseID);
				}

				return m_query;
			}

			set
			{
				// Replaces the cached query; later reads return this object without loading from
				// the database.
				m_query = value;
			}
		}

		/// \brief Accessor for property criteria.
		/// \return The query criteria associated with this smart set.
		public virtual FontMatchCriteria Criteria
		{
			get
			{
				return Query.Criteria;
			}

			set
			{
				Query.Criteria = value;
			}
		}

		/// \brief Accessor for property isLocked.
		/// \return True if the smart set is locked, false otherwise.
		public virtual bool IsLocked
		{
			get
			{
				string cell = null;
				Int32 locked = 0;
				// Uncached or missing cells give an empty string, which fails to parse and reads
				// as unlocked. Any non-zero integer, such as "1", means locked.
				if ((Cells != null) && m_cached)
					cell = (string) Cells[Agent.Column_SmartSetIsLocked];
				else
					cell = string.Empty;
				Int32.TryParse(cell, out locked);

				return (locked != 0);
			}
		}

		/// \brief Accessor for property readOnly.
		/// \return True if the smart set is locked, false otherwise.
		public override bool ReadOnly
		{
			get
			{
				// A locked smart set cannot be edited from the main list.
				return this.IsLocked;
			}
		}

		/// \brief Accessor for property fontCount.
		/// \return The number of fonts currently matching the query.
		public override int FontCount
		{
			get
			{
				string cell = null;
				Int32 count = 0;
				// As with IsLocked, an uncached row or a non-numeric cell reads as 0.
				if ((Cells != null) && m_cached)
					cell = (string) Cells[Agent.Column_FontCount];
				else
					cell = string.Empty;
				Int32.TryParse(cell, out count);

				return count;
			}

			set
			{
				// The count is stored as text, so 42 becomes "42". With no cells, the value is
				// dropped.
				if (Cells != null)
				{
					Cells[Agent.Column_FontCount] = value.ToString();
				}
			}
		}



		// Methods
		/// \brief Saves the smart set to the database.
		/// \return The database ID of the smart set.
		public int Save()
		{
			// A new set passes id -1; the returned id is kept so later renames reach the stored
			// record.
			this.DatabaseID = this.Query.Save(this.DatabaseID, this.Name);

			return this.DatabaseID;
		}

		/// \brief Executes a smart set query.
		/// \param wkgp The workgroup to use.
		/// \param sortColumn The column to sort by.
		/// \param ascending True if sorting in ascending order, false otherwise.
		/// \return The results of the query.
		public Table Execute(Workgroup wkgp, string sortColumn, bool ascending)
		{
			return Query.Execute(this.DatabaseID, wkgp, sortColumn, ascending);
		}

		/// \brief Overloaded method.
		/// \param wkgp The workgroup to use.
		/// \return The results of the query.
		public Table Execute(Workgroup wkgp)
		{
			// An empty sort column with ascending order is passed through when the caller gives no
			// sort.
			return Query.Execute(this.DatabaseID, wkgp, String.Empty, true);
		}

		/// \brief Updates the font count property.
		/// \return None.
		public void UpdateFontCount()
		{
			// The count is the number of rows the query returns with no workgroup given.
			Table contents = this.Execute(null);
			FontCount = contents.Rows.Count;
		}

		/// \brief Gets the list of required columns.
		/// \return A list holding the names of the columns.
		public static List<string> GetSmartSetColumns()
		{
			List<string> retVal = new List<string>();
			// These are the cells that IsLocked and FontCount read.
			retVal.Add(Agent.Column_ID);
			retVal.Add(Agent.Column_Name);
			retVal.Add(Agent.Column_SmartSetIsLocked);
			retVal.Add(Agent.Column_FontCount);
			retVal.Add(Agent.Column_Status);

			return retVal;
		}

		/// \brief Creates a new row of a type derived from Row. Should be written into each derived type.
		/// \param table The table containing this row.
		/// \param wkgp The workgroup associated with this row.
		/// \param id The database ID of this row.
		/// \param indent The indentation level of this row.
		/// \param open Whether the row is open in the main list.
		/// \return The new row.
		public static Row NewRow(Table table, Workgroup wkgp, Int32 id, int indent, bool open)
		{
			return new SmartSet(table, wkgp, id, indent, open);
		}

		/// \brief Makes a copy of a given row.
		/// \param table The table containing this row.
		/// \param srcRow The source row to copy.
		/// \return The new row.
		public static Row CopyRow(Table table, Row srcRow)
		{
			bool    open = srcRow.IsOpen;
			int     indent = srcRow.Indent;
			int     id = srcRow.DatabaseID;
			Workgroup wkgp = srcRow.ParentWorkgroup;

			// The query is not copied; the new row loads it again from the database id on first
			// use.
			return new SmartSet(table, wkgp, id, indent, open);
		}

		/// \brief Handles specific cleanup tasks.
		/// \param disposing Set to true to cleanup managed objects.
		/// \return None.
		/// \since Version 1.0
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}
	}
}
