/// <summary>
/// Tells SettingBinder which type a setting is saved or loaded as.
/// </summary>
internal enum ValueKind {
	String,
	Boolean,
	Integer
}
