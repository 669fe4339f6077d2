/*
 * Runs smart sets against two workgroups and four fonts. The tests cover saving and reopening a
 * query, running it over one workgroup or all of them under either criteria and sort order,
 * renaming, rejecting unknown ids, copying a query through a native GSmartSetQuery, and reading
 * the locked flag. xUnit builds a new instance for each test, so every test starts from this
 * constructor's site.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Suitcase.AgentInterface.Tests
{
	public class SmartSetTests
	{
		/// <summary>
		/// A field so that ALockedSmartSetIsReadOnly can add rows after the Agent is built and
		/// still see them listed.
		/// </summary>
		SiteAgent m_site = new SiteAgent(true);
		Agent m_agent;
		Workgroup m_design;

		public SmartSetTests()
		{
			int design = m_site.Add(RowType.kWorkgroup, -1, Font("Design"));
			int web = m_site.Add(RowType.kWorkgroup, -1, Font("Web"));
			m_site.Add(RowType.kFont, design, Font("Helvetica Bold", "Helvetica", "Bold"));
			m_site.Add(RowType.kFont, design, Font("Arial", "Arial", "Regular"));
			m_site.Add(RowType.kFont, design, Font("Helvetica", "Helvetica", "Regular"));
			m_site.Add(RowType.kFont, web, Font("Futura Bold", "Futura", "Bold"));
			m_agent = new Agent(m_site);
			m_design = (Workgroup) m_agent.GetWorkgroups().Rows[0];
		}

		/// <summary>
		/// Family and style are keyed by the QueryTarget names that the terms look up; workgroups
		/// pass only a name, which leaves those cells null.
		/// </summary>
		static Dictionary<string, string> Font(string name, string family = null, string style = null)
		{
			return new Dictionary<string, string> { { Agent.Column_Name, name }, { QueryTarget.kFamilyName.ToString(), family }, { QueryTarget.kStyle.ToString(), style } };
		}

		/// <summary>
		/// Saves a new smart set over every library: family is Helvetica, style is Bold.
		/// </summary>
		SmartSet SaveNew(FontMatchCriteria criteria)
		{
			SmartSet smartSet = new SmartSet(m_agent.GetSetsForWorkgroup(m_design), m_design, -1);
			smartSet.Name = "Helvetica or bold";
			smartSet.Criteria = criteria;
			// Lowercase "helvetica" matches "Helvetica" and "BOLD" matches "Bold", so neither
			// operator depends on case.
			smartSet.Query.QueryTerms.Add(new QueryTerm(QueryTarget.kFamilyName, QueryOperator.kMatches, "helvetica"));
			smartSet.Query.QueryTerms.Add(new QueryTerm(QueryTarget.kStyle, QueryOperator.kContains, "BOLD"));
			smartSet.Save();
			return smartSet;
		}

		SmartSet Listed(int id)
		{
			// Single throws unless exactly one smart set in Design's listing has this id.
			return m_agent.GetSetsForWorkgroup(m_design).Rows.OfType<SmartSet>().Single(s => s.DatabaseID == id);
		}

		static string[] Names(Table table)
		{
			// Every result must be a font row, not a set.
			Assert.All(table.Rows, r => Assert.IsType<SuitcaseFont>(r));
			return table.Rows.Select(r => r.Name).ToArray();
		}

		[Fact]
		public void SavesANewSmartSetThatReopensWithTheSameQuery()
		{
			SmartSet saved = SaveNew(FontMatchCriteria.kAll);
			saved.Query.Libraries.Add(m_design.DatabaseID);
			// Saving again after adding a library updates the same id, since the reopened copy
			// lists Design's id.
			saved.Save();

			SmartSet reopened = Listed(saved.DatabaseID);

			Assert.NotEqual(-1, saved.DatabaseID);
			Assert.Equal("Helvetica or bold", reopened.Name);
			Assert.Equal(FontMatchCriteria.kAll, reopened.Criteria);
			Assert.Equal(new object[] { QueryTarget.kFamilyName, QueryOperator.kMatches, "helvetica", QueryTarget.kStyle, QueryOperator.kContains, "BOLD" },
				reopened.Query.QueryTerms.SelectMany(t => new[] { t.Target, t.Operator, t.Value }));
			Assert.Equal(new[] { m_design.DatabaseID }, reopened.Query.Libraries);
			// The saved smart set is listed under Design only, so Web lists nothing.
			Assert.Empty(m_agent.GetSetsForWorkgroup((Workgroup) m_agent.GetWorkgroups().Rows[1]).Rows);
		}

		[Fact]
		public void RunsTheQueryOverTheFontsSorted()
		{
			SmartSet smartSet = Listed(SaveNew(FontMatchCriteria.kAny).DatabaseID);

			// Under kAny, Arial (Regular) is the only Design font that matches neither term; false
			// reverses the name order.
			Assert.Equal(new[] { "Helvetica", "Helvetica Bold" }, Names(smartSet.Execute(m_design, Agent.Column_Name, true)));
			Assert.Equal(new[] { "Helvetica Bold", "Helvetica" }, Names(smartSet.Execute(m_design, Agent.Column_Name, false)));
			// A null workgroup searches every workgroup, which adds Futura Bold from Web.
			Assert.Equal(new[] { "Futura Bold", "Helvetica", "Helvetica Bold" }, Names(smartSet.Execute(null, Agent.Column_Name, true)));

			smartSet.Criteria = FontMatchCriteria.kAll;
			// Execute uses the Criteria just set, so only Helvetica Bold matches both terms.
			Assert.Equal(new[] { "Helvetica Bold" }, Names(smartSet.Execute(null)));

			// The count follows the current kAll criteria: 1.
			smartSet.UpdateFontCount();
			Assert.Equal(1, smartSet.FontCount);
		}

		[Fact]
		public void RenamesASmartSetAndRefusesUnknownIds()
		{
			SmartSet smartSet = Listed(SaveNew(FontMatchCriteria.kAny).DatabaseID);
			SmartSetQuery query = new SmartSetQuery(m_agent);

			smartSet.Name = "Renamed";

			Assert.Equal("Renamed", Listed(smartSet.DatabaseID).Name);
			// Each call with an unknown id wraps the AgentException inside a SmartSetException.
			foreach (Action call in new Action[] { () => query.Rename(999, "x"), () => query.LoadQueryTerms(999), () => query.Execute(999, null) })
			{
				SmartSetException error = Assert.Throws<SmartSetException>(call);
				Assert.Equal((int) AgentError.kSetManagerSetNotFound, ((AgentException) error.InnerException).RawErrorCode);
			}
		}

		[Fact]
		public unsafe void FillQueryWritesANativeQueryThatReadsBack()
		{
			SmartSetQuery query = new SmartSetQuery(m_agent, FontMatchCriteria.kAll, new List<int> { 4, 7 },
				new List<QueryTerm> { new QueryTerm(QueryTarget.kFoundryName, QueryOperator.kNotStartsWith, "Lino"), new QueryTerm(QueryTarget.kVersion, QueryOperator.kGreaterThan, 2) });
			GSmartSetQuery* native = GSmartSetQuery.Create();

			try
			{
				// Written into native memory and read back through the IntPtr constructor, the
				// query returns unchanged, except that the integer 2 comes back as the string "2".
				query.FillQuery((IntPtr) native);
				SmartSetQuery copy = new SmartSetQuery(m_agent, (IntPtr) native);

				Assert.Equal(FontMatchCriteria.kAll, copy.Criteria);
				Assert.Equal(new List<int> { 4, 7 }, copy.Libraries);
				Assert.Equal(new object[] { QueryTarget.kFoundryName, QueryOperator.kNotStartsWith, "Lino", QueryTarget.kVersion, QueryOperator.kGreaterThan, "2" },
					copy.QueryTerms.SelectMany(t => new[] { t.Target, t.Operator, t.Value }));
			}
			finally
			{
				// Freed in finally, so the native query is released even when an assertion fails.
				GSmartSetQuery.Free(native);
			}

			// A zero pointer yields the defaults: kAny and no terms.
			SmartSetQuery empty = new SmartSetQuery(m_agent, IntPtr.Zero);
			Assert.Equal(FontMatchCriteria.kAny, empty.Criteria);
			Assert.Empty(empty.QueryTerms);
		}

		[Fact]
		public void ALockedSmartSetIsReadOnly()
		{
			// A SmartSetIsLocked cell of "1" makes the listed set read-only, and without the cell
			// it is not.
			int locked = m_site.Add(RowType.kSmartSet, -1, new Dictionary<string, string> { { Agent.Column_Name, "Locked" }, { Agent.Column_SmartSetIsLocked, "1" } });
			int open = m_site.Add(RowType.kSmartSet, -1, new Dictionary<string, string> { { Agent.Column_Name, "Open" } });

			Assert.True(Listed(locked).ReadOnly);
			Assert.False(Listed(open).ReadOnly);
		}
	}
}
