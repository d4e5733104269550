/*
 * Exception type for an interactive input function that was cancelled; it adds no members of its
 * own and passes the message and inner exception through to Exception.
 */
using System;
using System.Runtime.Serialization;

namespace lorlaZa
{
    [Serializable]
    public class InputFunctionCancelledException : Exception
    {
        public InputFunctionCancelledException()
        {
        }

        public InputFunctionCancelledException(string message)
            : base(message)
        {
        }

        public InputFunctionCancelledException(string message, Exception inner)
            : base(message, inner)
        {
        }

        protected InputFunctionCancelledException(SerializationInfo info, StreamingContext context)
        {
        }
    }
}
