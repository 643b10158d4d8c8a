/*
 * Looks up an overseas shipment by its unique code, copies its fields into the first row of a
 * caller's DataSet, and builds SQL for office_log and Reconciliation queries. GetCustomData runs a
 * shipment query and a Client query as one batch, then fills the header row. It adds sender and
 * receiver text through GetShf and GetJwShf and appends one row to arg_set.Tables[1] for each
 * Client row. GetCustomData2 fills only the header fields. Text values enter SQL through
 * EscapeSql, which doubles single quotes, and comma lists through BuildIdList. CreateWhere and
 * CreateWhere2 add filters from the signed-in user's GlobaVariable.Var values.
 */
using System;
using System.Data;
using System.Text;

namespace customs_bll
{
    public partial class CustomsLogic
    {
        /// <summary>
        /// Op is used by every query and id call in both parts of this class, so any added
        /// constructor must set it too.
        /// </summary>
        public CustomsLogic()
        {
            Op = new CallService();
        }

        /// <summary>
        /// 唯一码取基本信息
        /// </summary>
        /// <param name="arg_customsid">唯一码</param>
        /// <param name="arg_set">返回数据集</param>
        public void GetCustomData(string arg_customsid, DataSet arg_set)
        {
            // The two SELECTs are appended with a leading space on the second, forming one batch.
            // The code then reads ds.Tables[0] as the shipment and ds.Tables[1] as the matching
            // Client rows.
            StringBuilder sb = new StringBuilder();

            sb.Append(@"select * from OVERSEAS_UNSHIPPED_DETAILS where Uniquementcode='" + EscapeSql(arg_customsid) + @"'");
            // The Client query matches ChildSonClientNames against the same unique code and keeps
            // rows with the listed service types, types and audit status, ordered by Clientno.
            sb.Append(
                @" select * from Client where ChildSonClientNames='" + EscapeSql(arg_customsid) + @"' " +
                @"and tcl_servicetype in (116001,116002) and ([type]=107001 or [type]=107003) and tcl_auditstatus=108002"
                + @" order by Clientno"
                );

            //主要数据

            DataSet ds = Op.GetDs(sb.ToString());
            // With no shipment row the method returns and leaves arg_set unchanged, even if Client
            // rows matched. Otherwise arg_set.Tables[0] must already hold a row, since every write
            // targets Rows[0].
            if (ds.Tables[0].Rows.Count == 0) return;//唯一码不存在

            string long_date_z = ds.Tables[0].Rows[0]["DocDate"].ToString();//制单日期
            // The master number comes from the caller's row, not from the query, and is reused for
            // each declaration row below.
            string mawb_n = arg_set.Tables[0].Rows[0]["MawB"].ToString();//主单号
            arg_set.Tables[0].Rows[0]["AgentNames"] = ds.Tables[0].Rows[0]["AgentNames"];//代理商
            arg_set.Tables[0].Rows[0][@"Kind"] = ds.Tables[0].Rows[0]["Kind"];//品名
            arg_set.Tables[0].Rows[0]["office_description"] = ds.Tables[0].Rows[0]["office_description"];
            arg_set.Tables[0].Rows[0]["office_tel"] = ds.Tables[0].Rows[0]["office_tel"];
            arg_set.Tables[0].Rows[0]["office_license"] = ds.Tables[0].Rows[0]["office_license"];
            arg_set.Tables[0].Rows[0]["Remark"] = ds.Tables[0].Rows[0]["Remark"];
            arg_set.Tables[0].Rows[0]["DocWeight"] = ds.Tables[0].Rows[0]["DocWeight"];
            arg_set.Tables[0].Rows[0]["DocVolume"] = ds.Tables[0].Rows[0]["DocVolume"];

            #region 客户标志、制单日期、航班日期、航班号、唯一码、表单头文字

            //客户标志
            string clientno = ds.Tables[0].Rows[0]["clientno"].ToString();
            // These two codes are copied to the header and also serve as lookup keys for sender
            // and receiver details.
            string fd_clientno = ds.Tables[0].Rows[0]["fd_clientno"].ToString();

            //客户商标
            arg_set.Tables[0].Rows[0]["clientno"] = clientno;
            arg_set.Tables[0].Rows[0]["fd_clientno"] = fd_clientno;

            //发件人资料
            DataTable dt = this.GetShf(clientno);
            // Sender fields are written only when GetShf finds a row; otherwise earlier values
            // stay. office_license and office_tel are joined with no separator, so "A1" and "555"
            // give "A1555".
            if (dt.Rows.Count > 0)
            {
                arg_set.Tables[0].Rows[0]["发件说明"] = dt.Rows[0]["office_other"];
                arg_set.Tables[0].Rows[0]["发件人"] = dt.Rows[0]["office_license"].ToString() + dt.Rows[0]["office_tel"].ToString();
            }

            //收货人资料
            dt = this.GetJwShf(fd_clientno);
            // Receiver fields follow the same rule through GetJwShf, which differs from GetShf
            // only in its office_type1 filter.
            if (dt.Rows.Count > 0)
            {
                arg_set.Tables[0].Rows[0]["收件说明"] = dt.Rows[0]["office_other"];
                arg_set.Tables[0].Rows[0]["收件人"] = dt.Rows[0]["office_license"].ToString() + dt.Rows[0]["office_tel"].ToString();
            }

            //港口代码
            arg_set.Tables[0].Rows[0][@"HoudaiCode"] = ds.Tables[0].Rows[0]["HoudaiCode"];
            arg_set.Tables[0].Rows[0][@"NARCode"] = ds.Tables[0].Rows[0]["NARCode"];

            //出口口岸CODE
            arg_set.Tables[0].Rows[0][@"portscode"] = ds.Tables[0].Rows[0]["portscode"];

            #endregion

            //客户单号
            arg_set.Tables[0].Rows[0]["OrderNo"] = ds.Tables[0].Rows[0]["OrderNo"];

            arg_set.Tables[0].Rows[0]["FlightDate"] = ds.Tables[0].Rows[0]["FlightDate"];
            arg_set.Tables[0].Rows[0]["ArriveDate"] = ds.Tables[0].Rows[0]["ArriveDate"];
            arg_set.Tables[0].Rows[0]["Remark"] = ds.Tables[0].Rows[0]["Remark"];
            arg_set.Tables[0].Rows[0]["DocPiece"] = ds.Tables[0].Rows[0]["DocPiece"];
            arg_set.Tables[0].Rows[0]["Terms"] = ds.Tables[0].Rows[0]["Terms"];
            arg_set.Tables[0].Rows[0]["Mop"] = ds.Tables[0].Rows[0]["Mop"];
            arg_set.Tables[0].Rows[0]["ClientBrk"] = ds.Tables[0].Rows[0]["ClientBrk"];
            arg_set.Tables[0].Rows[0]["downloadurl"] = ds.Tables[0].Rows[0]["downloadurl"];
            arg_set.Tables[0].Rows[0]["ishaveorg"] = ds.Tables[0].Rows[0]["ishaveorg"];
            arg_set.Tables[0].Rows[0][@"portscode"] = ds.Tables[0].Rows[0]["portscode"];

            //国外报关

            long cust_id;

            DataRow inrow;
            // One declaration row is added per Client row. Each row draws one id for both
            // customs_declare_id and declare_id, and its uniquementcode is set to mawb_n.
            foreach (DataRow drw in ds.Tables[1].Rows)
            {
                cust_id = Op.GetTableId("customs_declare");

                inrow = arg_set.Tables[1].NewRow();
                // The row joins the table before its fields are set, so it stays in the table with
                // partial values if a later assignment throws.
                arg_set.Tables[1].Rows.Add(inrow);

                inrow["MawB"] = mawb_n;
                inrow["customs_declare_id"] = cust_id;
                inrow["uniquementcode"] = mawb_n;
                // Every declaration row gets the same fixed customstype text.
                inrow["customstype"] = "出口报关";
                inrow["declare_id"] = cust_id;

                inrow["customs_declare_clientno"] = drw["customs_declare_clientno"];            //客户代码
                inrow["customs_declare_fd_clientno"] = drw["customs_declare_fd_clientno"];      //客户代码

                inrow["baoguanweight"] = drw["baoguanweight"];
                inrow["baoguanvolume"] = drw["baoguanvolume"];
                inrow["customcurrency"] = drw["customcurrency"];
                inrow["customfee"] = drw["customfee"];
                inrow["customkind"] = drw["customkind"];
                inrow["customnumber"] = drw["customnumber"];
                inrow["declarecontent"] = drw["declarecontent"];
                inrow["declareelement"] = drw["declareelement"];
            }
        }

        //唯一码取基本信息
        public void GetCustomData2(string arg_customsid, DataSet arg_set)
        {
            // Only the shipment query runs here: no sender or receiver lookup and no declaration
            // rows, but TackingKind is copied as well.
            StringBuilder sb = new StringBuilder();

            sb.Append(@"select * from OVERSEAS_UNSHIPPED_DETAILS where Uniquementcode='" + EscapeSql(arg_customsid) + @"'");

            DataSet ds = Op.GetDs(sb.ToString());
            // As in GetCustomData, a missing shipment returns early, and the caller's Tables[0]
            // must already have a row.
            if (ds.Tables[0].Rows.Count == 0) return;//唯一码不存在

            string long_date_z = ds.Tables[0].Rows[0]["DocDate"].ToString();//制单日期
            string mawb_n = arg_set.Tables[0].Rows[0]["MawB"].ToString();//主单号
            arg_set.Tables[0].Rows[0]["AgentNames"] = ds.Tables[0].Rows[0]["AgentNames"];//代理商
            arg_set.Tables[0].Rows[0][@"Kind"] = ds.Tables[0].Rows[0]["Kind"];//品名
            arg_set.Tables[0].Rows[0]["office_description"] = ds.Tables[0].Rows[0]["office_description"];
            arg_set.Tables[0].Rows[0]["office_tel"] = ds.Tables[0].Rows[0]["office_tel"];
            arg_set.Tables[0].Rows[0]["office_license"] = ds.Tables[0].Rows[0]["office_license"];
            arg_set.Tables[0].Rows[0]["Remark"] = ds.Tables[0].Rows[0]["Remark"];
            arg_set.Tables[0].Rows[0]["DocWeight"] = ds.Tables[0].Rows[0]["DocWeight"];
            arg_set.Tables[0].Rows[0]["DocVolume"] = ds.Tables[0].Rows[0]["DocVolume"];

            #region 客户标志、制单日期、航班日期、航班号、唯一,表单头文字
            //客户标志
            string clientno = ds.Tables[0].Rows[0]["clientno"].ToString();
            string fd_clientno = ds.Tables[0].Rows[0]["fd_clientno"].ToString();

            //客户商标
            arg_set.Tables[0].Rows[0]["clientno"] = clientno;
            arg_set.Tables[0].Rows[0]["fd_clientno"] = fd_clientno;

            //港口代码
            arg_set.Tables[0].Rows[0][@"HoudaiCode"] = ds.Tables[0].Rows[0]["HoudaiCode"];
            arg_set.Tables[0].Rows[0][@"NARCode"] = ds.Tables[0].Rows[0]["NARCode"];

            //出口口岸CODE
            arg_set.Tables[0].Rows[0][@"portscode"] = ds.Tables[0].Rows[0]["portscode"];

            #endregion

            //客户单号
            arg_set.Tables[0].Rows[0]["OrderNo"] = ds.Tables[0].Rows[0]["OrderNo"];

            arg_set.Tables[0].Rows[0]["FlightDate"] = ds.Tables[0].Rows[0]["FlightDate"];
            arg_set.Tables[0].Rows[0]["ArriveDate"] = ds.Tables[0].Rows[0]["ArriveDate"];
            arg_set.Tables[0].Rows[0]["Remark"] = ds.Tables[0].Rows[0]["Remark"];
            arg_set.Tables[0].Rows[0]["DocPiece"] = ds.Tables[0].Rows[0]["DocPiece"];
            arg_set.Tables[0].Rows[0]["Terms"] = ds.Tables[0].Rows[0]["Terms"];
            arg_set.Tables[0].Rows[0]["Mop"] = ds.Tables[0].Rows[0]["Mop"];
            arg_set.Tables[0].Rows[0]["ClientBrk"] = ds.Tables[0].Rows[0]["ClientBrk"];
            arg_set.Tables[0].Rows[0]["downloadurl"] = ds.Tables[0].Rows[0]["downloadurl"];
            arg_set.Tables[0].Rows[0]["ishaveorg"] = ds.Tables[0].Rows[0]["ishaveorg"];
            arg_set.Tables[0].Rows[0][@"portscode"] = ds.Tables[0].Rows[0]["portscode"];
            // Only this method writes TackingKind, so the target table needs that column only when
            // GetCustomData2 is used.
            arg_set.Tables[0].Rows[0]["TackingKind"] = ds.Tables[0].Rows[0]["TackingKind"];
        }

        /// <summary>
        /// 取得发件人资料
        /// </summary>
        public DataTable GetShf(string arg_name)
        {
            // Ordering by TCL_Auditing descending under top 1 returns the matching row with the
            // highest TCL_Auditing, or an empty table when none match.
            string strSQL = @"select top 1 office_description,office_license,office_tel,office_other from office_log where office_description='{0}' and office_type1=102001"
                + @" and tcl_auditstatus=108002 order by TCL_Auditing desc";

            strSQL = string.Format(strSQL, EscapeSql(arg_name));

            return Op.GetDt(strSQL);
        }

        /// <summary>
        /// 取得收件人资料
        /// </summary>
        public DataTable GetJwShf(string arg_name)
        {

            // This differs from GetShf only in office_type1, so sender and receiver entries with
            // the same name are kept apart.
            string strSQL = @"select top 1 office_description,office_license,office_tel,office_other from office_log where office_description='{0}' and office_type1=103003"
                + @" and tcl_auditstatus=108002 order by TCL_Auditing desc";

            strSQL = string.Format(strSQL, EscapeSql(arg_name));

            return Op.GetDt(strSQL);
        }

        /// <summary>
        /// 境外仓账单合并到派件账单
        /// </summary>
        public DataSet OtherBussReport(string arg_idlist)
        {
            // The id list passes through BuildIdList before it is placed inside IN (...), and rows
            // must also match all four status columns.
            string strSQL = @"select * from Reconciliation
            where tcl_reconciliationid in({0})
            and Statusid=108011 and Remove=0 and IsPayment=0 and State='PRINTINVOICE'";

            strSQL = string.Format(strSQL, BuildIdList(arg_idlist));

            return Op.GetDs(strSQL);
        }

        /// <summary>
        /// Appends filters to the caller's condition: a consignee match on alias c for the "dagent"
        /// role, and a user id match on alias d when Var.UserCs has rows. For example, "x=1" with
        /// role dagent and Userid 5 gives "x=1 and c.tcl_Consignee='name' and d.tcl_Users_id=5 ",
        /// so the query must define aliases c and d.
        /// </summary>
        private string CreateWhere(string arg_where)
        {
            string str = "";
            if (GlobaVariable.Var.SalesRole == "dagent")
            {
                str = @" and c.tcl_Consignee='" + GlobaVariable.Var.Username + @"'";
            }

            if (GlobaVariable.Var.UserCs.Rows.Count > 0) str += @" and d.tcl_Users_id=" + GlobaVariable.Var.Userid.ToString() + @" ";

            return arg_where + str;
        }

        /// <summary>
        /// Adds the same two filters as CreateWhere but without table aliases, for queries whose
        /// columns need no prefix.
        /// </summary>
        private string CreateWhere2(string arg_where)
        {
            string str = "";
            if (GlobaVariable.Var.SalesRole == "dagent")
            {
                str = @" and tcl_Consignee='" + GlobaVariable.Var.Username + @"'";
            }

            if (GlobaVariable.Var.UserCs.Rows.Count > 0) str += @" and tcl_Users_id=" + GlobaVariable.Var.Userid.ToString() + @" ";

            return arg_where + str;
        }

        /// <summary>
        /// A null input stays null; otherwise every single quote is doubled, so "o'k" becomes
        /// "o''k".
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// A null list gives "". Each comma-separated part is trimmed. Numbers are rewritten
        /// through long parsing, so " 007" becomes 7. Other parts lose one pair of surrounding
        /// quotes and are requoted with inner quotes doubled, so "o'k" becomes 'o''k'. An empty
        /// part, as after a trailing comma, becomes ''.
        /// </summary>
        private static string BuildIdList(string arg_idlist)
        {
            if (arg_idlist == null) return "";
            StringBuilder sb = new StringBuilder();
            foreach (string part in arg_idlist.Split(','))
            {
                string item = part.Trim();
                // A comma goes before every item after the first, since each item appends at least
                // one character and makes sb non-empty.
                if (sb.Length > 0) sb.Append(",");
                long n;
                if (long.TryParse(item, out n))
                {
                    sb.Append(n.ToString());
                }
                else
                {
                    if (item.Length >= 2 && item.StartsWith("'") && item.EndsWith("'"))
                        item = item.Substring(1, item.Length - 2);
                    sb.Append("'" + EscapeSql(item) + "'");
                }
            }
            return sb.ToString();
        }
    }
}
