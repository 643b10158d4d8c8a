/*
 * Builds, loads, deletes, archives and saves declarations kept as a header table and a goods
 * table, all addressed by the same declaration id. AddRow returns a new two-table DataSet whose
 * first table holds one fresh header row. RetrieveRow loads an existing declaration in the same
 * table order, and SaveData writes Tables[0] and Tables[1] back in that order. The other methods
 * each run SQL keyed by id, and every database call goes through the CallService instance created
 * in the constructor.
 */
using System;
using System.Data;

namespace customs_bll
{
    /// <summary>
    /// OparateImport 的摘要说明
    /// </summary>
    public class OparateImport
    {
        /*数据库操作对象*/
        CallService Op;

        public OparateImport()
        {
            Op = new CallService();
        }

        /*初始化出关单*/
        public void IniImport(DataTable arg_table)
        {
            // Column types are fixed here: createtime is DateTime while modifytime is String.
            // Values written to these columns later are converted by the DataTable to these types.
            arg_table.Columns.Add("ImportID", System.Type.GetType("System.Int64"));
            arg_table.Columns.Add("state", System.Type.GetType("System.String"));
            arg_table.Columns.Add("createtime", System.Type.GetType("System.DateTime"));
            arg_table.Columns.Add("modifier", System.Type.GetType("System.Int32"));
            arg_table.Columns.Add("modifytime", System.Type.GetType("System.String"));
            arg_table.Columns.Add("decl_state", System.Type.GetType("System.Int32"));
            arg_table.Columns.Add("flag", System.Type.GetType("System.String"));
            arg_table.Columns.Add("invatt", System.Type.GetType("System.String"));
            arg_table.Columns.Add("customsid", System.Type.GetType("System.String"));
            arg_table.Columns.Add("creater", System.Type.GetType("System.String"));
            arg_table.Columns.Add("note", System.Type.GetType("System.String"));
            arg_table.Columns.Add("ia_flag", System.Type.GetType("System.String"));
            arg_table.Columns.Add("message_type", System.Type.GetType("System.Int32"));
        }

        /*初始化出关单表体*/
        public void IniImportdetail(DataTable arg_table)
        {
            // Detail rows carry ImportID as an Int64 that links back to the header row's ImportID.
            arg_table.Columns.Add("ImportDetailID", System.Type.GetType("System.Int64"));
            arg_table.Columns.Add("ImportID", System.Type.GetType("System.Int64"));
            arg_table.Columns.Add("state", System.Type.GetType("System.String"));
            arg_table.Columns.Add("oindex", System.Type.GetType("System.Int32"));
            arg_table.Columns.Add("shoindex", System.Type.GetType("System.Int32"));
            arg_table.Columns.Add("ctnertype", System.Type.GetType("System.String"));
            arg_table.Columns.Add("num", System.Type.GetType("System.Int32"));
            arg_table.Columns.Add("ctnertypename", System.Type.GetType("System.String"));
            arg_table.Columns.Add("ctnerno", System.Type.GetType("System.String"));
            arg_table.Columns.Add("weight", System.Type.GetType("System.String"));
            arg_table.Columns.Add("note", System.Type.GetType("System.String"));
            arg_table.Columns.Add("volume", System.Type.GetType("System.String"));
        }
        /*增加*/
        public DataSet AddRow()
        {
            long Id = 0;
            DateTime st;
            DataSet ds = new DataSet();
            DataTable dtg = new DataTable();
            DataTable dts = new DataTable();
            // Table order matters because SaveData treats Tables[0] as the header and Tables[1] as
            // the detail, so the header table is added first. The detail table stays empty.
            IniImport(dtg);
            IniImportdetail(dts);
            ds.Tables.Add(dtg);
            ds.Tables.Add(dts);

            DataRow dr = dtg.NewRow();
            // The new header's ImportID comes from GetTableId for BIZ_CUSTOMDECL, and createtime
            // comes from the server date rather than the local clock.
            Id = Op.GetTableId("BIZ_CUSTOMDECL");
            st = Op.GetServerDate();
            dr["ImportID"] = Id;
            dr["ia_flag"] = "I";
            dr["createtime"] = st.ToString("yyyy-MM-dd HH:mm:ss");
            dr["creater"] = GlobaVariable.Var.Username;
            // New declarations start with decl_state 1 and state N. message_type is given as the
            // text 204 and is converted to the column's Int32 type.
            dr["decl_state"] = 1;
            dr["state"] = "N";
            dr["message_type"] = "204";
            dtg.Rows.Add(dr);

            return ds;
        }

        public DataTable RetrieveList(string Arg_where)
        {
            // Arg_where is appended verbatim after the always-false 1<>1, so it must begin with an
            // OR condition to select anything; an empty string returns no rows. The left joins can
            // give several rows per declaration, and GROUP BY a.importid folds them into one.
            string StrSql = "select b.opername,c.receiverregno,c.receivername,a.* from v_z_customs_import a left join v_z_customs_importdetail e on" +
                " a.importid=e.importid left join v_s_portetpsrecord b on a.customsid=b.costomsdeclarationid and a.stationid=b.stationid left join v_z_customs_logiistics c on " +
                "a.importid=c.importid and c.logisticscode not in('DESNATION_PORT','TRAF_FORM','TRAF_MODE','TRANS_MODE','VOYAGE_NO') where 1<>1 " + Arg_where +
                " GROUP BY a.importid order by b.opername,a.ImportID desc ";
            return Op.GetDt(StrSql);
        }

        /*修改*/
        public DataSet RetrieveRow(long Arg_ImportID)
        {
            string StrSql;
            // Both SELECTs are sent in one batch: the header first, then the goods sorted by
            // dealno. This matches the table order that SaveData reads.
            StrSql = "select * from BIZ_CUSTOMDECL where Customsdeclarationid=" + Arg_ImportID.ToString() + "; ";
            StrSql = StrSql + "select * from BIZ_CUSTOMDECL_GOODS where Customsdeclarationid=" + Arg_ImportID.ToString()+" order by dealno";
            DataSet result = new DataSet();
            result = Op.GetDs(StrSql);
            return result;
        }

        /*删除出关单数据*/
        public int DelBill(long arg_ImportID)
        {
            int flag;
            string StrSql;
            // Goods rows are deleted before the header, so no goods are left pointing at a removed
            // declaration. The method returns whatever ExcStr reports for the whole batch.
            StrSql = "delete from BIZ_CUSTOMDECL_GOODS where Customsdeclarationid=" + arg_ImportID.ToString();
            StrSql = StrSql + "; delete from BIZ_CUSTOMDECL where Customsdeclarationid=" + arg_ImportID.ToString();
            flag = Op.ExcStr(StrSql);
            return flag;
        }

        // 清除归档
        public int ClearDef(string arg_storetype, long arg_csid)
        {
            int flag;
            // The archive fields are cleared only when the stored storetype equals arg_storetype.
            // A null argument is treated as an empty string, and single quotes are doubled.
            string strsql = "update BIZ_CUSTOMDECL set storetype='',storeid=0 where customsdeclarationid=" + arg_csid.ToString() + " and storetype='" + (arg_storetype ?? "").Replace("'", "''") + "'";
            flag = Op.ExcStr(strsql);
            return flag;
        }

        // 归档
        public int Setdef(string arg_storetype, long arg_csid, long arg_importid)
        {
            int flag;
            // The update applies only when both the declaration id and importid match.
            string strsql = "update BIZ_CUSTOMDECL set storetype='" + (arg_storetype ?? "").Replace("'", "''") + "' where customsdeclarationid=" + arg_csid.ToString();
            strsql = strsql + " and importid=" + arg_importid.ToString();
            flag = Op.ExcStr(strsql);
            return flag;
        }


        /**
        *作用：数据保存*
        */
        public int SaveData(DataSet Arg_Set)
        {
            string strSql = "";
            int count = 0;

            // The SaveSql output for both tables is joined into one string. An empty result means
            // there is nothing to write, and the method then returns 0.
            strSql = Op.SaveSql(Arg_Set.Tables[0], "BIZ_CUSTOMDECL", "ImportID");
            strSql = strSql + Op.SaveSql(Arg_Set.Tables[1], "BIZ_CUSTOMDECL_GOODS", "CustomsdeclarationgoodsId");
            if (strSql.Length > 0)
            {
                try
                {
                    count = Op.ExcStr(strSql);
                    // AcceptChanges runs only after a positive count, so on a zero count or an
                    // exception the rows keep their pending state and can be saved again. Any
                    // exception is turned into a return value of -1.
                    if (count > 0)
                    {
                        Arg_Set.AcceptChanges();
                    }
                }
                catch (Exception)
                {
                    count = -1;
                }
            }
            return count;
        }

    }
}
