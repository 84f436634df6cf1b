/*
 * Business exception that can carry a list of messages besides the usual message and inner
 * exception, with serialization support.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace zenneNor.Business
{
    [Serializable()]
    public class ValtevelFachException : System.Exception
    {
        public List<string> ValtevelMessages { get { return _ValtevelMessages; } }
        private List<string> _ValtevelMessages = new List<string>();

        protected ValtevelFachException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {

        }

        public ValtevelFachException()
            : base()
        {
        }

        /// <summary>
        /// Wraps a new empty Exception as InnerException, so InnerException is never null here.
        /// </summary>
        public ValtevelFachException(string message)
            : base(message, new Exception())
        {
        }

        public ValtevelFachException(string message, Exception inner)
            : base(message, inner)
        {
        }

        public ValtevelFachException(List<string> messages)
            : base()
        {
            // The entries are copied into the exception's own list, so later changes to messages
            // do not affect it.
            _ValtevelMessages.AddRange(messages);
        }
    }
}
