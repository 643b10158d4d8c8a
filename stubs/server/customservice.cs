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

        #region fee reports and fee calls (the bills, fees and tax bills FeeLogic writes)

        // A saved bill's lines that are not voided; the customer (Customerid) and period (MakeTime,
        // yyyy-MM-dd, the end day included) a report asks for, blank for any.
        const string BillLines = " from t_financial F join t_financial_detail D on D.FinancialId = F.ID"
            + " left join t_customs_declaration C on C.ID = F.CustomsID where F.isSave = '1' and ifnull(D.OptMark, '') <> '3'";
        const string ReceivePayProfit = "ifnull(sum(case F.FeeType when '1' then D.Amount end), 0) as Receive,"
            + " ifnull(sum(case F.FeeType when '2' then D.Amount end), 0) as Pay, ifnull(sum(case F.FeeType when '1' then D.Amount when '2' then -D.Amount end), 0) as Profit";

        static string Match(string column, int p)
        {
            return " and (ifnull(@p" + p + ", '') = '' or " + column + " = @p" + p + ")";
        }

        static string Period(string column, int from, int to)
        {
            return " and (ifnull(@p" + from + ", '') = '' or " + column + " >= @p" + from + ")"
                + " and (ifnull(@p" + to + ", '') = '' or " + column + " < date(@p" + to + ", '+1 day'))";
        }

        static byte[] Report(string sql, params object[] values)
        {
            return Pack(Database.Use(c => Database.Fill(Database.Command(c, sql, values), "Table")));
        }

        // 应收汇总 (flag "1", receivable bills, FeeType '1') and 应付汇总 (flag "0", payable, '2'): bill lines per customer.
        [WebMethod]
        public byte[] SumStillAmt(string arg_csno, string arg_bgdate, string arg_eddate, string arg_flag)
        {
            return Report("select F.Customerid, F.Customername, sum(D.Amount) as Amount" + BillLines + Match("F.Customerid", 0) + Period("F.MakeTime", 1, 2)
                + " and F.FeeType = @p3 group by F.Customerid, F.Customername order by F.Customerid", arg_csno, arg_bgdate, arg_eddate, arg_flag == "1" ? "1" : "2");
        }

        // 账户发生金额: a customer's (Customerid) bills in the period, each with its lines' amount and FeeType.
        [WebMethod]
        public byte[] Account_Log(string arg_accountno, string arg_bgdate, string arg_eddate)
        {
            return Report("select F.ID, F.BillNo, F.MakeTime, F.FeeType, sum(D.Amount) as Amount" + BillLines + " and F.Customerid = @p0" + Period("F.MakeTime", 1, 2)
                + " group by F.ID order by F.MakeTime, F.ID", arg_accountno, arg_bgdate, arg_eddate);
        }

        // 净利润: the period's receivable and payable bill lines, and the difference.
        [WebMethod]
        public byte[] NetProfits(string arg_bgdate, string arg_eddate)
        {
            return Report("select " + ReceivePayProfit + BillLines + Period("F.MakeTime", 0, 1), arg_bgdate, arg_eddate);
        }

        // 利润明细: a declaration's (CustomsID) bill lines per fee item: receivable, payable, difference.
        [WebMethod]
        public byte[] Profit_Detail(long arg_customsid)
        {
            return Report("select D.ServiceItemName, " + ReceivePayProfit + BillLines + " and F.CustomsID = @p0 group by D.ServiceItemName order by D.ServiceItemName", arg_customsid);
        }

        // 统计费用: bill lines of FeeType arg_Feetype per customer and fee item; the customer, the declaration's
        // bill number (t_customs_declaration.BillNo), the bill's period (MakeTime), its creation period
        // (CreateTime) and its audit status (AuditStatus, arg_stype) as asked, blank for any.
        [WebMethod]
        public byte[] StatFee(string arg_csno, string arg_orderno, string arg_billdate_bg, string arg_billdate_ed, string arg_bgdate, string arg_eddate, string arg_Feetype, string arg_stype)
        {
            return Report("select F.Customerid, F.Customername, D.ServiceItemName, sum(D.Amount) as Amount" + BillLines + Match("F.Customerid", 0) + Match("C.BillNo", 1)
                + Period("F.MakeTime", 2, 3) + Period("F.CreateTime", 4, 5) + " and F.FeeType = @p6" + Match("F.AuditStatus", 7)
                + " group by F.Customerid, F.Customername, D.ServiceItemName order by F.Customerid, D.ServiceItemName",
                arg_csno, arg_orderno, arg_billdate_bg, arg_billdate_ed, arg_bgdate, arg_eddate, arg_Feetype, arg_stype);
        }

        // 统计费用明细: the bill lines (F: t_financial, D: t_financial_detail) of FeeType arg_stype that the caller's where text picks.
        [WebMethod]
        public byte[] StatFeeDetail(string arg_where, string arg_stype)
        {
            return Report("select F.ID, F.BillNo, F.Customerid, F.Customername, F.MakeTime, D.ServiceItemName, D.Amount" + BillLines + " and F.FeeType = @p0 "
                + SqlAdapter.Rewrite(arg_where) + " order by F.ID, D.ID", arg_stype);
        }

        // 报关单费用统计: a declaration's tax bills (T_financial_tab) of FeeType arg_stype, their lines per fee item, voided ones left out.
        [WebMethod]
        public byte[] StatTabFee(long arg_bill_mID, string arg_stype)
        {
            return Report("select D.ServiceItemName, sum(D.Amount) as Amount from T_financial_tab T join T_financial_TabDetail D on D.FinancialID = T.id"
                + " where T.customsId = @p0 and T.feetype = @p1 and ifnull(T.OptMark, '') <> '3' and ifnull(D.OptMark, '') <> '3'"
                + " group by D.ServiceItemName order by D.ServiceItemName", arg_bill_mID, arg_stype);
        }

        // 查询报关单费用: a declaration's fees (t_financial_fee) of that FeeType per fee item, or the one asked;
        // the declaration names the customer (arg_csid, arg_csno).
        [WebMethod]
        public byte[] FeeAmt(string arg_csid, string arg_csno, long arg_CustomsID, string arg_feetype, string arg_feename)
        {
            return Report("select F.ServiceItemName, sum(F.Amount) as Amount from t_financial_fee F where F.CustomsId = @p0 and F.FeeType = @p1 and ifnull(F.OptMark, '') <> '3'"
                + Match("F.ServiceItemName", 2) + " group by F.ServiceItemName order by F.ServiceItemName", arg_CustomsID, arg_feetype, arg_feename);
        }

        // 查询拖车费用: a declaration's carry fees (t_financial_fee with a CarryFeeType, InsertCarryFee) of that
        // FeeType, their lines (t_financial_detail) per fee item; arg_CustomstruckID: that carry fee's Id, 0 for all.
        [WebMethod]
        public byte[] FeeAmtDetail(string arg_csid, string arg_csno, long arg_CustomsID, long arg_CustomstruckID, string arg_feetype, string arg_feename)
        {
            return Report("select F.Id, F.CarryFeeType, F.CarryFeeTypeName, D.ServiceItemName, sum(D.Amount) as Amount from t_financial_fee F join t_financial_detail D on D.FinancialId = F.FinancialId"
                + " where F.CustomsId = @p0 and F.FeeType = @p2 and F.CarryFeeType is not null and ifnull(D.OptMark, '') <> '3' and (@p1 = 0 or F.Id = @p1)"
                + Match("D.ServiceItemName", 3) + " group by F.Id, D.ServiceItemName order by F.Id, D.ServiceItemName", arg_CustomsID, arg_CustomstruckID, arg_feetype, arg_feename);
        }

        // 生成报关单费用: the declaration gets a receivable fee (t_financial_fee, FeeType '1', not yet confirmed:
        // isSave '0') for each declaration item of the fee table (t_bs_SysService, isCS '1') it does not have yet.
        [WebMethod]
        public void GetCsFee(long arg_customsid, string arg_username)
        {
            DataTable items = Database.Use(c => Database.Fill(Database.Command(c, "select ServiceItemCode, ServiceItemName, accountingrate, Price from t_bs_SysService s"
                + " where isCS = '1' and not exists (select 1 from t_financial_fee f where f.CustomsId = @p0 and f.FeeType = '1' and f.ServiceItemName = s.ServiceItemName)",
                arg_customsid), "Table")).Tables[0];
            foreach (DataRow r in items.Rows)
            {
                long id = GetTableId("t_financial_fee");
                Database.Use(c => Database.Command(c, "insert into t_financial_fee (Id, FinancialId, CustomsId, FeeType, ObjectCode, ServiceItemName, UnitPrice, Price, Number, Amount,"
                    + " OptMark, isSave, IsStatistics, Maker, MakeTime, CreateTime) values (@p0, @p0, @p1, '1', @p2, @p3, @p4, @p5, 1, @p5, '1', '0', 1, @p6, @p7, @p7)",
                    id, arg_customsid, r[0], r[1], r[2], r[3], arg_username, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")).ExecuteNonQuery());
            }
        }

        // 确认收费: that fee (t_financial_fee.Id) is confirmed (isSave '1').
        [WebMethod]
        public void SetValidFee(long arg_fee_did)
        {
            Database.Use(c => Database.Command(c, "update t_financial_fee set isSave = '1' where Id = @p0", arg_fee_did).ExecuteNonQuery());
        }

        // 重算: nothing in the code says what it recomputes; a plain stand-in that takes the call and changes nothing.
        [WebMethod]
        public void ComputeData(string arg_type)
        {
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
