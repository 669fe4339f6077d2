using System;
using System.Collections.Generic;

namespace Suitcase.AgentInterface
{
	/// <summary>
	/// The caller's connection to SiteAgent, the agent service. Rows come back in Tables built from
	/// SiteAgent's records, and an error code from SiteAgent is raised as an AgentException.
	/// </summary>
	public class Agent
	{
		public const string Column_ID = "ID";
		public const string Column_Name = "NAME";
		public const string Column_RowSubType = "ROW_SUBTYPE";
		public const string Column_FontCount = "FONT_COUNT";
		public const string Column_Status = "STATUS";
		public const string Column_SetPermActive = "SET_PERM_ACTIVE";
		public const string Column_SetCreatedBy = "SET_CREATED_BY";
		public const string Column_SetCreatedOn = "SET_CREATED_ON";
		public const string Column_AppPath = "APP_PATH";
		public const string Column_SmartSetIsLocked = "SMARTSET_IS_LOCKED";
		public const string Column_WorkgroupCreatedBy = "WORKGROUP_CREATED_BY";
		public const string Column_WorkgroupCreatedOn = "WORKGROUP_CREATED_ON";
		public const string Column_WorkgroupModifiedBy = "WORKGROUP_MODIFIED_BY";
		public const string Column_WorkgroupModifiedOn = "WORKGROUP_MODIFIED_ON";
		public const string Column_ServerAddress = "SERVER_ADDRESS";
		public const string Column_ServerPort = "SERVER_PORT";
		public const string Column_ServerType = "SERVER_TYPE";
		public const string ColumnServerUuid = "SERVER_UUID";

		/// <summary>
		/// The font status of each container activation state, indexed by state; state 0 is what
		/// a missing cell reads as.
		/// </summary>
		static readonly FontStatus[] s_containerStates = { FontStatus.kDeactivated, FontStatus.kActivated, FontStatus.kPartlyActivated, FontStatus.kTempActivated };

		protected SiteAgent m_siteAgent;

		public Agent(SiteAgent siteAgent)
		{
			m_siteAgent = siteAgent;
		}

		internal SiteAgent SiteAgent
		{
			get { return m_siteAgent; }
		}

		public virtual bool Standalone
		{
			get { return m_siteAgent.Standalone; }
		}

		public static FontStatus MapContainerActivationStateToColumnStatus(int state)
		{
			if (state < 0 || state >= s_containerStates.Length)
				return FontStatus.kInvalidActivationStatus;
			return s_containerStates[state];
		}

		/// <summary>
		/// A status that no container state has maps to -1.
		/// </summary>
		public static int MapFontStatusToContainerActivationState(FontStatus status)
		{
			return Array.IndexOf(s_containerStates, status);
		}

		public virtual Table GetWorkgroups()
		{
			return NewTable(m_siteAgent.GetRecords(RowType.kWorkgroup), null, 0);
		}

		public virtual Table GetServers()
		{
			return NewTable(m_siteAgent.GetRecords(RowType.kServer), null, 0);
		}

		/// <summary>
		/// The workgroup's top-level sets, its smart sets among them.
		/// </summary>
		public virtual Table GetSetsForWorkgroup(Workgroup wkgp)
		{
			List<SiteAgent.Record> records;

			Check(m_siteAgent.GetSets(wkgp.DatabaseID, out records));
			return NewTable(records, wkgp, 1);
		}

		public virtual Table GetSetsForSet(Set set)
		{
			List<SiteAgent.Record> records;

			Check(m_siteAgent.GetSets(set.DatabaseID, out records));
			return NewTable(records, set.ParentWorkgroup, set.Indent + 1);
		}

		public virtual void RenameSet(int setID, string name)
		{
			Check(m_siteAgent.RenameSet(setID, name));
		}

		public virtual void SetIsServerPermActiveSet(int setID, bool permActive)
		{
			Check(m_siteAgent.SetPermActive(setID, permActive));
		}

		/// <summary>
		/// Makes each record into a row of its type's own class, holding the cells of that type's
		/// columns.
		/// </summary>
		internal Table NewTable(List<SiteAgent.Record> records, Workgroup wkgp, int indent)
		{
			Table table = new Table(this);

			foreach (SiteAgent.Record record in records)
			{
				Row row;
				List<string> columns = null;

				switch (record.Type)
				{
					case RowType.kSet:
						row = Set.NewRow(table, wkgp, record.ID, indent, false);
						columns = Set.GetSetColumns();
						break;
					case RowType.kSmartSet:
						row = SmartSet.NewRow(table, wkgp, record.ID, indent, false);
						columns = SmartSet.GetSmartSetColumns();
						break;
					case RowType.kWorkgroup:
						row = Workgroup.NewRow(table, wkgp, record.ID, indent, false);
						columns = Workgroup.GetWorkgroupColumns();
						break;
					case RowType.kServer:
						row = Server.NewRow(table, wkgp, record.ID, indent, false);
						columns = Server.GetServerColumns();
						break;
					case RowType.kFont:
						row = SuitcaseFont.NewRow(table, wkgp, record.ID, indent, false);
						break;
					default:
						throw new InvalidRowTypeException("No row class for row type " + record.Type);
				}
				row.CacheCells(record.Cells, columns);
				table.Rows.Add(row);
			}
			return table;
		}

		static void Check(AgentError code)
		{
			if (code != AgentError.kSuccess)
				throw new AgentException(code);
		}
	}
}
