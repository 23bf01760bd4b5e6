/*
 * Declares an exception type that carries only the message and inner exception given to Exception.
 */
using System;

[Serializable]
public class PerformanceFPS : Exception
{
    public PerformanceFPS()
    {
    }

    public PerformanceFPS(string message) : base(message)
    {
    }

    public PerformanceFPS(string message, Exception innerException) : base(message, innerException)
    {
    }
}
