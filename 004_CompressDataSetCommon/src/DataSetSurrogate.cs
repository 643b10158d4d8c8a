using System;
using System.Data;

namespace CompressDataSet
{
    /// <summary>
    /// A serializable copy of a DataSet: each table's name, its columns with their types, and its
    /// rows with their values and RowState (original values kept for modified and deleted rows).
    /// </summary>
    [Serializable]
    public class DataSetSurrogate
    {
        private readonly string dataSetName;
        private readonly TableSurrogate[] tables;

        public DataSetSurrogate(DataSet ds)
        {
            dataSetName = ds.DataSetName;
            tables = new TableSurrogate[ds.Tables.Count];
            for (int i = 0; i < tables.Length; i++)
                tables[i] = new TableSurrogate(ds.Tables[i]);
        }

        public DataSet ConvertToDataSet()
        {
            DataSet ds = new DataSet(dataSetName);
            foreach (TableSurrogate t in tables)
                ds.Tables.Add(t.ConvertToDataTable());
            return ds;
        }

        [Serializable]
        private class TableSurrogate
        {
            private readonly string name;
            private readonly string[] columnNames;
            private readonly Type[] columnTypes;
            private readonly DataRowState[] states;
            private readonly object[][] current;
            private readonly object[][] original;

            public TableSurrogate(DataTable dt)
            {
                name = dt.TableName;
                columnNames = new string[dt.Columns.Count];
                columnTypes = new Type[dt.Columns.Count];
                for (int c = 0; c < columnNames.Length; c++)
                {
                    columnNames[c] = dt.Columns[c].ColumnName;
                    columnTypes[c] = dt.Columns[c].DataType;
                }
                states = new DataRowState[dt.Rows.Count];
                current = new object[dt.Rows.Count][];
                original = new object[dt.Rows.Count][];
                for (int r = 0; r < states.Length; r++)
                {
                    DataRow row = dt.Rows[r];
                    states[r] = row.RowState;
                    if (row.RowState != DataRowState.Deleted)
                        current[r] = row.ItemArray;
                    if (row.HasVersion(DataRowVersion.Original))
                        original[r] = Array.ConvertAll(columnNames, c => row[c, DataRowVersion.Original]);
                }
            }

            public DataTable ConvertToDataTable()
            {
                DataTable dt = new DataTable(name);
                for (int c = 0; c < columnNames.Length; c++)
                    dt.Columns.Add(columnNames[c], columnTypes[c]);
                for (int r = 0; r < states.Length; r++)
                {
                    DataRow row = dt.Rows.Add(original[r] ?? current[r]);
                    if (states[r] == DataRowState.Added)
                        continue;
                    row.AcceptChanges();
                    if (states[r] == DataRowState.Deleted)
                        row.Delete();
                    else if (states[r] == DataRowState.Modified)
                        row.ItemArray = current[r];
                }
                return dt;
            }
        }
    }
}
