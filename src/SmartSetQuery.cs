using System;
using System.Collections.Generic;


namespace Suitcase.AgentInterface
{
	/// <summary>
	/// A term of a smart set type query which will be used by the
	/// server.
	/// </summary>
	public class QueryTerm
	{
        /// <summary>
        /// Constructs a new QueryTerm.
        /// </summary>
        public QueryTerm(QueryTarget target, QueryOperator op, object value)
        {
            m_target = target;
            m_operator = op;
            m_value = value;
        }

        /// <summary>
        /// Constructs a new QueryTerm.  This should not be called directly by clients.
        /// </summary>
        public QueryTerm()
        {
        }

        #region Members
        /// <summary>
        /// These defaults apply only to the parameterless constructor: a postscript name "contains"
        /// test against an empty string.
        /// </summary>
        QueryTarget m_target = QueryTarget.kPostscriptName;
        QueryOperator m_operator = QueryOperator.kContains;
        object m_value = "";
        #endregion Members

        #region Properties
		/// <summary>
		/// The target of the query e.g. the name of the metadata element to query against.
		/// </summary>
        public virtual QueryTarget Target
        {
            get
            {
                return m_target;
            }
            set
            {
                m_target = value;
            }
        }

		/// <summary>
		/// The query operator to test against, e.g. if the query should contain the value test, or == the value test etc.
		/// </summary>
        public virtual QueryOperator Operator
        {
            get
            {
                return m_operator;
            }
            set
            {
                m_operator = value;
            }
        }

		/// <summary>
		/// The value to test against.
		/// </summary>
        public virtual object Value
        {
            get
            {
                return m_value;
            }
            set
            {
                m_value = value;
            }
        }

        #endregion Properties
	}

	/// <summary>
	/// Queries SiteAgent for query sets.
	/// </summary>
	public partial class SmartSetQuery : IDisposable
	{
        #region Members
        Agent m_agent;
        FontMatchCriteria m_criteria;
        bool m_loadedTerms;
        IList<QueryTerm> m_terms;
        List<int> m_libraries;
        #endregion Members

		/// <summary>
		/// Constructs a new SmartSetQuery.  This should not be called directly by clients.
		/// </summary>
		public SmartSetQuery(Agent agent, FontMatchCriteria criteria, List<int> libraries, IList<QueryTerm> terms)
		{
			m_agent = agent;
            m_criteria = criteria;
            // Terms given by the caller count as loaded.
            m_loadedTerms = true;
            m_libraries = libraries;
            m_terms = terms;
		}

		/// <summary>
		/// Constructs a SmartSetQuery object from a GSmartSetQuery object
		/// in unmanaged memory.
		/// </summary>
        public unsafe SmartSetQuery(Agent agent, IntPtr query)
        {
            // Takes the query from unmanaged memory; a null pointer leaves the empty defaults with
            // criteria kAny.
            GSmartSetQuery* pQuery;


            m_agent = agent;
			
            m_criteria = FontMatchCriteria.kAny;
            m_loadedTerms = true;
            m_libraries = new List<int>();
            m_terms = new List<QueryTerm>();

            pQuery = (GSmartSetQuery*) query.ToPointer();

            if (pQuery != null)
                ReadQueryTerms(pQuery);

		}

        /// <summary>
        /// Constructs a new SmartSetQuery. 
        /// </summary>
        public SmartSetQuery(Agent agent)
        {
            m_agent = agent;

            m_criteria = FontMatchCriteria.kAny;
            // Terms have not been loaded yet, unlike the other two constructors.
            m_loadedTerms = false;
            m_libraries = new List<int>();
            m_terms = new List<QueryTerm>();
        }

        #region Destructors
        /// <summary>
        /// Implement IDisposable.
        /// Do not make this method virtual.
        /// A derived class should not be able to override this method.
        /// </summary>
        public void Dispose()
        {
            // The finalizer is suppressed because the managed resources are already released.
            Dispose(true);
            // This object will be cleaned up by the Dispose method.
            // Therefore, you should call GC.SupressFinalize to
            // take this object off the finalization queue
            // and prevent finalization code for this object
            // from executing a second time.
            GC.SuppressFinalize(this);
        }

        #endregion Destructors

        #region Properties
		/// <summary>
		/// Accesses the query matching criteria.
		/// </summary>
        public virtual FontMatchCriteria Criteria
        {
            get
            {
                return m_criteria;
            }
            set
            {
                m_criteria = value;
            }
        }

		/// <summary>
		/// Accesses the query's functional criteria (the query terms).
		/// </summary>
        public virtual IList<QueryTerm> QueryTerms
        {
            get
            {
                return m_terms;
            }
            set
            {
                m_terms = value;
            }
        }

		/// <summary>
		/// Accesses the list of library IDs the query should operate
		/// over.
		/// </summary>
        public virtual List<int> Libraries
        {
            get
            {
                return m_libraries;
            }
            set
            {
                m_libraries = value;
            }
        }

        #endregion Properties

        #region Methods
		/// <summary>
		/// Executes the set query and returns the resultint in a table.
		/// </summary>
        public virtual Table Execute(int databaseID, Workgroup wkgp)
        {
            // The overload is called with an empty string and true.
            return Execute(databaseID, wkgp, String.Empty, true);
        }

        public virtual unsafe void FillQuery(System.IntPtr queryPtr)
        {
            // The pointer must refer to a GSmartSetQuery that the caller owns; the terms are
            // written into it directly.
            GSmartSetQuery* query = (GSmartSetQuery*)queryPtr.ToPointer();

            WriteQueryTerms(query);
        }

        protected virtual void Dispose(bool disposing)
		{
			if (disposing == true)
			{
                // Dispose all managed resources.
            }
        }
		#endregion Methods
	}
}
