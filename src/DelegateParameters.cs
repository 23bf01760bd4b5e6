/// <summary>
/// Arguments for a call scheduled with Delayed. Delayed reads none of its members; it only hands
/// the object on to the callback.
/// </summary>
public class DelegateParameters
{
}
