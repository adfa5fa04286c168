using System;

namespace belbebex.wpos.App.Util.Communication
{
    /// <summary>
    /// Error raised when a communication server cannot be registered.
    /// </summary>
    [Serializable]
    public class CommunicationException : Exception
    {
        public CommunicationException(string message) : base(message) { }
        public CommunicationException(string message, Exception inner) : base(message, inner) { }
    }
}
