namespace Suitcase.AgentInterface
{
	/// <summary>
	/// Represents a font, as the rows of a smart set query's results.
	/// </summary>
	public class SuitcaseFont : Row
	{
		public SuitcaseFont(Table table, Workgroup wkgp, int id, int indent, bool open)
			: base(table, wkgp, id, RowType.kFont, indent, open)
		{
		}

		// Allows for copying from another row...
		public static Row NewRow(Table table, Workgroup wkgp, int id, int indent, bool open)
		{
			return new SuitcaseFont(table, wkgp, id, indent, open);
		}
	}
}
