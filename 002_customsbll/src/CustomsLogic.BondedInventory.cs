/*
 * Turns customs bonded-inventory data into database updates. A manifest status label is mapped to
 * a numeric code and passed to BillStatus. XML receipt nodes are flattened into all-string
 * DataTables, and customs entry fields from them are written into t_billinvt. Those UPDATE
 * statements are joined into one batch and sent in a single Op.ExcStr call. The code also adds a
 * T_BUSINESSCODE row when a customs/business pair has none, and counts non-empty values in a
 * '#'-delimited key string. Every literal goes into the SQL text through EscapeSqlLiteral.
 */
using System;
using System.Data;
using System.Xml;

namespace customs_bll
{
    /// <summary>
    /// 金二保税库存系统
    /// </summary>
    public partial class CustomsLogic
    {
        /// <summary>
        /// 更新舱单状态
        /// </summary>
        /// <param name="invPreentNo">舱单号</param>
        /// <param name="manageResult">处理状态（已校核、无相符报关单、已发送、已UOMS回执、已UCustoms回执、已申报、已发送账册确认）</param>
        /// <param name="manageDate">修改时间</param>
        /// <returns></returns>
        public int UpdateBondinvtStatus(string invPreentNo, string manageResult, string manageDate)
        {
            int Result = 0;
            string StatusCode = "";
            // The bill id comes from the first RL_DECLAREBASE row matching the sequence number. If
            // no row matches, BillStatus is never called and 0 is returned.
            string sql = "SELECT r_customsbillid as invt_status FROM RL_DECLAREBASE where r_declareseqno='{0}'";
            sql = string.Format(sql, EscapeSqlLiteral(invPreentNo));
            DataTable dt = Op.GetDt(sql);
            if (dt.Rows.Count > 0)
            {
                string invt_status = dt.Rows[0]["invt_status"].ToString();
                switch (manageResult)
                {
                    case "已校核":
                        StatusCode = "50";
                        break;
                    case "无相符报关单":
                        StatusCode = "60";
                        break;
                    case "已发送":
                        StatusCode = "100";
                        break;
                    case "已UOMS回执":
                        StatusCode = "140";
                        break;
                    case "已UCustoms回执":
                        StatusCode = "145";
                        break;
                    case "已申报":
                        StatusCode = "150";
                        break;
                    case "已发送账册确认":
                        StatusCode = "200";
                        break;
                    // An unrecognised label is used as the status code unchanged, so a caller can
                    // pass a code directly, e.g. "130" stays "130".
                    default:
                        StatusCode = manageResult;
                        break;
                }
                Result = BillStatus(invt_status, StatusCode, "", manageDate);
            }
            return Result;
        }

        /// <summary>
        /// 将XmlNodeList 转成DataTable
        /// </summary>
        /// <param name="xnl"></param>
        /// <returns></returns>
        public DataTable ConvertXmlNodeListToDataTable(XmlNodeList xnl)
        {
            DataTable table = new DataTable();
            int i = 0;
            // Column names come only from the first node's children, so the list must hold at
            // least one node.
            foreach (XmlNode xn in xnl.Item(0).ChildNodes)
            {
                i++;
                DataColumn column = new DataColumn(xn.Name, System.Type.GetType("System.String"));
                // A repeated child name gets its 1-based position appended, e.g. children a, b, a
                // give columns a, b, a3.
                if (table.Columns.Contains(xn.Name))
                    table.Columns.Add(column.ColumnName = column.ColumnName + i.ToString());
                else
                {
                    table.Columns.Add(column);
                }
            }

            int ColumnsLen = table.Columns.Count;

            for (int rowIndex = 0; rowIndex < xnl.Count; rowIndex++)
            {
                DataRow dr = table.NewRow();
                for (int j = 0; j < ColumnsLen; j++)
                {
                    // Cells are filled by child position, not by name. Each node needs at least as
                    // many children as the first node, and any extra children are ignored.
                    dr[j] = xnl.Item(rowIndex).ChildNodes[j].InnerText;
                }
                table.Rows.Add(dr);
            }
            return table;
        }

        public int ReadBondInvtDt(XmlDocument xmlDoc, string customsid)
        {
            int iResult = 0;
            // GetElementsByTagName matches the tag name case-sensitively. Column names such as
            // invtno and entryType must also match the XML element names exactly.
            XmlNodeList xLst = xmlDoc.GetElementsByTagName("InvList");
            string sql = "";
            if (xLst != null && xLst.Count > 0)
            {
                DataTable dt = ConvertXmlNodeListToDataTable(xLst);
                foreach (DataRow dr in dt.Rows)
                {
                    // The column check applies to the whole table. If either column is missing, no
                    // SQL is built and 0 is returned.
                    if (dt.Columns.Contains("invtno") && dt.Columns.Contains("entryType"))
                    {
                        string invtNo = dr["invtno"].ToString();
                        string cusEtryTyp = dr["entryType"].ToString();
                        if (invtNo != "" && cusEtryTyp != "")
                        {
                            // The placeholders are in reverse order: {2} is the entry type, {1}
                            // the customs id and {0} the inventory number.
                            string row = "update t_billinvt  set  CusEtry_Typ='{2}' where  customsid='{1}' and invtno='{0}';";
                            sql += string.Format(row, EscapeSqlLiteral(invtNo), EscapeSqlLiteral(customsid), EscapeSqlLiteral(cusEtryTyp));
                        }
                    }
                }
                if (sql != "")
                {
                    // The returned value is Op.ExcStr's result for the whole semicolon-joined
                    // batch, not a per-row count.
                    iResult = Op.ExcStr(sql);
                }
            }

            return iResult;
        }

        public int ReadBondInvtDt2(XmlDocument xmlDoc, string customsid)
        {
            int iResult = 0;
            XmlNodeList xLst = xmlDoc.GetElementsByTagName("InvRltEtry");
            string sql = "";
            if (xLst != null && xLst.Count > 0)
            {
                DataTable dt = ConvertXmlNodeListToDataTable(xLst);
                foreach (DataRow dr in dt.Rows)
                {
                    if (dt.Columns.Contains("invtno") && dt.Columns.Contains("entryType") && dt.Columns.Contains("logisticsNo"))
                    {
                        string invtNo = dr["invtno"].ToString();
                        string cusEtryTyp = dr["entryType"].ToString();
                        string cusEtryID = dr["customsEntryId"].ToString();
                        string logisticsNo = dr["logisticsNo"].ToString();
                        if (invtNo != "" && cusEtryTyp != "")
                        {
                            string row = "update  t_billinvt set CusEtry_Typ='{0}',CusEtry_ID='{1}',comb_link_no='{2}' ";
                            // The CusEtry_Typ is null condition only fills rows not already typed,
                            // so replaying the same receipt leaves earlier values in place.
                            row += " where  CusEtry_Typ is null and  customsid='{3}' and invtno='{4}';";
                            sql += string.Format(row, EscapeSqlLiteral(cusEtryTyp), EscapeSqlLiteral(cusEtryID), EscapeSqlLiteral(logisticsNo), EscapeSqlLiteral(customsid), EscapeSqlLiteral(invtNo));
                            string invInvtno = Op.GetValue("select id from t_billhead where invt_status='130' and hd_flag='1'  and ie_flag='I' and customsid='" + EscapeSqlLiteral(customsid) + "'");
                            if (invInvtno != "")
                            {
                                // The second update repeats the first one, but uses the looked-up
                                // head id as the customsid filter.
                                row = " update  t_billinvt set CusEtry_Typ='{0}',CusEtry_ID='{1}',comb_link_no='{2}' ";
                                row += " where  CusEtry_Typ is null and  customsid='{3}' and invtno='{4}';";
                                sql += string.Format(row, EscapeSqlLiteral(cusEtryTyp), EscapeSqlLiteral(cusEtryID), EscapeSqlLiteral(logisticsNo), EscapeSqlLiteral(invInvtno), EscapeSqlLiteral(invtNo));
                            }
                        }
                    }
                }
                if (sql != "")
                {
                    iResult = Op.ExcStr(sql);
                }
            }

            return iResult;
        }

        /// <summary>
        /// 产生相关单号
        /// </summary>
        /// <param name="customsid"></param>
        private void NewBillCode(string customsid, string businessId)
        {
            string str = "select * from T_BUSINESSCODE where customsid='{0}' and businessId='{1}'";
            str = string.Format(str, EscapeSqlLiteral(customsid), EscapeSqlLiteral(businessId));
            DataTable dt = Op.GetDt(str);
            // A row is inserted only when none exists for the pair. An existing row, including its
            // starNo counter, is left untouched.
            if (dt.Rows.Count == 0)
            {
                DataRow dr = dt.NewRow();
                // The row is added to the table before its fields are set. SaveRow then persists
                // it, keyed on id.
                dt.Rows.Add(dr);

                dr["id"] = Op.GetTableId("T_BUSINESSCODE");
                dr["customsid"] = customsid;
                dr["creator"] = "系统";
                dr["businessId"] = businessId;
                dr["corpNo"] = "003";
                dr["operationType"] = "1";
                dr["starNo"] = 0;

                Op.SaveRow(dt, "T_BUSINESSCODE", "id");
            }
        }

        private int CountKeyValues(string arg_key)
        {
            int retResult = 0;
            int i = 0;
            // Each "#n" for n from 0 to 50 gets extra '#' marks in front. Because the string is
            // then split on every '#' character, the pieces end up the same as splitting on '#'.
            for (i = 0; i < 51; i++)  //替换编号
            {
                arg_key = arg_key.Replace("#" + i.ToString(), "###" + i.ToString());
            }
            // Split treats each character of "###" as a separator and drops empty pieces. For
            // "#1a=x#2b=" this gives "1a=x" and "2b=".
            string[] str = arg_key.Split("###".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            for (int a = 0; a < str.Length; a++)
            {
                if (a >= 0)
                {
                    // The value is the text after the first '='. A piece with no '=' has IndexOf
                    // -1, so the whole piece is kept. In the example, "x" counts and the empty
                    // value does not.
                    string strkey = str[a].Substring(str[a].IndexOf("=") + 1);
                    if (strkey != "" && !strkey.Contains("__VIEWSTATE"))
                        retResult += 1;
                }
            }
            // One is added when the string never mentions customsid. That makes the example above
            // return 2.
            if (!arg_key.Contains("customsid"))
            {
                retResult += 1;
            }
            return retResult;
        }

        private static string EscapeSqlLiteral(string value)
        {
            // Single quotes are doubled so the value stays inside a quoted SQL literal. A null
            // input gives null, which string.Format writes as an empty string.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
