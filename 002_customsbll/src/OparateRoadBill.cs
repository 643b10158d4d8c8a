/*
 * Creates, lists, loads, deletes, saves, approves and queues road bills. Each bill is spread
 * across biz_intf_roadbill and its list, log and seal tables, all keyed by RoadBillID. RetrieveRow
 * and SaveData share a fixed four-table order, and DelBill clears the same four tables. Approval
 * and state reads touch only the header table. ReadyXml and ReReadyXml add or reset a biz_syncdata
 * row for the bill under the category RoadBill.
 */
using GlobaVariable;
using System;
using System.Data;

namespace customs_bll
{
    /// <summary>
    /// OparateRoadBill 的摘要说明
    /// </summary>
    public class OparateRoadBill
    {
        /*数据库操作对象*/
        CallService Op;

        public OparateRoadBill()
        {
            Op = new CallService();
        }

        /*增加出关单*/
        public DataSet AddRow(string MessageType)
        {
            DateTime Dt;
            string StrSql;
            Dt = Op.GetServerDate();
            // The returned table is the logistics view itself: every outbound row with non-empty
            // port, mode, voyage and trade fields, each tagged OPFLAG I. The new bill row is
            // appended to that table, so the view must expose columns such as RoadBillID and
            // MESSAGE_TYPE.
            StrSql = "select *,'I' as OPFLAG from V_z_customs_logiistics";
            StrSql = StrSql + " where os_ie_type='O'";
            StrSql = StrSql + " and destnation_port <>'' and traf_mode<>'' and voyage_no<>''"; // 末班船限制
            StrSql = StrSql + " and trade_code_scc <>'' and trade_name_en <>'' and trade_name_cn <>'' and trade_no<>''";  // 经营单位限制
            DataSet Op_Set = new DataSet();
            Op_Set = Op.GetDs(StrSql);

            long Id = Op.GetTableId("biz_intf_roadbill");
            DataRow dr = Op_Set.Tables[0].NewRow();
            dr["RoadBillID"] = Id;
            dr["OS_IE_TYPE"] = "O";
            dr["MESSAGE_TYPE"] = MessageType;
            dr["creater"] = GlobaVariable.Var.Userid;
            dr["state"] = 1;
            // VALIDDATETIME is one day after the server time, so a bill created at 09:30 stays
            // valid until 09:30 the next day.
            dr["VALIDDATETIME"] = Dt.AddDays(1).ToString("yyyy-MM-dd HH:mm:ss");
            dr["createtime"] = Dt.ToString("yyyy-MM-dd HH:mm:ss");
            dr["MSGSTATUS"] = "0";
            dr["FLAG"] = "N";
            dr["SYNCFLAG"] = "1";
            dr["errcode"] = "0";
            Op_Set.Tables[0].Rows.Add(dr);
            return Op_Set;
        }

        public DataTable RetrieveList(string arg_where)
        {
            string StrSql;
            // arg_where follows the always-false 1<>1, so it must start with an OR condition; an
            // empty filter returns no rows.
            StrSql = "SELECT * FROM v_z_customs_roadbill WHERE 1<>1 " + arg_where + " GROUP BY RoadBillID ORDER BY RoadBillID desc";
            return Op.GetDt(StrSql);
        }

        /*修改出关单*/
        public DataSet RetrieveRow(long Arg_RoadBillID)
        {
            string StrSql;
            // The four SELECTs are batched in the order header, list, log, seal, which is the
            // order SaveData maps to its tables.
            StrSql = "select * from biz_intf_roadbill where RoadBillID=" + Arg_RoadBillID.ToString() + "; ";
            StrSql = StrSql + "select * from biz_intf_roadbilllist where RoadBillID=" + Arg_RoadBillID.ToString() + "; ";
            StrSql = StrSql + "select * from biz_intf_roadbilllog where RoadBillID=" + Arg_RoadBillID.ToString() + "; ";
            StrSql = StrSql + "select * from biz_intf_roadbillseal where RoadBillID=" + Arg_RoadBillID.ToString() + "; ";
            DataSet result = new DataSet();
            result = Op.GetDs(StrSql);
            return result;
        }

        /*删除出关单数据*/
        public int DelBill(long arg_RoadBillID)
        {
            int flag;
            string StrSql;
            StrSql = "delete from biz_intf_roadbill where RoadBillID=" + arg_RoadBillID.ToString();
            StrSql = StrSql + "; delete from biz_intf_roadbilllist where RoadBillID=" + arg_RoadBillID.ToString();
            StrSql = StrSql + "; delete from biz_intf_roadbilllog where RoadBillID=" + arg_RoadBillID.ToString();
            StrSql = StrSql + "; delete from biz_intf_roadbillseal where RoadBillID=" + arg_RoadBillID.ToString();
            flag = Op.ExcStr(StrSql);
            return flag;
        }

        /**
        *作用：数据保存*
        */
        public int SaveData(DataSet Arg_Set)
        {
            string StrSql = "";
            int count = 0;

            // Table indexes are fixed: 0 is the header, 1 the list, 2 the log and 3 the seal, each
            // with its own key column. Exceptions from ExcStr are not caught here and reach the
            // caller.
            StrSql = Op.SaveSql(Arg_Set.Tables[0], "biz_intf_roadbill", "RoadBillID");
            StrSql = StrSql + Op.SaveSql(Arg_Set.Tables[1], "biz_intf_roadbilllist", "RoadBillListID");
            StrSql = StrSql + Op.SaveSql(Arg_Set.Tables[2], "biz_intf_roadbilllog", "RoadBillLogID");
            StrSql = StrSql + Op.SaveSql(Arg_Set.Tables[3], "biz_intf_roadbillseal", "RoadSealDetailID");
            if (StrSql.Length > 0)
            {
                count = Op.ExcStr(StrSql);
                // AcceptChanges runs only on a positive count, so unsaved changes stay pending.
                if (count > 0)
                {
                    Arg_Set.AcceptChanges();
                }
            }
            return count;
        }

        // 获取报关单审核状态
        public string isAuditing(long arg_RoadBillid)
        {
            return Op.GetValue("select state from biz_intf_roadbill where RoadBillID=" + arg_RoadBillid.ToString() + "");
        }

        // 审核
        public int Approve(long arg_RoadBillid, string arg_approve)
        {
            // Stores the given state and always sets flag to Y. A null argument becomes an empty
            // state, and quotes are doubled.
            string sql = "update biz_intf_roadbill set STATE='" + (arg_approve ?? "").Replace("'", "''") + "',flag='Y' where RoadBillID=" + arg_RoadBillid.ToString();
            return Op.ExcStr(sql);
        }

        /*读取审核按钮信息*/
        public string isRead(long arg_RoadBillid)
        {
            // Selects the literal Y for each Biz_Layer_Visa row tied to the bill. What comes back
            // when there is no such row depends on GetValue.
            return Op.GetValue("select 'Y' as S_VIEW from Biz_Layer_Visa where RoadBillID=" + arg_RoadBillid.ToString() + "");
        }

        /*生成报文，发送数据到接口表*/
        public int ReadyXml(string RoadBillID)
        {
            long id;
            // A non-numeric id returns 0 without touching the database.
            if (!long.TryParse(RoadBillID, out id))
            {
                return 0;
            }
            // Copies the bill into biz_syncdata only when sendflag is not Y. In SQL a NULL
            // sendflag also fails the <> test, so such bills are not queued. CREATESTATE starts at
            // 0 and FLAG at N.
            string strsql = "INSERT INTO biz_syncdata(CATEGORY,BUSINESS_KEY,ASSOCIATE_KEY,CREATERTIME,CREATER,FLAG,WOPERATETYPE," +
                "CREATESTATE) SELECT 'RoadBill',RoadBillID,MESSAGE_TYPE,NOW(),creater,'N',WOPERATETYPE,0 FROM biz_intf_roadbill WHERE RoadBillID =" +
                id.ToString() + " and sendflag <> 'Y'";
            int count = Op.ExcStr(strsql);
            return count;
        }

        // 重新生成xml文件
        public int ReReadyXml(string RoadBillID)
        {
            long id;
            if (!long.TryParse(RoadBillID, out id))
            {
                return 0;
            }
            // Resets every biz_syncdata row whose business_key equals this id, whatever its
            // CATEGORY, back to flag N and createstate 0, with WOPERATETYPE set to U.
            string StrSql = "update biz_syncdata set createstate=0,flag='N',WOPERATETYPE='U',useraction=createstate where business_key=" + id.ToString() + "";
            int count = Op.ExcStr(StrSql);
            return count;
        }

    }
}
