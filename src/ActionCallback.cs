/// <summary>
/// A parameterless, void-returning callback type that can be stored and invoked later.
/// </summary>
internal delegate void ActionCallback();
