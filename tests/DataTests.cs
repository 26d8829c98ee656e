/*
 * Covers DataSetExporter's table building and row copying, SettingBinder's registry round trip and
 * the list lookups, using small Guid tables.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

public class DataTests
{
    /// <summary>
    /// Every row gets ids[0] as its MasterId, so a, b and c give rows (a, a), (b, a), (c, a); with
    /// no ids the table is empty but still has both columns.
    /// </summary>
    static DataTable Table(string name, params Guid[] ids)
    {
        var table = new DataTable(name);
        table.Columns.Add("Id", typeof(Guid));
        table.Columns.Add("MasterId", typeof(Guid));
        foreach (Guid id in ids)
        {
            table.Rows.Add(id, ids[0]);
        }
        return table;
    }

    [Fact]
    public void BuildDataSetHoldsSectionRow()
    {
        var section = new ConfigSection(new SectionHeader("Main", "Main section", new RecordInfo(7, DateTime.Now, DateTime.Now, (Author)1, "r")));
        DataTable table = new DataSetExporter(section).BuildDataSet().Tables["Header"];
        // The Header table has eight columns, the sixth Boolean, and its single row starts with
        // name, description, DBNull and the record id 7.
        Assert.Equal(8, table.Columns.Count);
        Assert.Equal(typeof(bool), table.Columns[5].DataType);
        Assert.Equal(new object[] { "Main", "Main section", DBNull.Value, 7 }, table.Rows.Cast<DataRow>().Single().ItemArray.Take(4));
    }

    [Fact]
    public void CopyBoundRowsCopiesGivenCurrentOrAll()
    {
        Guid a = Guid.NewGuid(), b = Guid.NewGuid(), c = Guid.NewGuid();
        DataTable table = Table("Items", a, b, c);
        var source = new BindingSource { DataSource = table, Position = 1 };
        var exporter = new DataSetExporter(null);

        // The given rows are out of order and one belongs to another table; the expected c then a
        // shows that row is dropped and the given order kept.
        DataRow[] given = { table.Rows[2], Table("Other", Guid.NewGuid()).Rows[0], table.Rows[0] };
        DataTable copied = exporter.CopyBoundRows(source, "Copy", false, null, given);
        Assert.Equal("Copy", copied.TableName);
        Assert.Equal(new[] { c, a }, copied.Rows.Cast<DataRow>().Select(r => (Guid)r["Id"]));
        // With the flag true only the current row is copied, and Position 1 makes that b.
        Assert.Equal(b, exporter.CopyBoundRows(source, "Copy", true, null, null).Rows.Cast<DataRow>().Single()["Id"]);
        var ds = new DataSet();
        ds.Tables.Add(Table("Items"));
        // With no rows given and a DataSet that holds an Items table, all three bound rows are
        // copied.
        Assert.Equal(3, exporter.CopyBoundRows(source, "Items", false, ds, null).Rows.Count);
    }

    [Fact]
    public void CopyRelatedRowsCopiesChildrenOfEachMaster()
    {
        Guid first = Guid.NewGuid(), second = Guid.NewGuid();
        var ds = new DataSet();
        ds.Tables.Add(Table("Lines", first, Guid.NewGuid()));
        // Lines ends with rows whose MasterId is first, first, second and one unrelated id, so
        // only the first three match the two masters.
        ds.Tables["Lines"].Merge(Table("Lines", second));
        ds.Tables["Lines"].Merge(Table("Lines", Guid.NewGuid()));
        DataTable copied = new DataSetExporter(null).CopyRelatedRows(Table("Masters", first, second), "Id", ds, "Lines", "MasterId");
        Assert.Equal(new[] { first, first, second }, copied.Rows.Cast<DataRow>().Select(r => (Guid)r["MasterId"]));
    }

    [Fact]
    public void SettingBinderKeepsValuesForNextBinder()
    {
        // Test-only key under the current user; the finally block deletes the whole tree.
        const string key = @"Software\caltefen.Tests";
        var saved = new SettingBinder(null, "Group", key);
        saved.Save("Name", ValueKind.String, "value");
        saved.Save("On", ValueKind.Boolean, true);
        saved.Save("Count", ValueKind.Integer, 42);
        // Released before a second binder reads, so the values must come back through a new
        // instance.
        saved.Release();

        var loaded = new SettingBinder(null, "Group", key);
        try
        {
            Assert.Equal("value", loaded.Load("Name", ValueKind.String, ""));
            Assert.Equal(true, loaded.Load("On", ValueKind.Boolean, false));
            Assert.Equal(42, loaded.Load("Count", ValueKind.Integer, 0));
            // A name that was never saved returns the supplied default.
            Assert.Equal(5, loaded.Load("Never", ValueKind.Integer, 5));
        }
        finally
        {
            loaded.Release();
            Registry.CurrentUser.DeleteSubKeyTree(key);
        }
    }

    [Fact]
    public void LookupsFindByNameInAnyCase()
    {
        var entries = new ItemList
        {
            new ConfigEntry("A", "", "", (Author)0, "Data/Path", true, ""),
            new ConfigEntry("B", "", "", (Author)0, "Other", false, ""),
        };
        // SearchByField matches Path ignoring case and returns null when nothing matches;
        // GetFirstNotRequired returns the first entry with IsRequired false.
        Assert.Equal("A", entries.SearchByField("data/PATH").Label);
        Assert.Null(entries.SearchByField("missing"));
        Assert.Equal("B", entries.GetFirstNotRequired().Label);

        var categories = new ItemCollection
        {
            new NamedCategory("Inactive", (Category)1, 0),
            new NamedCategory("Main", Category.Default, 1),
        };
        Assert.Equal("Main", categories.FindByName("MAIN").Name);
        Assert.Null(categories.FindByName("none"));
        // The first item, Inactive, is passed over and Main is returned.
        Assert.Equal("Main", categories.FindFirstActive().Name);

        var records = new RecordList();
        records.GetCompEnum();
        // After GetCompEnum the list holds exactly one record, whose Value is Comp.
        Assert.Equal("Comp", records.Single().Value);
    }

    [Fact]
    public void SettingsDefaultIsOneInstance()
    {
        // Default must hand back the same instance on every call.
        Assert.Same(caltefen.Properties.Settings.Default(), caltefen.Properties.Settings.Default());
    }
}
