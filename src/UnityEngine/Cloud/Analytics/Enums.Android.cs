/*
 * Declares analytics enums for a user's gender and for logging detail.
 */
namespace UnityEngine.Cloud.Analytics
{
    public enum Gender
    {
        Male,
        Female,
        Unknown
    }

    /// <summary>
    /// Values rise from None at 0 to Info at 3.
    /// </summary>
    public enum LogLevel
    {
        None,
        Error,
        Warning,
        Info
    }
}
