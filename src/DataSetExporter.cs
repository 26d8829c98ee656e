sealed class DataSetExporter
{
    private ConfigSection source;

    public DataSetExporter(ConfigSection Global)
    {
        SetSource(Global);
    }

    public ConfigSection GetSource()
    {
        return source;
    }

    public void SetSource(ConfigSection Value)
    {
        source = Value;
    }

    public System.Data.DataSet BuildDataSet()
    {
        // Column order matters: row values below are set by index, and index 3 is the int column.
        var ds = new System.Data.DataSet(Resources.GetString(81434664));
        var dt = new System.Data.DataTable(Resources.GetString(81434687));
        dt.Columns.Add(Resources.GetString(81434826), typeof(string));
        dt.Columns.Add(Resources.GetString(81434840), typeof(string));
        dt.Columns.Add(Resources.GetString(81434856), typeof(string));
        dt.Columns.Add(Resources.GetString(81434867), typeof(int));
        dt.Columns.Add(Resources.GetString(81434755), typeof(string));
        dt.Columns.Add(Resources.GetString(81434775), typeof(bool));
        dt.Columns.Add(Resources.GetString(81434814), typeof(string));
        dt.Columns.Add(Resources.GetString(81436495), typeof(string));
        ds.Tables.Add(dt);

        // Only name, description and id are filled; the other five columns stay DBNull.
        var dr = dt.NewRow();
        dr[0] = GetSource().GetHeader().GetName();
        dr[1] = GetSource().GetHeader().GetDescription();
        // Needs a non-null record on the header, or this throws.
        dr[3] = GetSource().GetHeader().GetRecord().Id;
        dt.Rows.Add(dr);

        return ds;
    }

    /// <summary>
    /// Returns a copy with schema only from the clone; the source rows are never changed.
    /// </summary>
    public System.Data.DataTable CopyBoundRows(System.Windows.Forms.BindingSource BndSrc, string TableName, bool Current, System.Data.DataSet ds, System.Data.DataRow[] rows)
    {
        System.Data.DataTable tmp = null;
        System.Data.DataRow row = default, row1;
        int i;

        // clone
        if (ds == null)
        {
            // Only this branch renames the table; a clone from the data set keeps that table's
            // name.
            tmp = ((System.Data.DataTable)BndSrc.DataSource).Clone();
            tmp.TableName = TableName;
        }
                else
        {
            tmp = ds.Tables[TableName].Clone();
        }

        // if specific rows
        if (rows != null)
        {
            int idx;
            foreach (var item in rows)
            {
                // Rows are matched on their Guid Id column; rows not found in the binding source
                // are skipped.
                idx = BndSrc.Find(Resources.GetString(81410356), (System.Guid)item[Resources.GetString(81410356)]);
                if (idx > -1)
                {
                    row = ((System.Data.DataRowView)BndSrc[idx]).Row;
                    row1 = tmp.NewRow();
                    foreach (System.Data.DataColumn col in tmp.Columns)
                    {
                        // Every column of the clone must also exist in the source row, or the
                        // indexer throws.
                        row1[col.ColumnName] = row[col.ColumnName];
                    }
                    tmp.Rows.Add(row1);
                }
            }
        } // if current
        else if (Current)
        {
            row = ((System.Data.DataRowView)BndSrc.Current).Row;
            row1 = tmp.NewRow();
            foreach (System.Data.DataColumn col in tmp.Columns)
            {
                row1[col.ColumnName] = row[col.ColumnName];
            }
            tmp.Rows.Add(row1);
        }
        else // all
        {
            // Follows the binding source's view, so its sort and filter decide which rows are
            // copied.
            for (i = 0; i < BndSrc.Count; i++)
            {
                row = ((System.Data.DataRowView)BndSrc[i]).Row;
                row1 = tmp.NewRow();
                foreach (System.Data.DataColumn col in tmp.Columns)
                {
                    row1[col.ColumnName] = row[col.ColumnName];
                }
                tmp.Rows.Add(row1);
            }
        }

        return tmp;
    }

    /// <summary>
    /// Copies the child rows for each master row, grouped in master-row order.
    /// </summary>
    public System.Data.DataTable CopyRelatedRows(System.Data.DataTable MasterTable, string MasterTableId, System.Data.DataSet ds, string ChildTableName, string ChildTableMasterIdName)
    {
        System.Data.DataRow[] childs;
        System.Data.DataRow row1, row2;
        System.Data.DataTable tmp = ds.Tables[ChildTableName].Clone();

        foreach (System.Data.DataRow row in MasterTable.Rows)
        {
            // get child table rows
            childs = ds.Tables[ChildTableName].Select(string.Format(Resources.GetString(81436503), ChildTableMasterIdName, ((System.Guid)row[MasterTableId]).ToString()));

            for (int i = 0; i < childs.Length; i++)
            {
                row1 = childs[i];

                row2 = tmp.NewRow();
                foreach (System.Data.DataColumn col in tmp.Columns)
                {
                    row2[col.ColumnName] = row1[col.ColumnName];
                }
                tmp.Rows.Add(row2);
            }
        }

        return tmp;
    }
}
