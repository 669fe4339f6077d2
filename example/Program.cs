/*
 * Builds an in-memory site with workgroups, sets, a smart set, a server and fonts, wraps it in an
 * Agent and prints what the Agent's listings return. It then edits a set and saves, runs and
 * reopens a smart set query. A failing rename shows the raw code an AgentException carries. A
 * hand-built FontActivationFinished goes through Processor to show which overload it reaches, and
 * a short character-data text is split across two code pages. Each id from SiteAgent.Add is reused
 * as a parent, so parents must be added first.
 */
using System;
using System.Collections.Generic;
using Suitcase.AgentInterface;

namespace Example
{
	/// <summary>
	/// Prints which overload each progress event reaches.
	/// </summary>
	class Processor : IProgressEventProcessor
	{
		/// <summary>
		/// Prints the event's runtime type beside the overload's name, so an event that lands in a
		/// base-type overload shows two different names.
		/// </summary>
		static void Reached(string overload, ProgressEvent e) { Console.WriteLine("  {0} reached OnProgressEvent({1}), task {2}, error {3}", e.GetType().Name, overload, e.m_taskID, e.m_error); }
		public void OnProgressEvent(ReplicationProgressNotification e, List<int> errors) { Reached("ReplicationProgressNotification", e); }
		public void OnProgressEvent(FontActivationProgressNotification e, List<int> errors) { Reached("FontActivationProgressNotification", e); }
		public void OnProgressEvent(AddFontsProgressNotification e, List<int> errors) { Reached("AddFontsProgressNotification", e); }
		public void OnProgressEvent(ProgressNotificationEvent e, List<int> errors) { Reached("ProgressNotificationEvent", e); }
		public void OnProgressEvent(MoveLeftInPlaceFontsFinished e, List<int> errors) { Reached("MoveLeftInPlaceFontsFinished", e); }
		public void OnProgressEvent(RepairMissingFontsFinished e, List<int> errors) { Reached("RepairMissingFontsFinished", e); }
		public void OnProgressEvent(PreviewDownloadFinished e, List<int> errors) { Reached("PreviewDownloadFinished", e); }
		public void OnProgressEvent(CollectFontsFinished e, List<int> errors) { Reached("CollectFontsFinished", e); }
		public void OnProgressEvent(TaskFinishedEvent e, List<int> errors) { Reached("TaskFinishedEvent", e); }
		public void OnProgressEvent(TaskStartedEvent e, List<int> errors) { Reached("TaskStartedEvent", e); }
		public void OnProgressEvent(ProgressEvent e, List<int> errors) { Reached("ProgressEvent", e); }
		public void OnProgressEvent(AddFontsFinishedEvent e, List<int> errors) { Reached("AddFontsFinishedEvent", e); }

		/// <summary>
		/// For the errors built in Main, MissingFonts holds only 21, the font whose code is
		/// ActivateFontNotFound, and Conflicts holds both entries, so this prints "21; conflicts:
		/// 2".
		/// </summary>
		public void OnProgressEvent(FontActivationFinished e, List<int> errors)
		{
			Reached("FontActivationFinished", e);
			Console.WriteLine("  missing fonts: {0}; conflicts: {1}", string.Join(", ", e.MissingFonts), e.Conflicts.Count);
		}
	}

	class Program
	{
		/// <summary>
		/// Turns alternating key and value arguments into cells; a repeated key keeps its last
		/// value, and an odd count makes pairs[i + 1] run past the end and throw.
		/// </summary>
		static Dictionary<string, string> Cells(params string[] pairs)
		{
			Dictionary<string, string> cells = new Dictionary<string, string>();
			for (int i = 0; i < pairs.Length; i += 2)
				cells[pairs[i]] = pairs[i + 1];
			return cells;
		}

		static unsafe void Main()
		{
			// Each Add returns the new row's id, which later calls pass as the parent; -1 leaves a
			// row without one.
			SiteAgent site = new SiteAgent(true);
			int design = site.Add(RowType.kWorkgroup, -1, Cells(Agent.Column_Name, "Design", Agent.Column_RowSubType, "2", Agent.Column_FontCount, "3", Agent.Column_WorkgroupCreatedBy, "ann"));
			int web = site.Add(RowType.kWorkgroup, -1, Cells(Agent.Column_Name, "Web", Agent.Column_RowSubType, "8", Agent.Column_FontCount, "1"));
			int display = site.Add(RowType.kSet, design, Cells(Agent.Column_Name, "Display", Agent.Column_FontCount, "2", Agent.Column_SetCreatedBy, "ann", Agent.Column_Status, "1"));
			site.Add(RowType.kSet, display, Cells(Agent.Column_Name, "Display Bold", Agent.Column_FontCount, "1"));
			site.Add(RowType.kSet, web, Cells(Agent.Column_Name, "Body", Agent.Column_FontCount, "1"));
			site.Add(RowType.kSmartSet, -1, Cells(Agent.Column_Name, "Everything", Agent.Column_SmartSetIsLocked, "1"));
			site.Add(RowType.kServer, -1, Cells(Agent.Column_ServerAddress, "fonts.example.test", Agent.Column_ServerPort, "8443"));
			// "kFamilyName" and "kStyle" are the names of QueryTarget.kFamilyName and
			// QueryTarget.kStyle, which is how the smart set terms below reach these values.
			site.Add(RowType.kFont, design, Cells(Agent.Column_Name, "Helvetica Bold", "kFamilyName", "Helvetica", "kStyle", "Bold"));
			site.Add(RowType.kFont, design, Cells(Agent.Column_Name, "Helvetica", "kFamilyName", "Helvetica", "kStyle", "Regular"));
			site.Add(RowType.kFont, design, Cells(Agent.Column_Name, "Arial Bold", "kFamilyName", "Arial", "kStyle", "Bold"));
			site.Add(RowType.kFont, web, Cells(Agent.Column_Name, "Futura", "kFamilyName", "Futura", "kStyle", "Bold"));
			Agent agent = new Agent(site);

			Console.WriteLine("Workgroups and their sets:");
			foreach (Workgroup wkgp in agent.GetWorkgroups().Rows)
			{
				Console.WriteLine("  {0}: {1} fonts, created by {2}, server-based {3}, read-only {4}, {5} sets", wkgp.Name, wkgp.FontCount, wkgp.CreatedBy, wkgp.IsServer, wkgp.ReadOnly, wkgp.SetCount);
				foreach (Row row in agent.GetSetsForWorkgroup(wkgp).Rows)
				{
					Set set = row as Set;
					if (set != null)
						Console.WriteLine("    set {0}: {1} fonts, {2}, {3} subsets, created by {4}", set.Name, set.FontCount, set.Status, set.SetCount, set.CreatedBy);
					else
						Console.WriteLine("    smart set {0}: read-only {1}", row.Name, row.ReadOnly);
				}
			}
			// Workgroups and sets list in the order they were added, so these are Design and
			// Display.
			Workgroup designRow = (Workgroup) agent.GetWorkgroups().Rows[0];
			Set displayRow = (Set) agent.GetSetsForWorkgroup(designRow).Rows[0];
			displayRow.Name = "Headlines";
			displayRow.PermActive = true;
			// Fetches the listing again so the printed values come from the stored row, not the
			// edited object; a permanently active set reads back as kServerPermanent.
			displayRow = (Set) agent.GetSetsForWorkgroup(designRow).Rows[0];
			Console.WriteLine("Renamed and marked permanently active: {0}, {1}", displayRow.Name, displayRow.Status);
			foreach (Server server in agent.GetServers().Rows)
				Console.WriteLine("Server {0}:{1}", server.Cells[Agent.Column_ServerAddress], server.Cells[Agent.Column_ServerPort]);

			// -1 marks a set not yet stored; Save stores it and returns its new id.
			SmartSet smartSet = new SmartSet(agent.GetSetsForWorkgroup(designRow), designRow, -1);
			smartSet.Name = "Bold Helvetica";
			smartSet.Criteria = FontMatchCriteria.kAll;
			smartSet.Query.QueryTerms.Add(new QueryTerm(QueryTarget.kFamilyName, QueryOperator.kStartsWith, "Helv"));
			smartSet.Query.QueryTerms.Add(new QueryTerm(QueryTarget.kStyle, QueryOperator.kMatches, "bold"));
			Console.WriteLine("Saved smart set {0} as id {1}", smartSet.Name, smartSet.Save());
			smartSet.Criteria = FontMatchCriteria.kAny;
			Console.Write("Any term, in Design, by name:");
			// With any term enough, Design's fonts match as Arial Bold (style), Helvetica (family)
			// and Helvetica Bold (both), in that name order; Futura lies outside Design.
			foreach (Row font in smartSet.Execute(designRow, Agent.Column_Name, true).Rows)
				Console.Write(" [{0}]", font.Name);
			Console.WriteLine();
			foreach (Row row in agent.GetSetsForWorkgroup(designRow).Rows)
			{
				SmartSet stored = row as SmartSet;
				if (stored != null && stored.DatabaseID == smartSet.DatabaseID)
				{
					Console.WriteLine("Reopened {0}: {1}, {2} terms", stored.Name, stored.Criteria, stored.Query.QueryTerms.Count);
					foreach (QueryTerm term in stored.Query.QueryTerms)
						Console.WriteLine("  {0} {1} \"{2}\"", term.Target, term.Operator, term.Value);
				}
			}

			try
			{
				agent.RenameSet(999, "Nowhere");
			}
			catch (AgentException e)
			{
				// Casting the raw code to AgentError prints the member's name beside its number.
				Console.WriteLine("Renaming set 999 failed: {0} ({1})", (AgentError) e.RawErrorCode, e.RawErrorCode);
			}

			Console.WriteLine("Progress events:");
			// Keys are font ids and values are error codes.
			Dictionary<int, int> errors = new Dictionary<int, int> { { 21, (int) AgentProtocolBuilder.ErrorCodes.ActivateFontNotFound }, { 22, (int) AgentError.kActivatedOverConflict } };
			ProgressEvent finished = new FontActivationFinished("task-1", null, ProgressTaskType.eActivateFonts, null, errors, 0, false);
			// Although it is declared as ProgressEvent, the event reaches the
			// FontActivationFinished overload, because the event picks the overload itself.
			finished.OnProgressEvent(new Processor(), new List<int>());

			// Each page takes the points up to its EndRange above the previous page: 0x41 and 0x7A
			// land in the first page, 0xE9 in the second, and the control line for 0000 is not
			// placed.
			List<Codepage> pages = new List<Codepage> { new Codepage(0x7F), new Codepage(0xFF) };
			Codepoint.ReadCodepoints(pages, "0000;<control>;Cc\r\n0041;LATIN CAPITAL LETTER A;Lu\r\n007A;LATIN SMALL LETTER Z;Ll\r\n00E9;LATIN SMALL LETTER E WITH ACUTE;Ll\r\n");
			for (int i = 0; i < pages.Count; i++)
			{
				Console.WriteLine("Code page {0} (to {1:X4}):", i, pages[i].EndRange);
				foreach (Codepoint point in pages[i].Points.Values)
					Console.WriteLine("  U+{0:X4} {1} {2}", point.Point, new Glyph(0, point, null, true), point.Description);
			}
		}
	}
}
