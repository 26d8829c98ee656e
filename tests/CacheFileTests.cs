/*
 * Checks CacheFileIO against files written field by field with BinaryWriter in the layout it
 * reads, with each test running inside its own empty temp folder.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

public class CacheFileTests : IDisposable
{
    readonly string previous = Environment.CurrentDirectory;
    readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;

    public CacheFileTests()
    {
        // The cache files are opened by relative name, so switching the current directory points
        // them at this test's folder.
        Environment.CurrentDirectory = folder;
    }

    public void Dispose()
    {
        // Restored before the delete, because Windows will not remove a process's current
        // directory.
        Environment.CurrentDirectory = previous;
        Directory.Delete(folder, true);
    }

    static BinaryWriter Writer(string fileName)
    {
        return new BinaryWriter(File.Create(fileName));
    }

    [Fact]
    public void WriteHeaderThroughWindowTarget()
    {
        using (var form = new MainForm())
        {
            form.SetActiveTarget(new CacheFileIO());
            form.GetActiveTarget().WriteHeader("cache v1");
        }
        // Shared read-write access lets this open succeed while the BinaryStream, which uses
        // FileShare.ReadWrite, may still hold the file.
        using (var reader = new BinaryReader(new FileStream("header.dat", FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
        {
            Assert.Equal("cache v1", reader.ReadString());
        }
    }

    [Fact]
    public void ReadHeaderReadsEntryAgain()
    {
        using (BinaryWriter writer = Writer("entry.dat"))
        {
            writer.Write("Label");
            writer.Write("Description");
            writer.Write("Category");
            // Byte 3 comes back as (Author)3, and byte 1 below comes back as IsRequired true.
            writer.Write((byte)3);
            writer.Write("Some/Path");
            writer.Write((byte)1);
            writer.Write("Default");
        }
        var io = new CacheFileIO();
        io.ReadHeader();
        // Only the second ReadHeader result is checked, so a repeated read must still return the
        // entry from the start of the file.
        ConfigEntry entry = io.ReadHeader();
        Assert.Equal(new object[] { "Label", "Description", "Category", (Author)3, "Some/Path", true, "Default" },
            new object[] { entry.Label, entry.Description, entry.Category, entry.Owner, entry.Path, entry.IsRequired, entry.DefaultValue });
    }

    [Fact]
    public void ReadEntriesReadsEachRecord()
    {
        DateTime created = new DateTime(2026, 1, 2, 3, 4, 5), modified = created.AddDays(1);
        using (BinaryWriter writer = Writer("entries.dat"))
        {
            // Layout: a uint count, then for each record an int id, two ToBinary longs, a creator
            // byte and a label string.
            writer.Write(2u);
            for (int id = 1; id <= 2; id++)
            {
                writer.Write(id);
                writer.Write(created.ToBinary());
                writer.Write(modified.ToBinary());
                writer.Write((byte)id);
                writer.Write("record " + id);
            }
        }
        EntryList list = new CacheFileIO().ReadEntries();
        // Each string joins Id, Creator as int and Label, so record 1 gives 1 1 record 1.
        Assert.Equal(new[] { "1 1 record 1", "2 2 record 2" }, list.Select(r => r.Id + " " + (int)r.Creator + " " + r.Label));
        Assert.All(list, r => Assert.Equal(new[] { created, modified }, new[] { r.CreatedOn, r.ModifiedOn }));
    }
}
