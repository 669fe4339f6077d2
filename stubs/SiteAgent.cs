// Stand-in for SiteAgent, the font manager's agent service, which is not available here. It keeps
// in memory the records that its caller gives it (workgroups, sets, smart sets with their stored
// queries, servers and fonts), each a set of cells named by Agent's columns; a font's values that
// queries test are named by their QueryTarget (for example "kFamilyName"). It answers only what
// Agent and SmartSetQuery call, computed from those records; an unknown id answers with an
// AgentError code.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Suitcase.AgentInterface
{
	public unsafe class SiteAgent
	{
		public class Record
		{
			public int ID;
			public RowType Type;
			/// <summary>
			/// The workgroup or set that holds a set, the workgroup that holds a font, else -1.
			/// </summary>
			public int ParentID;
			public Dictionary<string, string> Cells;
			/// <summary>
			/// A smart set's stored query; null for one that was never saved.
			/// </summary>
			public GSmartSetQuery* Query;
		}

		protected bool m_standalone;
		protected SortedDictionary<int, Record> m_records = new SortedDictionary<int, Record>();
		protected int m_nextID = 1;

		public SiteAgent(bool standalone)
		{
			m_standalone = standalone;
		}

		public bool Standalone
		{
			get { return m_standalone; }
		}

		/// <summary>
		/// Keeps a record and returns its new id.
		/// </summary>
		public int Add(RowType type, int parentID, Dictionary<string, string> cells)
		{
			Record record = new Record();

			record.ID = m_nextID++;
			record.Type = type;
			record.ParentID = parentID;
			record.Cells = new Dictionary<string, string>(cells);
			record.Cells[Agent.Column_ID] = record.ID.ToString();
			m_records.Add(record.ID, record);
			return record.ID;
		}

		public List<Record> GetRecords(RowType type)
		{
			return m_records.Values.Where(r => r.Type == type).ToList();
		}

		/// <summary>
		/// The sets in a set or workgroup; a workgroup's also hold the smart sets whose query runs
		/// over it.
		/// </summary>
		public AgentError GetSets(int parentID, out List<Record> sets)
		{
			Record parent = Find(parentID, RowType.kWorkgroup) ?? Find(parentID, RowType.kSet);

			sets = null;
			if (parent == null)
				return AgentError.kNotFound;
			sets = m_records.Values.Where(r => (r.Type == RowType.kSet && r.ParentID == parentID)
				|| (r.Type == RowType.kSmartSet && parent.Type == RowType.kWorkgroup && InLibraries(r.Query, parentID))).ToList();
			return AgentError.kSuccess;
		}

		public AgentError RenameSet(int id, string name)
		{
			return SetCell(Find(id, RowType.kSet), Agent.Column_Name, name);
		}

		public AgentError SetPermActive(int id, bool permActive)
		{
			return SetCell(Find(id, RowType.kSet), Agent.Column_SetPermActive, permActive ? "1" : "0");
		}

		public AgentError RenameSmartSet(int id, string name)
		{
			return SetCell(Find(id, RowType.kSmartSet), Agent.Column_Name, name);
		}

		/// <summary>
		/// Stores a copy of the query under the smart set's id; id -1 creates a new smart set and
		/// sets id to it.
		/// </summary>
		public AgentError SaveSmartSet(ref int id, string name, GSmartSetQuery* query)
		{
			Record record = id == -1 ? m_records[Add(RowType.kSmartSet, -1, new Dictionary<string, string>())] : Find(id, RowType.kSmartSet);

			if (record == null)
				return AgentError.kSetManagerSetNotFound;
			if (record.Query == null)
				record.Query = GSmartSetQuery.Create();
			query->CopyTo(record.Query);
			record.Cells[Agent.Column_Name] = name;
			id = record.ID;
			return AgentError.kSuccess;
		}

		/// <summary>
		/// Writes the smart set's stored query into the query given.
		/// </summary>
		public AgentError LoadSmartSet(int id, GSmartSetQuery* query)
		{
			Record record = Find(id, RowType.kSmartSet);

			if (record == null)
				return AgentError.kSetManagerSetNotFound;
			if (record.Query != null)
				record.Query->CopyTo(query);
			else
				query->Clear();
			return AgentError.kSuccess;
		}

		/// <summary>
		/// The fonts that match the query, in the workgroup given (-1: in the query's libraries,
		/// or all when it names none), sorted by the column given (empty: unsorted). Id -1 runs a
		/// query that is not stored.
		/// </summary>
		public AgentError RunSmartSetQuery(int id, int workgroupID, GSmartSetQuery* query, string sortColumn, bool ascending, out List<Record> fonts)
		{
			fonts = null;
			if (id != -1 && Find(id, RowType.kSmartSet) == null)
				return AgentError.kSetManagerSetNotFound;
			if (workgroupID != -1 && Find(workgroupID, RowType.kWorkgroup) == null)
				return AgentError.kSetManagerWorkgroupNotFound;

			fonts = m_records.Values.Where(r => r.Type == RowType.kFont
				&& (workgroupID != -1 ? r.ParentID == workgroupID : InLibraries(query, r.ParentID))
				&& Matches(query, r.Cells)).ToList();
			if (!string.IsNullOrEmpty(sortColumn))
			{
				Comparer<string> comparer = Comparer<string>.Create(Compare);
				fonts = (ascending ? fonts.OrderBy(r => Cell(r.Cells, sortColumn), comparer)
					: fonts.OrderByDescending(r => Cell(r.Cells, sortColumn), comparer)).ToList();
			}
			return AgentError.kSuccess;
		}

		Record Find(int id, RowType type)
		{
			Record record;

			return m_records.TryGetValue(id, out record) && record.Type == type ? record : null;
		}

		static AgentError SetCell(Record record, string column, string value)
		{
			if (record == null)
				return AgentError.kSetManagerSetNotFound;
			record.Cells[column] = value;
			return AgentError.kSuccess;
		}

		static bool InLibraries(GSmartSetQuery* query, int workgroupID)
		{
			if (query == null || query->LibraryCount == 0)
				return true;
			for (int i = 0; i < query->LibraryCount; i++)
			{
				if (query->Libraries[i] == workgroupID)
					return true;
			}
			return false;
		}

		/// <summary>
		/// kAll: every term holds (so no terms match every font); kAny: at least one holds.
		/// </summary>
		static bool Matches(GSmartSetQuery* query, Dictionary<string, string> cells)
		{
			bool all = query->Criteria == (int) FontMatchCriteria.kAll;

			for (int i = 0; i < query->TermCount; i++)
			{
				string cell = Cell(cells, ((QueryTarget) query->Terms[i].Target).ToString());

				if (Holds(cell, (QueryOperator) query->Terms[i].Operator, query->TermValue(i)) != all)
					return !all;
			}
			return all;
		}

		static bool Holds(string cell, QueryOperator op, string value)
		{
			switch (op)
			{
				case QueryOperator.kMatches:
					return string.Equals(cell, value, StringComparison.OrdinalIgnoreCase);
				case QueryOperator.kNotMatches:
					return !string.Equals(cell, value, StringComparison.OrdinalIgnoreCase);
				case QueryOperator.kContains:
					return cell.IndexOf(value, StringComparison.OrdinalIgnoreCase) >= 0;
				case QueryOperator.kNotContains:
					return cell.IndexOf(value, StringComparison.OrdinalIgnoreCase) < 0;
				case QueryOperator.kStartsWith:
					return cell.StartsWith(value, StringComparison.OrdinalIgnoreCase);
				case QueryOperator.kNotStartsWith:
					return !cell.StartsWith(value, StringComparison.OrdinalIgnoreCase);
				case QueryOperator.kGreaterThan:
					return Compare(cell, value) > 0;
				default:
					return Compare(cell, value) < 0;
			}
		}

		/// <summary>
		/// Numbers compare by value, other text without regard to case.
		/// </summary>
		static int Compare(string x, string y)
		{
			double a, b;

			if (double.TryParse(x, NumberStyles.Float, CultureInfo.InvariantCulture, out a) && double.TryParse(y, NumberStyles.Float, CultureInfo.InvariantCulture, out b))
				return a.CompareTo(b);
			return string.Compare(x, y, StringComparison.OrdinalIgnoreCase);
		}

		static string Cell(Dictionary<string, string> cells, string column)
		{
			string value;

			return cells.TryGetValue(column, out value) && value != null ? value : string.Empty;
		}
	}
}
