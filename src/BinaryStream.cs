using System;
using System.IO;

public sealed class BinaryStream
{
    private readonly BinaryReader reader;
    private readonly BinaryWriter writer;

    public BinaryStream(string fileName)
    {
        FileStream file = new FileStream(fileName, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
        reader = new BinaryReader(file);
        writer = new BinaryWriter(file);
    }
    public void arr(string value)
    {
        writer.Write(value);
    }
    public void bqr()
    {
        writer.Flush();
    }
    public uint bqi()
    {
        return reader.ReadUInt32();
    }
    public int bpz()
    {
        return reader.ReadInt32();
    }
    public DateTime bqf()
    {
        return DateTime.FromBinary(reader.ReadInt64());
    }
    public byte bpy()
    {
        return reader.ReadByte();
    }
    public string bqe()
    {
        return reader.ReadString();
    }
}
