/*
 * Round-trips a DataSet through DataSetSurrogate, BinaryFormatter and CompressionHelper and back
 * again. It then checks that column types, each row's state and original values, and a table with
 * no rows all survive.
 */
using System.Data;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using CompressDataSet;
using CompressDataSet.Common;
using Xunit;

namespace Customs.Tests
{
    public class CompressDataSetTests
    {
        // The way CallService.ByteToDataset and BatchAdd carry a DataSet: surrogate, BinaryFormatter, deflate.
        [Fact]
        public void DataSetCrossesAsCompressedSurrogateWithTypesAndRowStates()
        {
            DataSet ds = new DataSet("set");
            DataTable t = ds.Tables.Add("T");
            t.Columns.Add("id", typeof(long));
            t.Columns.Add("name", typeof(string));
            t.Columns.Add("when", typeof(System.DateTime));
            t.Rows.Add(1L, "kept", System.DateTime.Today);
            t.Rows.Add(2L, "old", System.DateTime.Today);
            t.Rows.Add(3L, "gone", System.DateTime.Today);
            t.AcceptChanges();
            t.Rows[1]["name"] = "new";
            // After AcceptChanges the rename keeps old as row 2's Original version. The delete
            // leaves row 3 with only an Original version, whose current value would throw on
            // reading, so the assertions read DataRowVersion.Original.
            t.Rows[2].Delete();
            t.Rows.Add(4L, null, System.DBNull.Value);
            // This second table has a decimal column and no rows; it must come back with both.
            ds.Tables.Add("Empty").Columns.Add("x", typeof(decimal));

            MemoryStream ms = new MemoryStream();
            new BinaryFormatter().Serialize(ms, new DataSetSurrogate(ds));
            byte[] packed = new CompressionHelper(CompressionLevel.Fastest).CompressToBytes(ms.ToArray());
            // The decompressing helper is built without a level, so unpacking must not need the
            // Fastest level used for packing.
            byte[] raw = new CompressionHelper().DecompressToBytes(packed);
            DataSet back = (new BinaryFormatter().Deserialize(new MemoryStream(raw)) as DataSetSurrogate).ConvertToDataSet();

            DataTable b = back.Tables["T"];
            Assert.Equal(typeof(long), b.Columns["id"].DataType);
            Assert.Equal(typeof(System.DateTime), b.Columns["when"].DataType);
            // Row order must survive too, since the states are compared index by index.
            Assert.Equal(new[] { DataRowState.Unchanged, DataRowState.Modified, DataRowState.Deleted, DataRowState.Added },
                new[] { b.Rows[0].RowState, b.Rows[1].RowState, b.Rows[2].RowState, b.Rows[3].RowState });
            Assert.Equal("new", b.Rows[1]["name"]);
            Assert.Equal("old", b.Rows[1]["name", DataRowVersion.Original]);
            Assert.Equal("gone", b.Rows[2]["name", DataRowVersion.Original]);
            Assert.Equal(typeof(decimal), back.Tables["Empty"].Columns["x"].DataType);
            Assert.Equal(0, back.Tables["Empty"].Rows.Count);
        }
    }
}
