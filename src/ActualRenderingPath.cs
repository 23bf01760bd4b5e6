/*
 * Defines a serializable exception type whose constructors pass an optional message and inner
 * exception to Exception.
 */
using System;

[Serializable]
public class ActualRenderingPath : Exception
{
    public ActualRenderingPath()
    {
    }

    public ActualRenderingPath(string message) : base(message)
    {
    }

    public ActualRenderingPath(string message, Exception innerException) : base(message, innerException)
    {
    }
}
