using System;
using System.Collections.Generic;

namespace Suitcase.AgentInterface
{
	/// <summary>
	/// The calls that take a smart set query to SiteAgent and back, written into a GSmartSetQuery.
	/// </summary>
	public partial class SmartSetQuery
	{
		public virtual void Rename(int databaseID, string name)
		{
			Check(m_agent.SiteAgent.RenameSmartSet(databaseID, name));
		}

		/// <summary>
		/// Stores the query under the smart set's id (-1 creates one) and returns that id.
		/// </summary>
		public virtual unsafe int Save(int databaseID, string name)
		{
			GSmartSetQuery* query = GSmartSetQuery.Create();

			try
			{
				WriteQueryTerms(query);
				Check(m_agent.SiteAgent.SaveSmartSet(ref databaseID, name, query));
			}
			finally
			{
				GSmartSetQuery.Free(query);
			}
			return databaseID;
		}

		/// <summary>
		/// Returns the fonts that match, in the workgroup given (null: every library of the query,
		/// or all), sorted by the column given (empty: unsorted).
		/// </summary>
		public virtual unsafe Table Execute(int databaseID, Workgroup wkgp, string sortColumn, bool ascending)
		{
			GSmartSetQuery* query = GSmartSetQuery.Create();
			List<SiteAgent.Record> fonts;

			try
			{
				WriteQueryTerms(query);
				Check(m_agent.SiteAgent.RunSmartSetQuery(databaseID, wkgp == null ? -1 : wkgp.DatabaseID, query, sortColumn, ascending, out fonts));
			}
			finally
			{
				GSmartSetQuery.Free(query);
			}
			return m_agent.NewTable(fonts, wkgp, 0);
		}

		/// <summary>
		/// Replaces the criteria, terms and libraries with the ones stored for the smart set.
		/// </summary>
		public virtual unsafe void LoadQueryTerms(int databaseID)
		{
			GSmartSetQuery* query = GSmartSetQuery.Create();

			try
			{
				Check(m_agent.SiteAgent.LoadSmartSet(databaseID, query));
				ReadQueryTerms(query);
			}
			finally
			{
				GSmartSetQuery.Free(query);
			}
		}

		protected unsafe void ReadQueryTerms(GSmartSetQuery* query)
		{
			m_criteria = (FontMatchCriteria) query->Criteria;
			m_terms = new List<QueryTerm>();
			for (int i = 0; i < query->TermCount; i++)
				m_terms.Add(new QueryTerm((QueryTarget) query->Terms[i].Target, (QueryOperator) query->Terms[i].Operator, query->TermValue(i)));
			m_libraries = new List<int>();
			for (int i = 0; i < query->LibraryCount; i++)
				m_libraries.Add(query->Libraries[i]);
			m_loadedTerms = true;
		}

		protected unsafe void WriteQueryTerms(GSmartSetQuery* query)
		{
			query->Clear();
			query->Criteria = (int) m_criteria;
			foreach (QueryTerm term in m_terms)
				query->AddTerm((int) term.Target, (int) term.Operator, Convert.ToString(term.Value));
			foreach (int library in m_libraries)
				query->AddLibrary(library);
		}

		static void Check(AgentError code)
		{
			if (code != AgentError.kSuccess)
				throw new SmartSetException("SiteAgent answered " + code, new AgentException(code));
		}
	}
}
