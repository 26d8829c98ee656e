/*
 * Opens one file for both reading and writing and offers typed reads plus string writes over it.
 */
using System;
using System.IO;

public sealed class BinaryStream
{
    private readonly BinaryReader reader;
    private readonly BinaryWriter writer;

    public BinaryStream(string fileName)
    {
        // Reader and writer share this one FileStream and so share its position; OpenOrCreate
        // makes a missing file empty instead of failing.
        FileStream file = new FileStream(fileName, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
        reader = new BinaryReader(file);
        writer = new BinaryWriter(file);
    }
    public void Write(string value)
    {
        writer.Write(value);
    }
    public void Flush()
    {
        writer.Flush();
    }
    public uint ReadUInt32()
    {
        return reader.ReadUInt32();
    }
    public int ReadInt32()
    {
        return reader.ReadInt32();
    }
    public DateTime ReadDateTime()
    {
        // Decodes the Int64 that DateTime.ToBinary produces, which is how the entries file stores
        // its times.
        return DateTime.FromBinary(reader.ReadInt64());
    }
    public byte ReadByte()
    {
        return reader.ReadByte();
    }
    public string ReadString()
    {
        return reader.ReadString();
    }
}
