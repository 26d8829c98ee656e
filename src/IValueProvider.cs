/// <summary>
/// A contract for a resettable value source with a readiness check.
/// </summary>
internal interface IValueProvider
{
    bool IsReady();
    object GetValue();
    void Reset();
}
