// Part of the stand-in for the company's web service (customservice): the web methods, named and
// shaped as the client's proxy (002_customsbll/src/customswebservice) calls them.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Web.Services;
using CompressDataSet;
using CompressDataSet.Common;

namespace CustomsServer
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(Name = "customserviceSoap", ConformsTo = WsiProfiles.BasicProfile1_1)]
    public class customservice : WebService
    {
        #region session

        // A sealed account (userstatus "0", FrmSeal) gets no row.
        [WebMethod]
        public DataSet Login(string userno, string pwd)
        {
            return Database.Use(c => Database.Fill(Database.Command(c,
                "select userid, userno, username, userstatus, workgroupid, ifaudit, iftab, ifdel, salesrole"
                + " from uf_tab_user where userno = @p0 and password = @p1 and ifnull(userstatus, '') <> '0'", userno, pwd), "Table"));
        }

        // The licence question: this stand-in holds no licence, so the answer is always "not registered".
        [WebMethod]
        public string IsReg()
        {
            return "0";
        }

        // The address this service answers on.
        [WebMethod]
        public string IPaddress()
        {
            return Context.Request.ServerVariables["LOCAL_ADDR"];
        }

        #endregion

        #region SQL

        [WebMethod]
        public byte[] ReturnDataSet(string tempStrSQL, string tempTableName)
        {
            return Pack(Query(tempStrSQL, string.IsNullOrEmpty(tempTableName) ? "Table" : tempTableName));
        }

        [WebMethod]
        public byte[] ReturnDataTable(string tempStrSQL)
        {
            return Pack(Query(tempStrSQL, "Table"));
        }

        [WebMethod]
        public int ExecuteSql(string tempStrSQL)
        {
            return Database.Use(c => Procedures.Run(c, tempStrSQL) ?? Database.Command(c, SqlAdapter.Rewrite(tempStrSQL)).ExecuteNonQuery());
        }

        // "<rows affected>|OK", or "0|<error>".
        [WebMethod]
        public string ExcStr(string arg_sql)
        {
            try
            {
                return ExecuteSql(arg_sql) + "|OK";
            }
            catch (Exception e)
            {
                return "0|" + e.Message;
            }
        }

        // The first column of the first row, "" when there is none.
        [WebMethod]
        public string ReturnString(string tempStrSQL)
        {
            DataSet ds = Query(tempStrSQL, "Table");
            return ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0 ? Convert.ToString(ds.Tables[0].Rows[0][0]) : "";
        }

        // The next id for that name (a table's, or any other).
        [WebMethod]
        public long GetTableId(string arg_tablename)
        {
            return Database.Use(c => NextId(c, arg_tablename));
        }

        public static long NextId(Mono.Data.Sqlite.SqliteConnection c, string name)
        {
            return Database.Next(c,
                "update uf_tab_tableid set lastid = lastid + 1 where tablename = @p0",
                "insert into uf_tab_tableid (tablename, lastid) values (@p0, 1)",
                "select lastid from uf_tab_tableid where tablename = @p0", name);
        }

        // The next document number for that type: the type, the date, a four-digit number counted per day.
        [WebMethod]
        public string GetBillNo(string arg_type)
        {
            string day = DateTime.Now.ToString("yyyyMMdd");
            long no = Database.Use(c => Database.Next(c,
                "update uf_tab_billno set lastno = lastno + 1 where billtype = @p0 and billdate = @p1",
                "insert into uf_tab_billno (billtype, billdate, lastno) values (@p0, @p1, 1)",
                "select lastno from uf_tab_billno where billtype = @p0 and billdate = @p1", arg_type, day));
            return arg_type + day + no.ToString("0000");
        }

        static DataSet Query(string sql, string tableName)
        {
            return Database.Use(c => Database.Fill(Database.Command(c, SqlAdapter.Rewrite(sql)), tableName));
        }

        // The way CallService.ByteToDataset reads it: DataSetSurrogate, BinaryFormatter, CompressionHelper.
        static byte[] Pack(DataSet ds)
        {
            MemoryStream ms = new MemoryStream();
            new BinaryFormatter().Serialize(ms, new DataSetSurrogate(ds));
            return new CompressionHelper(CompressionLevel.Fastest).CompressToBytes(ms.ToArray());
        }

        #endregion

        #region file store (paths relative to <data folder>/files, '\' or '/')

        static string Local(string direct, string fileName = "")
        {
            string rel = ((direct ?? "") + "/" + (fileName ?? "")).Replace('\\', '/').Trim('/');
            return Path.GetFullPath(Path.Combine(Database.FileRoot, rel));
        }

        [WebMethod]
        public bool FileExists(string direct, string fileName)
        {
            return File.Exists(Local(direct, fileName));
        }

        // The file's bytes, GZip-compressed.
        [WebMethod]
        public byte[] Compress(string direct, string fileName)
        {
            byte[] data = File.ReadAllBytes(Local(direct, fileName));
            MemoryStream ms = new MemoryStream();
            using (System.IO.Compression.GZipStream zip = new System.IO.Compression.GZipStream(ms, System.IO.Compression.CompressionMode.Compress, true))
                zip.Write(data, 0, data.Length);
            return ms.ToArray();
        }

        // Writes the GZip-compressed data as that file; returns the file's length.
        [WebMethod]
        public int Decompress(byte[] data, string direct, string fileName)
        {
            string path = Local(direct, fileName);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (FileStream fs = new FileStream(path, FileMode.Create))
            {
                using (System.IO.Compression.GZipStream zip = new System.IO.Compression.GZipStream(new MemoryStream(data), System.IO.Compression.CompressionMode.Decompress))
                    zip.CopyTo(fs);
                return (int)fs.Length;
            }
        }

        [WebMethod]
        public void DelFile(string direct, string fileName)
        {
            File.Delete(Local(direct, fileName));
        }

        [WebMethod]
        public void RenameFile(string direct, string olefilename, string newfilename)
        {
            File.Move(Local(direct, olefilename), Local(direct, newfilename));
        }

        // The program's update (FrmFileup): kept as Update/UpdateFile in the file store, each upload
        // counting the version up by one.
        [WebMethod]
        public void InsertUpdateFile(byte[] bytes)
        {
            string path = Local("Update", "UpdateFile");
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, bytes);
            Database.Use(c => NextId(c, "UpdateFile"));
        }

        // The number of updates uploaded, 0 before the first.
        [WebMethod]
        public int GetVersion()
        {
            return Database.Use(c => Convert.ToInt32(Database.Command(c,
                "select ifnull(max(lastid), 0) from uf_tab_tableid where tablename = @p0", "UpdateFile").ExecuteScalar()));
        }

        // A copy of the database as backup/customs_<yyyyMMddHHmmss>.db in the data folder; its path.
        [WebMethod]
        public string BackupDataBase()
        {
            string file = Path.Combine(Database.DataFolder, "backup", "customs_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".db");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            return Database.Use(c => { File.Copy(Database.DbFile, file); return file; });
        }

        // The folder's files: name, length, last write time.
        [WebMethod]
        public byte[] GetFiles(string direct)
        {
            DataSet ds = new DataSet("NewDataSet");
            DataTable t = ds.Tables.Add("Table");
            t.Columns.Add("name", typeof(string));
            t.Columns.Add("length", typeof(long));
            t.Columns.Add("lastwritetime", typeof(DateTime));
            foreach (FileInfo f in new DirectoryInfo(Local(direct)).GetFiles())
                t.Rows.Add(f.Name, f.Length, f.LastWriteTime);
            ds.AcceptChanges();
            return Pack(ds);
        }

        // 1 when made, 0 when it was there.
        [WebMethod]
        public int CreateFolder(string direct)
        {
            if (Directory.Exists(Local(direct))) return 0;
            Directory.CreateDirectory(Local(direct));
            return 1;
        }

        // 1 when removed with all it held, 0 when it was not there.
        [WebMethod]
        public int DelFolder(string direct)
        {
            if (!Directory.Exists(Local(direct))) return 0;
            Directory.Delete(Local(direct), true);
            return 1;
        }

        // The names of the folder's subfolders.
        [WebMethod]
        public string[] GetDirectories(string direct)
        {
            string[] dirs = Directory.GetDirectories(Local(direct));
            for (int i = 0; i < dirs.Length; i++) dirs[i] = Path.GetFileName(dirs[i]);
            Array.Sort(dirs, StringComparer.Ordinal);
            return dirs;
        }

        // 1 when moved, 0 when there was no such folder.
        [WebMethod]
        public int RenameFolder(string OldDirect, string NewDirect)
        {
            if (!Directory.Exists(Local(OldDirect))) return 0;
            Directory.Move(Local(OldDirect), Local(NewDirect));
            return 1;
        }

        #endregion

        #region declaration XML (CustomsLogic.CreateReportXml, OparateXML)

        // The single-window data of the declaration whose cu_customsid this is, in the order
        // EndorsementVerification and OparateXML.WriteSingleXML read it: the declaration, the message
        // and its goods as ReadyXml readied them, the head with its transport, the goods lines, the
        // declaration again (CU_SCECP, NOTE, NOTEPACK, INWARDGZINFO).
        [WebMethod]
        public byte[] SingleXML(long arg_customsid)
        {
            return Pack(Query(arg_customsid, "select * from customs where cu_customsid = @p0",
                "select * from customsxml where customsxml_customsid = @p0",
                "select * from gcodexmlinfo where customsxml_customsid = @p0",
                "select c.*, t.* from customs c left join customstransport t on t.customsid = c.customsid where c.cu_customsid = @p0",
                "select g.* from customsgoods g join customs c on g.customsid = c.customsid where c.cu_customsid = @p0 order by g.line_no",
                "select * from customs where cu_customsid = @p0"));
        }

        // The merged declaration's data in the order OparateXML.WriteToSwXml reads it: the
        // declaration, the message ReadyXml readied (its head), then the tb_ tables by customsid.
        [WebMethod]
        public byte[] CustomsXML(long arg_customsid)
        {
            List<string> sql = new List<string> { "select * from customs where cu_customsid = @p0", "select * from customsxml where customsxml_customsid = @p0" };
            foreach (string t in new[] { "tb_decmaindata", "tb_decinvoice", "tb_dechead", "tb_cop", "tb_decminufact", "tb_decpack", "tb_decpayway",
                "tb_devices", "tb_attach", "tb_markdata", "tb_inventory", "tb_inventoryhead", "tb_inventory_dblimit", "tb_inventory_dblob" })
                sql.Add("select * from " + t + " where customsid = @p0");
            return Pack(Query(arg_customsid, sql.ToArray()));
        }

        // An attachment of the declaration, kept where OparateXML reads it back (tb_decmarklob).
        [WebMethod]
        public void InsertDecMarkLob(string arg_customsid, string arg_AttachName, byte[] arg_bytes)
        {
            Database.Use(c => Database.Command(c, "insert into tb_decmarklob (customsdetailid, filename, lobdata) values (@p0, @p1, @p2)",
                arg_customsid, arg_AttachName, arg_bytes).ExecuteNonQuery());
        }

        // One result set (Table, Table1, ...) per statement, each taking the id as @p0.
        static DataSet Query(long id, params string[] sql)
        {
            return Database.Use(c => Database.Fill(Database.Command(c, string.Join(";\n", sql), id), "Table"));
        }

        #endregion
    }
}
