/*
 * Declares an exception type that adds nothing to Exception and only forwards an optional message
 * and cause.
 */
using System;
namespace COMLIB.MINIGAC2500
{
    public class MiniGacComException : Exception
    {
        public MiniGacComException()
        {
        }

        public MiniGacComException(string message) : base(message)
        {
        }

        /// <summary>
        /// The wrapped exception stays reachable through InnerException.
        /// </summary>
        public MiniGacComException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}
