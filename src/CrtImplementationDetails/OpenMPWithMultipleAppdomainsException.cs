using System;
using System.Runtime.Serialization;

namespace CrtImplementationDetails
{
    //
    // Summary:
    //     The exception that is thrown when using OpenMP into a multiple appdomain environment.
    [Serializable]
    internal class OpenMPWithMultipleAppdomainsException : Exception
    {
        /// <summary>
        /// The serialization constructor lets the exception cross appdomain boundaries.
        /// </summary>
        protected OpenMPWithMultipleAppdomainsException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
        public OpenMPWithMultipleAppdomainsException()
        {
        }
    }
}
