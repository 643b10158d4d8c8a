/*
 * Runs CallService.SaveSql on a DataTable with one unchanged, one modified, one deleted and two
 * added rows. It passes the batch through SqlAdapter.Rewrite and executes it against an in-memory
 * SQLite copy of the same table, then reads every row back. Nothing is sent over the network. The
 * test also expects the column shown___I, which the fee table lacks, to be left out of the batch.
 */
using System;
using System.Data;
using customs_bll;
using CustomsServer;
using Mono.Data.Sqlite;
using Xunit;

namespace Customs.Tests
{
    public class CallServiceTests
    {
        // SaveSql's batch for a table's pending changes, run the way the server stand-in runs ExcStr
        // (SqlAdapter.Rewrite, then SQLite), in memory: no server.
        [Fact]
        public void SaveSqlBatchWritesAddedModifiedAndDeletedRows()
        {
            using (SqliteConnection c = new SqliteConnection("Data Source=:memory:;Version=3;"))
            {
                c.Open();
                Run(c, "create table fee (id integer primary key, name text, amount numeric, made text);"
                    + "insert into fee values (1, 'one', 1, null), (2, 'two', 2, null), (3, 'three', 3, null)");

                DataTable t = new DataTable("fee");
                t.Columns.Add("id", typeof(long));
                t.Columns.Add("name", typeof(string));
                t.Columns.Add("amount", typeof(decimal));
                t.Columns.Add("made", typeof(DateTime));
                t.Columns.Add("shown___I", typeof(string));
                t.Rows.Add(1L, "one", 1m, DBNull.Value, "a");
                t.Rows.Add(2L, "two", 2m, DBNull.Value, "b");
                t.Rows.Add(3L, "three", 3m, DBNull.Value, "c");
                // AcceptChanges makes ids 1 to 3 Unchanged, so only the edits below are pending:
                // id 2 Modified, id 3 Deleted, ids 4 and 5 Added. Id 1 must come through
                // untouched.
                t.AcceptChanges();
                // The apostrophes here and in O'Brien check that string literals are quoted; an
                // unquoted one makes Run throw on the SQL.
                t.Rows[1]["name"] = "it's";
                t.Rows[2].Delete();
                t.Rows.Add(4L, "O'Brien", 4.25m, new DateTime(2024, 5, 6, 7, 8, 9), "d");
                t.Rows.Add(5L, "last", 5m, DBNull.Value, "e");

                // CallService's constructor needs an address; SaveSql sends nothing.
                if (GlobaVariable.Var.url == null) GlobaVariable.Var.url = "http://localhost/";
                string sql = new CallService().SaveSql(t, "fee", "id");

                Assert.DoesNotContain("shown", sql);
                Run(c, SqlAdapter.Rewrite(sql));
                using (SqliteCommand q = new SqliteCommand("select id, name, amount, made from fee order by id", c))
                using (SqliteDataReader r = q.ExecuteReader())
                {
                    // Row joins the columns with a bar. DBNull prints as empty text, so a null
                    // made ends the string with a bar. Amount goes through the invariant culture,
                    // so 4.25 prints with a point on any machine.
                    Assert.Equal("1|one|1|", Row(r));
                    Assert.Equal("2|it's|2|", Row(r));
                    Assert.Equal("4|O'Brien|4.25|2024-05-06 07:08:09", Row(r));
                    Assert.Equal("5|last|5|", Row(r));
                    // Id 3 is absent, so the delete ran, and no extra row was written.
                    Assert.False(r.Read());
                }
            }
        }

        static void Run(SqliteConnection c, string sql)
        {
            using (SqliteCommand cmd = new SqliteCommand(sql, c))
                cmd.ExecuteNonQuery();
        }

        static string Row(SqliteDataReader r)
        {
            Assert.True(r.Read());
            return r.GetValue(0) + "|" + r.GetValue(1) + "|" + Convert.ToString(r.GetValue(2), System.Globalization.CultureInfo.InvariantCulture) + "|" + r.GetValue(3);
        }
    }
}
