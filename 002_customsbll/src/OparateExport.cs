/*
 * Builds, reads, deletes and saves export check bills held in ciqexportchk with their detail lines
 * in ciqexportchkdetail. AddRow and RetrieveRow both return a DataSet whose Tables[0] holds the
 * header and whose Tables[1] holds the details. SaveData depends on that order. ClearDef and
 * Setdef adjust regdefqty on detail rows directly in the database, outside any DataSet.
 */
using System;
using System.Linq;
using System.Data;
using GlobaVariable;
namespace customs_bll
{
    public class OparateExport
    {
        CallService Op = null;
        public OparateExport()
        {
            Op = new CallService();
        }
        /// <summary>
        /// Adds the header columns to the caller's table; calling it twice on the same table
        /// throws, because the column names would repeat.
        /// </summary>
        public void IniExport(DataTable arg_table)
        {
            arg_table.Columns.Add("exportid", System.Type.GetType("System.Int64"));
            arg_table.Columns.Add("status", System.Type.GetType("System.String"));
            arg_table.Columns.Add("exportno", System.Type.GetType("System.String"));
            arg_table.Columns.Add("grosswt", System.Type.GetType("System.Decimal"));
            arg_table.Columns.Add("certinvqty", System.Type.GetType("System.Decimal"));
            arg_table.Columns.Add("certnum", System.Type.GetType("System.String"));
            arg_table.Columns.Add("invqty", System.Type.GetType("System.String"));
            arg_table.Columns.Add("cutaccqty", System.Type.GetType("System.String"));
            arg_table.Columns.Add("custoqty", System.Type.GetType("System.String"));
            arg_table.Columns.Add("lockstockqty", System.Type.GetType("System.String"));
            arg_table.Columns.Add("regaccqty", System.Type.GetType("System.String"));
            arg_table.Columns.Add("indefqty", System.Type.GetType("System.String"));
            arg_table.Columns.Add("cutdefqty", System.Type.GetType("System.String"));
            arg_table.Columns.Add("regdefqty", System.Type.GetType("System.String"));
        }
        /// <summary>
        /// Shares exportid with the header layout, which is how detail lines point to their bill.
        /// </summary>
        public void IniExportdetail(DataTable arg_table)
        {
            arg_table.Columns.Add("exportdetailid", System.Type.GetType("System.Int64"));
            arg_table.Columns.Add("exportid", System.Type.GetType("System.Int64"));
            arg_table.Columns.Add("status", System.Type.GetType("System.String"));
            arg_table.Columns.Add("certifyitemno", System.Type.GetType("System.Decimal"));
            arg_table.Columns.Add("preitemno", System.Type.GetType("System.Decimal"));
            arg_table.Columns.Add("certpackqty", System.Type.GetType("System.Decimal"));
            arg_table.Columns.Add("usedqty", System.Type.GetType("System.String"));
            arg_table.Columns.Add("netwt", System.Type.GetType("System.String"));
            arg_table.Columns.Add("netunits", System.Type.GetType("System.String"));
            arg_table.Columns.Add("conv", System.Type.GetType("System.String"));
            arg_table.Columns.Add("usedunits", System.Type.GetType("System.String"));
            arg_table.Columns.Add("regdefqty", System.Type.GetType("System.String"));
        }
        /// <summary>
        /// 新增
        /// </summary>
        /// <returns></returns>
        public DataSet AddRow()
        {
            long ll_tableid = 0;
            DateTime ldt_server;
            DataSet l_ds = new DataSet();
            // The header table is added first and the detail table second, matching the index
            // order SaveData uses.
            DataTable l_table = new DataTable();
            DataTable l_tabledetail = new DataTable();
            IniExport(l_table);
            IniExportdetail(l_tabledetail);
            l_ds.Tables.Add(l_table);
            l_ds.Tables.Add(l_tabledetail);
            DataRow l_row = l_table.NewRow();

            // The new bill's id is allocated under the ciqexportchk name before any save.
            ll_tableid = Op.GetTableId("ciqexportchk");
            ldt_server = Op.GetServerDate();
            l_row["exportid"] = ll_tableid;
            // Twelve digits taken from the server clock down to the second; two bills created in
            // the same second get the same number.
            l_row["exportno"] = ldt_server.ToString("yyMMddHHmmss");
            // The current user name is kept in the cutdefqty column.
            l_row["cutdefqty"] = GlobaVariable.Var.Username;

            l_row["certinvqty"] = 1;
            l_row["status"] = "N";
            // Only the header gets a row; the detail table starts empty.
            l_table.Rows.Add(l_row);
            return l_ds;
        }
        /// <summary>
        /// 列表
        /// </summary>
        /// <param name="Arg_where"></param>
        /// <returns></returns>
        public DataTable RetrieveList(string Arg_where)
        {
            string ls_where = "select * from ciqexportchk where 1=1 " + Arg_where;
            // Newest bills come first.
            ls_where += " order by createtime desc";
            return Op.GetDt(ls_where);
        }
        /// <summary>
        /// 档案
        /// </summary>
        /// <param name="Arg_exportID"></param>
        /// <returns></returns>
        public DataSet RetrieveRow(long Arg_exportID)
        {
            string ls_where = "select * from ciqexportchk where exportid=" + Arg_exportID.ToString();
            // Two statements run in one call: the header first, then its details sorted by
            // certifyitemno.
            ls_where += " ; select * from ciqexportchkdetail where exportid=" + Arg_exportID.ToString() + " order by certifyitemno";
            DataSet l_ds = new DataSet();
            l_ds = Op.GetDs(ls_where);
            return l_ds;

        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="arg_ExportID"></param>
        /// <returns></returns>
        public int DelBill(long arg_ExportID)
        {
            int li_rt;
            string ls_where = "delete from ciqexportchkdetail where exportid=" + arg_ExportID.ToString();
            // Detail rows are deleted before the header, so no line is left behind for a bill that
            // no longer exists.
            ls_where += "; delete from ciqexportchk where exportid =" + arg_ExportID.ToString();
            li_rt = Op.ExcStr(ls_where);
            return li_rt;
        }
        public int ClearDef(string arg_storetype, long arg_csid)
        {
            int li_rt;
            string ls_sql;
            // arg_storetype is spliced in as a column name, so it cannot be quoted; only a
            // non-empty run of letters, digits and underscores passes, and null or "a b" returns 0
            // without running anything.
            if (!System.Text.RegularExpressions.Regex.IsMatch(arg_storetype ?? "", "^[A-Za-z0-9_]+$"))
            {
                return 0;
            }
            // Applies to every detail row whose exreg01 equals arg_csid, across all bills,
            // wherever the named column is not null.
            ls_sql = "update ciqexportchkdetail set regdefqty=0 where exreg01=" + arg_csid.ToString() + " and  " + arg_storetype + " is not null ";
            li_rt = Op.ExcStr(ls_sql);
            return li_rt;
        }
        public int Setdef(string arg_storetype, long arg_csid, long arg_Exportid)
        {
            int li_rt;
            string ls_sql;
            if (!System.Text.RegularExpressions.Regex.IsMatch(arg_storetype ?? "", "^[A-Za-z0-9_]+$"))
            {
                return 0;
            }
            // Copies usedqty into regdefqty for matching rows, but unlike ClearDef it is limited
            // to one bill by the exportid condition below.
            ls_sql = "update ciqexportchkdetail set regdefqty=usedqty where exreg01=" + arg_csid.ToString() + " and  " + arg_storetype + " is not null ";
            ls_sql += "  and exportid=" + arg_Exportid.ToString();
            li_rt = Op.ExcStr(ls_sql);
            return li_rt;
        }
        /// <summary>
        /// 存档
        /// </summary>
        /// <param name="Arg_Set"></param>
        /// <returns></returns>
        public int SaveData(DataSet Arg_Set)
        {
            string lpSql = "";
            int li_rt = 0;
            lpSql = Op.SaveSql(Arg_Set.Tables[0], "ciqexportchk", "exportid");
            // The header and detail statements are joined into one string and sent in a single
            // ExcStr call; if both are empty, nothing runs and 0 is returned.
            lpSql += Op.SaveSql(Arg_Set.Tables[1], "ciqexportchkdetail", "exportdetailid");
            
            if (lpSql.Length > 0)
            {
                try
                {
                    li_rt = Op.ExcStr(lpSql);
                    if (li_rt > 0)
                    {
                        // A positive result accepts changes on both tables at once; on 0 or -1
                        // both stay pending.
                        Arg_Set.AcceptChanges();
                    }
                }
                catch (Exception)
                {
                    li_rt = -1;
                }
            }
            return li_rt;
        }
    }
}
