/*
 * Checks the Agent's listings over a SiteAgent filled by Seed: workgroup fields and flags, set and
 * subset fields, how a set's status is derived, renaming, permanent activation and server cells.
 * Seeds that are standalone and seeds that are not differ in which workgroup is read-only and in
 * whether a system set reports kSystem.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Suitcase.AgentInterface.Tests
{
	public class AgentTests
	{
		/// <summary>
		/// Alternating keys and values become cells; a repeated key keeps its last value.
		/// </summary>
		static Dictionary<string, string> Cells(params string[] pairs)
		{
			Dictionary<string, string> cells = new Dictionary<string, string>();
			for (int i = 0; i < pairs.Length; i += 2)
				cells[pairs[i]] = pairs[i + 1];
			return cells;
		}

		/// <summary>
		/// A workgroup "Design" with sets Display (holding Display Bold), Core (a system set),
		/// Brand (permanently active) and a smart set; and a system workgroup.
		/// </summary>
		static SiteAgent Seed(bool standalone)
		{
			SiteAgent site = new SiteAgent(standalone);
			// Dates are stored as text and read back as DateTime values.
			int design = site.Add(RowType.kWorkgroup, -1, Cells(Agent.Column_Name, "Design", Agent.Column_RowSubType, ((int) WorkgroupType.kPersonal).ToString(),
				Agent.Column_FontCount, "12", Agent.Column_WorkgroupCreatedBy, "ann", Agent.Column_WorkgroupCreatedOn, "2026-01-02",
				Agent.Column_WorkgroupModifiedBy, "bob", Agent.Column_WorkgroupModifiedOn, "2026-03-04"));
			site.Add(RowType.kWorkgroup, -1, Cells(Agent.Column_Name, "system", Agent.Column_RowSubType, ((int) WorkgroupType.kSystem).ToString()));
			// The application path makes Display an application set, and a Status of "1" reads
			// back as kActivated.
			int display = site.Add(RowType.kSet, design, Cells(Agent.Column_Name, "Display", Agent.Column_RowSubType, ((int) SetType.kPrivate).ToString(),
				Agent.Column_FontCount, "3", Agent.Column_SetCreatedBy, "ann", Agent.Column_SetCreatedOn, "2026-05-06",
				Agent.Column_AppPath, "/apps/layout", Agent.Column_Status, "1"));
			// Parented to Display, so this is a subset listed by GetSetsForSet and not among
			// Design's own sets.
			site.Add(RowType.kSet, display, Cells(Agent.Column_Name, "Display Bold"));
			site.Add(RowType.kSet, design, Cells(Agent.Column_Name, "Core", Agent.Column_RowSubType, ((int) SetType.kSystem).ToString(), Agent.Column_Status, "1"));
			// With the permanent-active cell at "1", Brand reads back as kServerPermanent.
			site.Add(RowType.kSet, design, Cells(Agent.Column_Name, "Brand", Agent.Column_SetPermActive, "1"));
			// Although it has no parent, this smart set shows up as the last row of Design's
			// listing.
			site.Add(RowType.kSmartSet, -1, Cells(Agent.Column_Name, "Recent"));
			return site;
		}

		[Fact]
		public void ListsTheWorkgroups()
		{
			Table table = new Agent(Seed(true)).GetWorkgroups();
			Workgroup design = (Workgroup) table.Rows[0];
			Workgroup system = (Workgroup) table.Rows[1];

			Assert.Equal(2, table.Rows.Count);
			// SetCount 4 matches the four rows that Design lists: three sets and the smart set,
			// without the subset.
			Assert.Equal(new object[] { "Design", 12, "ann", new DateTime(2026, 1, 2), "bob", new DateTime(2026, 3, 4), true, false, 4 },
				new object[] { design.Name, design.FontCount, design.CreatedBy, design.CreatedOn, design.ModifiedBy, design.ModifiedOn, design.IsServer, design.ReadOnly, design.SetCount });
			Assert.Equal(new object[] { false, true, 1 }, new object[] { system.IsServer, system.ReadOnly, system.SetCount });
			// When the seed is not standalone, Design reads as read-only.
			Assert.True(((Workgroup) new Agent(Seed(false)).GetWorkgroups().Rows[0]).ReadOnly);
		}

		[Fact]
		public void CompareRowNamesOrdersByNameWithoutRegardToCase()
		{
			List<Row> rows = new Agent(Seed(true)).GetWorkgroups().Rows;

			rows.Sort(new CompareRowNames());

			Assert.Equal(new[] { "Design", "system" }, rows.Select(r => r.Name));
			// Compare gives 0 for the same row and a positive value when the first name, "system",
			// sorts after the second, "Design".
			Assert.Equal(0, new CompareRowNames().Compare(rows[1], rows[1]));
			Assert.True(new CompareRowNames().Compare(rows[1], rows[0]) > 0);
		}

		[Fact]
		public void ListsAWorkgroupsSetsAndASetsSubsets()
		{
			Agent agent = new Agent(Seed(true));
			Workgroup design = (Workgroup) agent.GetWorkgroups().Rows[0];
			List<Row> rows = agent.GetSetsForWorkgroup(design).Rows;
			Set display = (Set) rows[0];
			// Single also checks that Display has exactly one subset.
			Set sub = (Set) agent.GetSetsForSet(display).Rows.Single();

			Assert.Equal(new[] { "Display", "Core", "Brand", "Recent" }, rows.Select(r => r.Name));
			Assert.IsType<SmartSet>(rows[3]);
			Assert.Equal(new object[] { SetType.kPrivate, false, true, "/apps/layout", false, "ann", new DateTime(2026, 5, 6), 3, true, 1, FontStatus.kActivated },
				new object[] { display.SubType, display.SystemSet, display.IsAppSet, display.ApplicationPath, display.PermActive, display.CreatedBy, display.CreatedOn, display.FontCount, display.IsTopLevel, display.SetCount, display.Status });
			// A subset with no status cell reads as kDeactivated and has no subsets of its own.
			Assert.Equal(new object[] { "Display Bold", 2, false, false, 0, FontStatus.kDeactivated }, new object[] { sub.Name, sub.Indent, sub.IsTopLevel, sub.IsAppSet, sub.SetCount, sub.Status });
			// The workgroup given to GetSetsForWorkgroup is carried down to the subset as the same
			// object.
			Assert.Same(design, sub.ParentWorkgroup);
			Assert.True(((Set) rows[1]).SystemSet);
			Assert.Equal(FontStatus.kActivated, ((Set) rows[1]).Status);
			Assert.Equal(FontStatus.kServerPermanent, ((Set) rows[2]).Status);

			// Writing Status also rewrites the Status cell as the mapped container activation
			// state in text.
			display.Status = FontStatus.kPartlyActivated;
			Assert.Equal(FontStatus.kPartlyActivated, display.Status);
			Assert.Equal(Agent.MapFontStatusToContainerActivationState(FontStatus.kPartlyActivated).ToString(), display.Cells[Agent.Column_Status]);
		}

		[Fact]
		public void ASystemSetIsSystemOnlyOnAConnectionThatIsNotStandalone()
		{
			Agent agent = new Agent(Seed(false));
			// Row 1 is Core; on a connection that is not standalone its system subtype wins over
			// its Status of "1".
			Set core = (Set) agent.GetSetsForWorkgroup((Workgroup) agent.GetWorkgroups().Rows[0]).Rows[1];

			Assert.Equal(FontStatus.kSystem, core.Status);
		}

		[Fact]
		public void RenamesASet()
		{
			Agent agent = new Agent(Seed(true));
			Workgroup design = (Workgroup) agent.GetWorkgroups().Rows[0];
			Set display = (Set) agent.GetSetsForWorkgroup(design).Rows[0];

			display.Name = "Headlines";

			Assert.Equal("Headlines", display.Name);
			Assert.Equal("Headlines", agent.GetSetsForWorkgroup(design).Rows[0].Name);

			// With an unknown id, the next rename fails with kSetManagerSetNotFound and the name
			// stays "Headlines", so the local name changes only after the stored rename succeeds.
			display.DatabaseID = 999;
			AgentException error = Assert.Throws<AgentException>(() => display.Name = "Lost");
			Assert.Equal((int) AgentError.kSetManagerSetNotFound, error.RawErrorCode);
			Assert.Equal("Headlines", display.Name);
		}

		[Fact]
		public void MarksASetPermanentlyActive()
		{
			Agent agent = new Agent(Seed(true));
			Workgroup design = (Workgroup) agent.GetWorkgroups().Rows[0];
			Set display = (Set) agent.GetSetsForWorkgroup(design).Rows[0];

			display.PermActive = true;

			Set listed = (Set) agent.GetSetsForWorkgroup(design).Rows[0];
			Assert.True(listed.PermActive);
			Assert.Equal(FontStatus.kServerPermanent, listed.Status);
			// Design's id belongs to a workgroup rather than a set, so the call throws.
			Assert.Throws<AgentException>(() => agent.SetIsServerPermActiveSet(design.DatabaseID, true));
		}

		[Fact]
		public void ListsTheServers()
		{
			SiteAgent site = new SiteAgent(true);
			site.Add(RowType.kServer, -1, Cells(Agent.Column_ServerAddress, "fonts.example.test", Agent.Column_ServerPort, "8443",
				Agent.Column_ServerType, "1", Agent.ColumnServerUuid, "6f1c2a90-7d3e-4b1a-9c55-0e2f4a6b8d10"));

			Server server = (Server) new Agent(site).GetServers().Rows.Single();

			// Server cells come back as the strings they were added with.
			Assert.Equal("fonts.example.test", server.Cells[Agent.Column_ServerAddress]);
			Assert.Equal("8443", server.Cells[Agent.Column_ServerPort]);
			Assert.Equal("1", server.Cells[Agent.Column_ServerType]);
			Assert.Equal("6f1c2a90-7d3e-4b1a-9c55-0e2f4a6b8d10", server.Cells[Agent.ColumnServerUuid]);
		}
	}
}
