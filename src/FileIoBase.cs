public abstract class FileIoBase
{
    protected BinaryStream oj(string fileName, bool exclusive)
    {
        return new BinaryStream(fileName);
    }
    protected ConfigEntry oj(BinaryStream stream)
    {
        return new ConfigEntry(stream.bqe(), stream.bqe(), stream.bqe(), (Author)stream.bpy(), stream.bqe(), stream.bpy() != 0, stream.bqe());
    }
}
