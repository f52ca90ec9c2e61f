using System;

namespace ZenroLin.Shared.Exceptions
{
    /// <summary>
    /// The exception type under which the sync service reports its log entries to the server.
    /// </summary>
    public class ZenroLinBISyncException : Exception
    {
    }
}
