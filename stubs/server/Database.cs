// Part of the stand-in for the company's web service (customservice): its data, kept in SQLite
// (Mono.Data.Sqlite) in <data folder>/customs.db, created from database/customs.sql on first start,
// and the file store's root, <data folder>/files.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Mono.Data.Sqlite;

namespace CustomsServer
{
    public static class Database
    {
        public static string DataFolder;
        static readonly object gate = new object();

        public static string DbFile { get { return Path.Combine(DataFolder, "customs.db"); } }
        public static string FileRoot { get { return Path.Combine(DataFolder, "files"); } }

        public static void Prepare(string schemaFile)
        {
            Directory.CreateDirectory(FileRoot);
            if (File.Exists(DbFile)) return;
            string fresh = DbFile + ".new";
            File.Delete(fresh);
            using (SqliteConnection c = Open(fresh))
                Command(c, File.ReadAllText(schemaFile)).ExecuteNonQuery();
            File.Move(fresh, DbFile);
        }

        static SqliteConnection Open(string file)
        {
            SqlAdapter.Register();
            SqliteConnection c = new SqliteConnection("Data Source=" + file + ";Version=3;");
            c.Open();
            return c;
        }

        // One request at a time on its own connection (the counters rely on it).
        public static T Use<T>(Func<SqliteConnection, T> work)
        {
            lock (gate)
                using (SqliteConnection c = Open(DbFile))
                    return work(c);
        }

        // A command whose values go in as parameters @p0, @p1, ...
        public static SqliteCommand Command(SqliteConnection c, string sql, params object[] values)
        {
            SqliteCommand cmd = c.CreateCommand();
            cmd.CommandText = sql;
            for (int i = 0; i < values.Length; i++)
                cmd.Parameters.Add(new SqliteParameter("@p" + i, values[i] ?? DBNull.Value));
            return cmd;
        }

        // Every result set of the batch as a table (tableName, tableName1, ...) with typed columns,
        // the way SqlDataAdapter.Fill makes them: unnamed columns become Column1, Column2, ...,
        // a repeated name gets a number, rows come back Unchanged.
        public static DataSet Fill(SqliteCommand cmd, string tableName)
        {
            DataSet ds = new DataSet("NewDataSet");
            using (SqliteDataReader r = cmd.ExecuteReader())
            {
                do
                {
                    if (r.FieldCount == 0) continue;
                    DataTable schema = r.GetSchemaTable();
                    bool any = r.Read();
                    Type[] types = new Type[r.FieldCount];
                    for (int i = 0; i < types.Length; i++) types[i] = r.GetFieldType(i);
                    List<object[]> rows = new List<object[]>();
                    for (; any; any = r.Read())
                    {
                        object[] v = new object[r.FieldCount];
                        r.GetValues(v);
                        rows.Add(v);
                    }
                    DataTable t = ds.Tables.Add(ds.Tables.Count == 0 ? tableName : tableName + ds.Tables.Count);
                    for (int i = 0; i < types.Length; i++)
                    {
                        string name = r.GetName(i);
                        if ((bool)schema.Rows[i]["IsExpression"] && !IsIdentifier(name)) name = "";
                        string unique = name;
                        for (int k = 1; name != "" && t.Columns.Contains(unique); k++) unique = name + k;
                        t.Columns.Add(unique, ColumnType(types[i], rows, i));
                    }
                    foreach (object[] v in rows) t.LoadDataRow(v, true);
                }
                while (r.NextResult());
            }
            return ds;
        }

        // An expression's type is its value's: the first non-null one, text when there is none.
        static Type ColumnType(Type reported, List<object[]> rows, int i)
        {
            if (reported != typeof(object)) return reported;
            foreach (object[] v in rows)
                if (v[i] != DBNull.Value && v[i] != null) return v[i].GetType();
            return typeof(string);
        }

        static bool IsIdentifier(string name)
        {
            if (name.Length == 0 || !(char.IsLetter(name[0]) || name[0] == '_')) return false;
            foreach (char ch in name)
                if (!(char.IsLetterOrDigit(ch) || ch == '_')) return false;
            return true;
        }

        // Adds one to the named counter (made at 1) and returns it.
        public static long Next(SqliteConnection c, string update, string insert, string select, params object[] key)
        {
            if (Command(c, update, key).ExecuteNonQuery() == 0)
                Command(c, insert, key).ExecuteNonQuery();
            return Convert.ToInt64(Command(c, select, key).ExecuteScalar());
        }
    }
}
