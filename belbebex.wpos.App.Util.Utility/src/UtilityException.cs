/*
 * An exception type that adds no members of its own and forwards its message, inner exception or
 * serialized data to the base Exception constructors.
 */
using System;

namespace belbebex.wpos.App.Util.Utility
{
    public class UtilityException : System.Exception
    {
        public UtilityException() { }
        public UtilityException(string message) : base(message) { }
        public UtilityException(string message, System.Exception inner) : base(message, inner) { }
        /// <summary>
        /// Rebuilds the exception from serialized data by handing info and context to the base
        /// constructor.
        /// </summary>
        protected UtilityException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    }
}
