/// <summary>
/// ReadEntry reads a ConfigEntry in file order: three strings, an Author byte, a string, a flag
/// byte (nonzero is true) and a string.
/// </summary>
public abstract class FileIoBase
{
    protected BinaryStream Open(string fileName, bool exclusive)
    {
        return new BinaryStream(fileName);
    }
    protected ConfigEntry ReadEntry(BinaryStream stream)
    {
        return new ConfigEntry(stream.ReadString(), stream.ReadString(), stream.ReadString(), (Author)stream.ReadByte(), stream.ReadString(), stream.ReadByte() != 0, stream.ReadString());
    }
}
