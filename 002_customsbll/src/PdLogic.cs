/*
 * Builds SQL text for the o_pdentent table and its related lookup tables, hands it to one
 * CallService instance, and returns the results as DataTables or DataSets. IniClient defines the
 * client-side column layout, and InsertRow uses it to produce a blank row for a new record.
 * RetrieveRow loads one stored record, and SaveData passes the edited first table back to
 * op.SaveSql keyed on tableID. Most query methods append a caller-supplied fragment after "WHERE
 * 1=1", so callers pass either an empty string or text beginning with " AND ".
 */
using System;
using System.Data;


namespace customs_bll
{
    public class PdLogic
    {
        /// <summary>
        /// The CallService created in the constructor; every query, id request and save in this
        /// class goes through it.
        /// </summary>
        CallService op;

        public PdLogic()
        {
            op = new CallService();
        }

        /// <summary>
        /// Adds 23 typed columns. tableID is Int64; 记录ID and the three flag or type columns are
        /// Int32; 判单时间 is DateTime; the rest are String. Call it only on a table that does not
        /// already have these columns, because adding a duplicate column name throws
        /// DuplicateNameException.
        /// </summary>
        public void IniClient(DataTable arg_table)
        {
            arg_table.Columns.Add("tableID", System.Type.GetType("System.Int64"));
            arg_table.Columns.Add("表名", System.Type.GetType("System.String"));
            arg_table.Columns.Add("记录ID", System.Type.GetType("System.Int32"));
            arg_table.Columns.Add("判单单位", System.Type.GetType("System.String"));
            arg_table.Columns.Add("判单法律依据", System.Type.GetType("System.String"));
            arg_table.Columns.Add("附件", System.Type.GetType("System.String"));
            arg_table.Columns.Add("布控ID", System.Type.GetType("System.String"));
            arg_table.Columns.Add("查验ID", System.Type.GetType("System.String"));
            arg_table.Columns.Add("监管场所", System.Type.GetType("System.String"));
            arg_table.Columns.Add("判单人", System.Type.GetType("System.String"));
            arg_table.Columns.Add("判单日期", System.Type.GetType("System.String"));
            arg_table.Columns.Add("审核人", System.Type.GetType("System.String"));
            arg_table.Columns.Add("审核日期", System.Type.GetType("System.String"));
            arg_table.Columns.Add("调节人", System.Type.GetType("System.String"));
            arg_table.Columns.Add("调节日期", System.Type.GetType("System.String"));
            arg_table.Columns.Add("判单原因", System.Type.GetType("System.String"));
            arg_table.Columns.Add("调节标志", System.Type.GetType("System.Int32"));
            arg_table.Columns.Add("审核标志", System.Type.GetType("System.Int32"));
            arg_table.Columns.Add("判单价类型", System.Type.GetType("System.Int32"));
            arg_table.Columns.Add("布控处理手章", System.Type.GetType("System.String"));


            arg_table.Columns.Add("判单时间", System.Type.GetType("System.DateTime"));

            arg_table.Columns.Add("判单处室ID", System.Type.GetType("System.String"));
            arg_table.Columns.Add("其他处室人员ID", System.Type.GetType("System.String"));
        }


        /// <summary>
        /// Returns a one-table DataSet holding a single new row with the IniClient schema. Its
        /// tableID comes from op.GetTableId("o_pdentent"), 表名 and 判单法律依据 are empty strings, and
        /// every other column stays DBNull.
        /// </summary>
        public DataSet InsertRow(string arg_type)
        {
            DataSet tempSet = new DataSet();
            DataTable tempTable = new DataTable();


            IniClient(tempTable);

            tempSet.Tables.Add(tempTable);
            DataRow tempRow = tempTable.NewRow();
            tempRow["tableID"] = op.GetTableId("o_pdentent");
            tempRow["表名"] = "";
            tempRow["判单法律依据"] = "";

            // Rows.Add is called after the fields are set, so the row enters the table in the
            // Added state.
            tempTable.Rows.Add(tempRow);
            return tempSet;

        }

        /// <summary>
        /// Returns every o_pdentent column plus a computed 场所 column. That column joins the
        /// GetTableList result with the existing 场所 value, and Nvl makes a null SearchType count as
        /// 0.
        /// </summary>
        public DataTable RetrieveRowList(string arg_where)
        {
            string tempStr = @"SELECT custom_bl_o_pdentent.GetTableList(Nvl(o_pdentent.SearchType,0),o_pdentent.ID,o_pdentent.EnterpriseID)
                                || 场所 场所,
                                o_pdentent.*
                                FROM o_pdentent
                                WHERE 1=1 " + arg_where;
            return op.GetDt(tempStr);
        }

        /// <summary>
        /// Returns all rows with name lookups. The LEFT JOIN keeps records that have no matching
        /// o_sc order, leaving bzr_name from a null PDPerson. If several o_sc rows share one
        /// OrderID, the record is repeated once for each.
        /// </summary>
        public DataTable RetrieveRowList()
        {
            string tempStr = @"SELECT o_pdentent.* ,
                                PROC.f_getname(o_pdentent.EnterpriseID) EnterpriseName,
                                Rotbase.f_getname (o_pdentent.Judgedep) gsdm_name,
                                Xjgw.f_getname (ZGSC.PDPerson) bzr_name,
                                Zg.f_getname (o_pdentent.Judgeperson) spr_name,
                                Zg.f_getname (o_pdentent.Adjusteperson) tjry_name,
                                Zg.f_getname (o_pdentent.Auditeperson) sprsj
                                FROM o_pdentent
                                LEFT JOIN o_sc ZGSC ON ZGSC.OrderID = o_pdentent.EnterpriseID
                                WHERE 1=1 ";
            return op.GetDt(tempStr);
        }

        /// <summary>
        /// arg_where is the EnterpriseID value itself, not a clause; for example "42" produces
        /// WHERE EnterpriseID=42.
        /// </summary>
        public DataTable HsList(string arg_where)
        {
            string tempStr = @"SELECT o_hs.* FROM o_hs WHERE EnterpriseID="+ arg_where;
            return op.GetDt(tempStr);
        }

        public DataTable HuyuanKu(string arg_where)
        {
            // Same pattern as the other list queries: arg_where must be empty or begin with " AND
            // ".
            string tempStr = " select * from O_ENTERPRISE ot where 1=1 " + arg_where;
            return op.GetDt(tempStr);
        }

        public DataTable TianDaCang(string arg_where)
        {
            string tempStr = @"SELECT * 
                                FROM O_LEGALENTITY ot
                                WHERE 1=1 " + arg_where;
            return op.GetDt(tempStr);
        }


        /// <summary>
        /// is_history chooses the source. In the history branch, Arg_type is a table name whose
        /// quotes are doubled (O'B becomes O''B) and null becomes an empty string. arg_where must
        /// be a comma-separated id list such as "1,2". Otherwise arg_where is a single tableid
        /// value.
        /// </summary>
        public DataTable SelectGoods(string arg_where, string Arg_type, bool is_history)
        {
            string tempStr = "";
            if (is_history)
            {
                tempStr = "select * from " + Tables.v_singlerecords + " where tablename='" + (Arg_type ?? "").Replace("'", "''") + "' and AppID IN (" + arg_where + ")";
            }
            else
            {
                tempStr = "SELECT * FROM T_GOODS WHERE tableid=" + arg_where;
            }

            return op.GetDt(tempStr);
        }


        /// <summary>
        /// Three branches are combined with UNION ALL. arg_where filters only the first branch,
        /// Arg_type is appended as a clause to only the second, and the third is never filtered. In
        /// Oracle, a null field in the || chains acts as empty text, which leaves adjacent
        /// full-width semicolons.
        /// </summary>
        public DataTable SelectCustomsDetail(string arg_where, string Arg_type)
        {
            string tempStr = @"select m.TableID, m.RecID 记录ID, m.解布控处理意见 解布控处理意见, m.具体布控内容 具体布控内容
                                     from (select p.tableid, p.recid, p.removesupervisemanner  解布控处理意见, p.controlarea || '；' || p.customsarea || '；' || p.producearea || '；' || p.custommanner || '；' || p.remark  具体布控内容
                                             from B_CS_SM_PIPELINE p
                                            where 1 = 1 " + arg_where + @"
                                          union all
                                           select p.tableid, p.recid, p.removesupervisemanner  解布控处理意见, p.impgoodsname || '；' || p.impunit || '；' || p.modelnumber || '；' ||  p.custommanner || '；' || p.remark  具体布控内容
                                             from B_DE_IE_PIPELINE p
                                            where 1 = 1 " + Arg_type + @"
                                          union all
                                           select p.tableid, p.recid, p.removesupervisemanner  解布控处理意见, odg.GetGName('o_cargotrackcancel', o.CategoryCustoms) || '；' || p.standardkind || '；' || p.standardname || '；' || p.custommanner || '；' || p.remark  具体布控内容
                                             from B_DE_SD_PIPELINE p
                                             LEFT JOIN O_CargoTrackCancel o ON p.CargoTrackCancelID = o.ID
                                            where 1 = 1 ) m";

            return op.GetDt(tempStr);
        }


        public DataSet RetrieveRow(long arg_customid)
        {
            string tempStr = @"SELECT o_pdentent.* FROM o_pdentent
                               WHERE o_pdentent.ID=" + arg_customid.ToString();
            DataSet tempSet = new DataSet();

            // Copy is needed because a DataTable can belong to only one DataSet; copying detaches
            // the table from any owner GetDt may have. When no ID matches, the set holds an empty
            // table.
            DataTable tempTable = op.GetDt(tempStr).Copy();
            tempSet.Tables.Add(tempTable);

            return tempSet;
        }


        public void DeleRowList(long arg_tableid)
        {
            // Matches on tableID rather than ID, so every row sharing that tableID is removed.
            string tempStr = "DELETE  FROM o_pdentent WHERE tableID=" + arg_tableid.ToString();
            op.ExecuteSql(tempStr);
        }

        /// <summary>
        /// Only Tables[0] is saved. When SaveSql returns empty text, nothing is executed and 0 is
        /// returned; otherwise the method returns the integer from op.ExcStr.
        /// </summary>
        public int SaveData(DataSet arg_set)
        {
            int resurt = 0;
            string tempStr = "";
            tempStr = op.SaveSql(arg_set.Tables[0], "o_pdentent", "tableID");
            if (tempStr.Length > 0)
            {
                resurt = op.ExcStr(tempStr);
            }
            return resurt;
        }
    }
}
