/// <summary>
/// Immutable description of one parameter: its key, maximum length, and the prefix, suffix and
/// separator strings, all set once by the constructor.
/// </summary>
public sealed class ParameterDescriptor {
	public readonly string Key;
	public readonly int MaxLength;
	public readonly string Prefix;
	public readonly string Suffix;
	public readonly string Separator;

	public ParameterDescriptor (string key, int maxLength, string prefix, string suffix, string separator) { Key = key; MaxLength = maxLength; Prefix = prefix; Suffix = suffix; Separator = separator; }
}
