using UnityEngine;

namespace Analytics
{
    /// <summary>
    /// Gender of the active user.
    /// </summary>
    public enum UserGender
    {
        /// <summary>
        /// Explicit values keep int casts stable; don't renumber.
        /// </summary>
        None = 0,
        Male = 1,
        Female = 2
    };

    /// <summary>
    /// Level of verbosity provided in the log.
    /// </summary>
    public enum LogLevel
    {
        None = 0,           // No logs will be printed to the console.
        CriticalOnly = 1,   // Critical logs that indicate something that may be a problem
        Debug = 2,          // Useful for debugging issues when integrating
        All = 3             // All logs
    };

    /// <summary>
    /// Result of sending an in-game event to the Kontagent Analytics system.
    /// </summary>
    public enum EventRecordStatus
    {
        /// <summary>
        /// Values are explicit so status codes read as ints keep their meaning; add new ones at the
        /// end.
        /// </summary>
        Failed = 0,
        Recorded = 1,
        UniqueCountExceeded = 2,
        ParamsCountExceeded = 3,
        LogCountExceeded = 4,
        LoggingDelayed = 5
    };

}
