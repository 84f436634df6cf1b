/*
 * Marks technical failures: CreateValtevelException logs an outer exception of exactly this type
 * as a technical error instead of an unexpected one.
 */
using System;

namespace zenneNor.Business
{
    [Serializable]
    public class ValtevelTechException : Exception
    {
        protected ValtevelTechException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }


        public ValtevelTechException()
        { }
        /// <summary>
        /// InnerException is an empty Exception here, not null.
        /// </summary>
        public ValtevelTechException(string message) : base(message, new Exception())
        { }
        public ValtevelTechException(string message, Exception inner) : base(message, inner)
        { }

    }
}
