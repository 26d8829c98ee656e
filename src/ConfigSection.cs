/// <summary>
/// Holds one SectionHeader; EditDialog titles itself from its header's name.
/// </summary>
public sealed class ConfigSection
{
    private readonly SectionHeader header;

    public ConfigSection(SectionHeader header)
    {
        this.header = header;
    }
    public SectionHeader GetHeader()
    {
        return header;
    }
}
