using System;
using System.Text;

namespace ZenroLin.Shared.Exceptions
{
    /// <summary>
    /// Formats exceptions for the log.
    /// </summary>
    public static class ExceptionHelper
    {
        /// <summary>
        /// The type, message and stack trace of the exception, then of each inner exception.
        /// </summary>
        public static string FormatException(Exception exception)
        {
            StringBuilder sb = new StringBuilder();
            for (Exception current = exception; current != null; current = current.InnerException)
            {
                if (current != exception)
                    sb.AppendLine("Inner exception:");
                sb.AppendLine(string.Format("{0}: {1}", current.GetType().FullName, current.Message));
                sb.AppendLine(current.StackTrace);
            }
            return sb.ToString();
        }
    }
}
