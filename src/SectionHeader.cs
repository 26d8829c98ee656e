/// <summary>
/// Immutable name, description and RecordInfo for a section; EditDialog shows the name as its
/// title, and the exported Header row begins with the name and the description.
/// </summary>
public sealed class SectionHeader
{
    private readonly string name;
    private readonly string description;
    private readonly RecordInfo record;

    public SectionHeader(string name, string description, RecordInfo record)
    {
        this.name = name;
        this.description = description;
        this.record = record;
    }
    public string GetName()
    {
        return name;
    }
    public string GetDescription()
    {
        return description;
    }
    public RecordInfo GetRecord()
    {
        return record;
    }
}
