// Stand-in for GSmartSetQuery, the native smart-set query that the agent's client library and
// SiteAgent exchange, whose native library is not available here. It lives in native memory and
// holds no managed references: the criteria, the terms (target, operator and the value as text)
// and the ids of the libraries that the query runs over.
using System;
using System.Runtime.InteropServices;

namespace Suitcase.AgentInterface
{
	public unsafe struct GSmartSetQuery
	{
		public struct Term
		{
			public int Target;
			public int Operator;
			public IntPtr Value;
		}

		public int Criteria;
		public int TermCount;
		public Term* Terms;
		public int LibraryCount;
		public int* Libraries;

		/// <summary>
		/// An empty query in native memory; free it with Free.
		/// </summary>
		public static GSmartSetQuery* Create()
		{
			GSmartSetQuery* query = (GSmartSetQuery*) Marshal.AllocHGlobal(sizeof(GSmartSetQuery));
			*query = new GSmartSetQuery();
			return query;
		}

		public static void Free(GSmartSetQuery* query)
		{
			query->Clear();
			Marshal.FreeHGlobal((IntPtr) query);
		}

		public void AddTerm(int target, int op, string value)
		{
			Terms = (Term*) Grow((IntPtr) Terms, (TermCount + 1) * sizeof(Term));
			Terms[TermCount].Target = target;
			Terms[TermCount].Operator = op;
			Terms[TermCount].Value = Marshal.StringToHGlobalUni(value ?? string.Empty);
			TermCount++;
		}

		public string TermValue(int index)
		{
			return Marshal.PtrToStringUni(Terms[index].Value);
		}

		public void AddLibrary(int id)
		{
			Libraries = (int*) Grow((IntPtr) Libraries, (LibraryCount + 1) * sizeof(int));
			Libraries[LibraryCount++] = id;
		}

		/// <summary>
		/// Replaces what dest holds with a copy of this query.
		/// </summary>
		public void CopyTo(GSmartSetQuery* dest)
		{
			dest->Clear();
			dest->Criteria = Criteria;
			for (int i = 0; i < TermCount; i++)
				dest->AddTerm(Terms[i].Target, Terms[i].Operator, TermValue(i));
			for (int i = 0; i < LibraryCount; i++)
				dest->AddLibrary(Libraries[i]);
		}

		/// <summary>
		/// Frees the terms, their values and the libraries, leaving an empty query.
		/// </summary>
		public void Clear()
		{
			for (int i = 0; i < TermCount; i++)
				Marshal.FreeHGlobal(Terms[i].Value);
			if (Terms != null)
				Marshal.FreeHGlobal((IntPtr) Terms);
			if (Libraries != null)
				Marshal.FreeHGlobal((IntPtr) Libraries);
			this = new GSmartSetQuery();
		}

		static IntPtr Grow(IntPtr block, int size)
		{
			return block == IntPtr.Zero ? Marshal.AllocHGlobal(size) : Marshal.ReAllocHGlobal(block, (IntPtr) size);
		}
	}
}
