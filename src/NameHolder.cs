/// <summary>
/// Immutable wrapper holding one string value, set once in the constructor.
/// </summary>
public sealed class NameHolder {
	public readonly string Value;

	public NameHolder (string value) { Value = value; }
}
