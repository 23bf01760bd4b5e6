/*
 * Adds no state of its own; each constructor forwards its arguments unchanged to Exception.
 */
using System;

[Serializable]
public class ScreenCapture : Exception
{
    public ScreenCapture()
    {
    }

    public ScreenCapture(string message) : base(message)
    {
    }

    public ScreenCapture(string message, Exception innerException) : base(message, innerException)
    {
    }
}
