/*
 * Immutable record describing one configuration entry: its label, description, category, owner,
 * path, whether it is required and its default value, all set once by the constructor.
 */
using System.Windows.Forms;

public sealed class ConfigEntry {
	public readonly string Label;
	public readonly string Description;
	public readonly string Category;
	public readonly Author Owner;
	public readonly string Path;
	public readonly bool IsRequired;
	public readonly string DefaultValue;

	public ConfigEntry (string label, string description, string category, Author owner, string path, bool isRequired, string defaultValue) { Label = label; Description = description; Category = category; Owner = owner; Path = path; IsRequired = isRequired; DefaultValue = defaultValue; }
}
