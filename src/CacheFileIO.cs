/// <summary>
/// Reads and writes a cache file's header and entry table through streams that the base class's
/// Open returns, each selected by a resource string. WriteHeader flushes after writing, while the
/// two readers flush before parsing. ReadEntries reads a record count, then that many fixed-order
/// records.
/// </summary>
public sealed class CacheFileIO : FileIoBase
{
    public void WriteHeader(string header)
    {
        BinaryStream stream = Open(Resources.GetString(81407982), false);
        stream.Write(header);
        stream.Flush();
    }

    public ConfigEntry ReadHeader()
    {
        BinaryStream stream = Open(Resources.GetString(81407998), false);
        stream.Flush();
        return this.ReadEntry(stream);
    }

    public EntryList ReadEntries()
    {
        BinaryStream stream = Open(Resources.GetString(81407876), false);
        stream.Flush();

        // The count prefixes the records, so a count of zero yields an empty list.
        uint count = stream.ReadUInt32();
        EntryList list = new EntryList();
        for (int i = 0; i < count; i++)
        {
            // Each record's field order must match the writer's order: id, two dates, one author
            // byte, then text.
            int id = stream.ReadInt32();
            System.DateTime firstDate = stream.ReadDateTime();
            System.DateTime secondDate = stream.ReadDateTime();
            Author author = (Author)stream.ReadByte();
            string text = stream.ReadString();

            RecordInfo record = new RecordInfo(id, firstDate, secondDate, author, text);
            list.Add(record);
        }

        return list;
    }
}
