/// <summary>
/// used to tell generic properties what property name to use when tweening
/// </summary>
public interface IGenericProperty
{
	string propertyName { get; }
}
