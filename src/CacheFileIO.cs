public sealed class CacheFileIO : FileIoBase
{
    public void WriteHeader(string header)
    {
        BinaryStream stream = oj(Resources.GetString(81407982), false);
        stream.arr(header);
        stream.bqr();
    }

    public ConfigEntry ReadHeader()
    {
        BinaryStream stream = oj(Resources.GetString(81407998), false);
        stream.bqr();
        return this.oj(stream);
    }

    public EntryList ReadEntries()
    {
        BinaryStream stream = oj(Resources.GetString(81407876), false);
        stream.bqr();

        uint count = stream.bqi();
        EntryList list = new EntryList();
        for (int i = 0; i < count; i++)
        {
            int id = stream.bpz();
            System.DateTime firstDate = stream.bqf();
            System.DateTime secondDate = stream.bqf();
            Author author = (Author)(stream.bpy());
            string text = stream.bqe();

            RecordInfo record = new RecordInfo(id, firstDate, secondDate, author, text);
            list.Add(record);
        }

        return list;
    }
}
