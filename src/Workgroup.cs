/*
 * Represents a workgroup row in an agent table. Constructors and factory methods build it from a
 * table and a database ID, and its properties read cached cell values by column name, parsing them
 * into counts and dates. When Cells is null or the row is not cached, each read falls back to an
 * empty string, so numbers come out 0 and dates come out DateTime.MinValue. GetWorkgroupColumns
 * lists the column names a workgroup row uses, including every column read here. A workgroup is
 * its own parent, and its server and read-only status come from its subtype and its connection.
 */
namespace Suitcase.AgentInterface
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Runtime.Versioning;
    using System.Security.Permissions;

    public class Workgroup : Row
    {
        protected Dictionary<WorkgroupPermissions, bool> m_permissions;

        /// <summary>
        /// Takes the table, parent workgroup and database ID from an existing row, but not its
        /// indent or open state.
        /// </summary>
        public Workgroup(Row row) : base(row.ParentTable, row.ParentWorkgroup, row.DatabaseID, RowType.kWorkgroup)
        {
        }

        public Workgroup(Table table, int id) : base(table, null, id, RowType.kWorkgroup)
        {
        }

        public Workgroup(Table table, int id, int indent, [MarshalAs(UnmanagedType.U1)] bool open) : base(table, null, id, RowType.kWorkgroup, indent, open)
        {
        }

        public Workgroup()
        {
        }

        /// <summary>
        /// Only the open state, indent and database ID of srcRow are passed to the new workgroup in
        /// the given table.
        /// </summary>
        public static Row CopyRow(Table table, Row srcRow)
        {
            bool open = srcRow.IsOpen;
            int indent = srcRow.Indent;
            int databaseID = srcRow.DatabaseID;
            return new Workgroup(table, databaseID, indent, open);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The disposing flag reaches the base unchanged on both branches.
            if (disposing)
            {
                base.Dispose(true);
            }
            else
            {
                base.Dispose(false);
            }
        }

        public override int FontCount
        {
            get
            {
                string s;
                int result = 0;
                // A read needs both a non-null Cells and m_cached; otherwise the empty string
                // makes TryParse fail, and the result is 0.
                if ((this.Cells != null) && this.m_cached)
                {
                    // The cell is cast to string, so a cell holding a non-string value throws
                    // InvalidCastException.
                    s = (string) this.Cells[Agent.Column_FontCount];
                }
                else
                {
                    s = string.Empty;
                }
                // The success flag is ignored: "12" gives 12, while "" or "abc" leaves result at
                // 0.
                int.TryParse(s, out result);
                return result;
            }
        }

        public static List<string> GetWorkgroupColumns()
        {
            List<string> list = new List<string>();
            list.Add(Agent.Column_ID);
            list.Add(Agent.Column_Name);
            list.Add(Agent.Column_RowSubType);
            list.Add(Agent.Column_WorkgroupCreatedBy);
            list.Add(Agent.Column_WorkgroupCreatedOn);
            list.Add(Agent.Column_WorkgroupModifiedBy);
            list.Add(Agent.Column_WorkgroupModifiedOn);
            list.Add(Agent.Column_FontCount);
            list.Add(Agent.Column_Status);
            return list;
        }

        public virtual string CreatedBy
        {
            get
            {
                string s;
                if ((this.Cells != null) && this.m_cached)
                {
                    // Returned as stored, so a null cell yields null rather than an empty string.
                    s = (string) this.Cells[Agent.Column_WorkgroupCreatedBy];
                }
                else
                {
                    s = string.Empty;
                }
                return s;
            }
        }

        public virtual DateTime CreatedOn
        {
            get
            {
                string s;
                DateTime time = DateTime.MinValue;
                if ((this.Cells != null) && this.m_cached)
                {
                    s = (string) this.Cells[Agent.Column_WorkgroupCreatedOn];
                }
                else
                {
                    s = string.Empty;
                }
                // A failed parse sets time to DateTime.MinValue. Parsing uses the current
                // culture's date formats.
                DateTime.TryParse(s, out time);
                return time;
            }
        }

        public virtual bool IsServer
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                WorkgroupType subType = base.SubType;
                // Six subtypes count as server workgroups; any other subtype, such as kSystem,
                // gives false.
                switch (subType)
                {
                    case WorkgroupType.kGlobal:
                    case WorkgroupType.kAllFonts:
                    case WorkgroupType.kPersonal:
                    case WorkgroupType.kFontServer:
                    case WorkgroupType.kTeamSync:
                    case WorkgroupType.kPreview:
                        return true;
                }
                return false;
            }
        }

        public virtual string ModifiedBy
        {
            get
            {
                string s;
                if ((this.Cells != null) && this.m_cached)
                {
                    s = (string) this.Cells[Agent.Column_WorkgroupModifiedBy];
                }
                else
                {
                    s = string.Empty;
                }
                return s;
            }
        }

        public virtual DateTime ModifiedOn
        {
            get
            {
                string s;
                DateTime time = DateTime.MinValue;
                if ((this.Cells != null) && this.m_cached)
                {
                    s = (string) this.Cells[Agent.Column_WorkgroupModifiedOn];
                }
                else
                {
                    s = string.Empty;
                }
                DateTime.TryParse(s, out time);
                return time;
            }
        }

        public static Row NewRow(Table table, Workgroup wkgp, int id, int indent, [MarshalAs(UnmanagedType.U1)] bool open)
        {
            // The new workgroup gets no parent workgroup, only the id, indent and open state.
            return new Workgroup(table, id, indent, open);
        }

        public override Workgroup ParentWorkgroup
        {
            get
            {
                // Any code that asks this row for its workgroup gets this same object back.
                return this;
            }
        }

        public virtual int SetCount
        {
            get
            {
                // Each read queries the connection again for this workgroup's sets and counts the
                // returned rows; nothing is cached.
                return base.m_table.AgentConnection.GetSetsForWorkgroup(this).Rows.Count;
            }
        }

        public override bool ReadOnly
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // A workgroup is writable only on a standalone connection with a subtype other
                // than kSystem. For example, standalone with kPersonal gives false, while any
                // non-standalone connection gives true.
                return !(base.ParentTable.AgentConnection.Standalone && (base.SubType != WorkgroupType.kSystem));
            }
        }
    }
}
