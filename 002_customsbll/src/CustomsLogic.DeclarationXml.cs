/*
 * Database work for customs declarations on CustomsLogic, all done through Op's SQL helpers.
 * BecomeCustoms copies a declaration loaded by RetrieveRow into the customs summary table, or
 * refreshes the date and replaces the entries of an existing summary, then hands the DataSet to
 * SaveData. The small query methods count rows, read workflow notes or the bond inventory number,
 * and start or reset pre-entry. CreateReportXml runs the single or merged verification, writes the
 * XML files into a folder chosen from the ini file and, on success, stamps the customs row as
 * filed.
 */
using System;
using System.Linq;
using GlobaVariable;
using System.Windows.Forms;
using System.Data;
using System.Web.Services;
using ICSharpCode.SharpZipLib.Zip;
using System.IO;

namespace customs_bll
{
    public partial class CustomsLogic
    {
        /// <summary>
        /// 生成汇总报关单
        /// </summary>
        /// <param name="arg_customsid">报关单ID</param>
        public int BecomeCustoms(Int64 arg_customsid)
        {
            // Ds is read by position: Tables[0] row 0 is the header, Tables[1] holds the entries,
            // and Tables[2] and Tables[3] are emptied before saving. A missing header row makes
            // Rows[0] throw before anything is written.
            DataSet Ds = RetrieveRow(arg_customsid);
            // These defaults stand when CU_BType matches no case below: the bill number text keeps
            // this value, and sState, sClient and sBillType stay empty.
            string sBillno = "发送给海关的报关单号";
            string sState = "";
            string sClient = "";
            string sBillType = "";
            Int64 tb = 0;
            string states = Ds.Tables[0].Rows[0]["CU_STATE"].ToString();
            if (states == "作废")////如果已作废则直接返回
            {
                // Returns 0 before any further query or write.
                return 0;
            }
            string id = Op.GetValue("select CU_ID from customs where CU_CustomsID =" + arg_customsid.ToString() + "");
            // An empty result and "0" are both treated as "no summary row yet", which sends
            // control into the create branch.
            if (id == "" || id == "0")
            {
                string sBorder = Ds.Tables[0].Rows[0]["CU_BorderType"].ToString();
                string bs = Ds.Tables[0].Rows[0]["CU_BType"].ToString();
                // For example, "直接进出" sets sState "A", sClient "保税报文" and sBillType "保税账册", while
                // "保内料件进出" sets the bill number text to "undefine".
                switch (bs)
                {
                    case "非保税": sBillno = "发送给海关的报关单号"; sState = ""; sClient = "非保文件"; sBillType = "预录入";
                        break;
                    case "保内料件进出": sBillno = "undefine"; sState = ""; sClient = "非保文件"; sBillType = "电子手册或电子账册";
                        break;
                    case "直接进出": sBillno = "发送给海关的报关单号"; sState = "A"; sClient = "保税报文"; sBillType = "保税账册";
                        break;
                    case "转内销": sBillno = "undefine"; sState = "A"; sClient = "保税报文"; sBillType = "电子手册或电子账册";
                        break;
                }
                // tb is the new summary CU_ID, and it is reused below as the CU_ID of every entry
                // row.
                tb = Op.GetTableId("customs");
                string date = Op.GetServerDate().ToString("d");
                // Marking the loaded row Added makes SaveData insert it as a new customs row; the
                // assignments that follow keep that state.
                Ds.Tables[0].Rows[0].SetAdded();
                Ds.Tables[0].Rows[0]["CU_ENTERID"] = "";
                Ds.Tables[0].Rows[0]["CU_CIQBILLNO"] = "";
                Ds.Tables[0].Rows[0]["CU_CQDM"] = "";
                Ds.Tables[0].Rows[0]["CU_DZBOOK"] = "";
                Ds.Tables[0].Rows[0]["CU_MANUALNO"] = "";
                // bs is copied here before CU_BTYPE is overwritten below. DataRow column lookup
                // ignores case, so CU_BTYPE is the same column as CU_BType.
                Ds.Tables[0].Rows[0]["CU_CBORDERTYPE"] = bs;
                Ds.Tables[0].Rows[0]["CU_ID"] = tb;
                Ds.Tables[0].Rows[0]["CU_TranMode"] = "0";
                Ds.Tables[0].Rows[0]["CU_OtherWrap"] = "";
                Ds.Tables[0].Rows[0]["CU_Keyper"] = GlobaVariable.Var.Username;
                Ds.Tables[0].Rows[0]["CU_SubDept"] = "-1";
                Ds.Tables[0].Rows[0]["CU_Opendate"] = date;
                Ds.Tables[0].Rows[0]["CU_Createtime"] = date;
                Ds.Tables[0].Rows[0]["CU_Closedate"] = date;
                Ds.Tables[0].Rows[0]["CU_PurchaseSubject"] = "测试品牌";
                Ds.Tables[0].Rows[0]["CU_RepairCende"] = "60";
                Ds.Tables[0].Rows[0]["CU_ORIGINCANCELNO"] = System.DBNull.Value;
                Ds.Tables[0].Rows[0]["CU_CANCELNO"] = System.DBNull.Value;
                Ds.Tables[0].Rows[0]["CU_CANCELRSA"] = System.DBNull.Value;
                Ds.Tables[0].Rows[0]["CU_CIQBILLNO"] = System.DBNull.Value;
                Ds.Tables[0].Rows[0]["CU_BACKSTATE"] = "海关免税";
                Ds.Tables[0].Rows[0]["CU_BILLNO"] = sBillno;
                Ds.Tables[0].Rows[0]["CU_SENDCLIENT"] = sClient;
                Ds.Tables[0].Rows[0]["CU_SENDSTATE"] = sState;
                Ds.Tables[0].Rows[0]["CU_PRINTTYPE"] = 0;
                Ds.Tables[0].Rows[0]["CU_CUSTOMSID"] = arg_customsid;
                Ds.Tables[0].Rows[0]["CU_BTYPE"] = Op.GetBillNo(sBillno);
                Ds.Tables[0].Rows[0]["CU_INOUTTYPE"] = sBillType;

                // Import: port codes are copied between columns of the same row, and each name is
                // looked up in port by PO_OLDCODE. A CU_BorderType other than 进口 or 出口 leaves the
                // port columns as loaded.
                if (sBorder == "进口")
                {
                    string codetsgoodid = Ds.Tables[0].Rows[0]["CU_CODETSGOODID"].ToString();
                    Ds.Tables[0].Rows[0]["CU_DESTCUCODE"] = Ds.Tables[0].Rows[0]["CU_OUTPORTCODE"];
                    Ds.Tables[0].Rows[0]["CU_INPORTCODE"] = codetsgoodid;
                    Ds.Tables[0].Rows[0]["CU_ENTRYPORTCODE"] = Ds.Tables[0].Rows[0]["CU_CDPORTCODE"];
                    Ds.Tables[0].Rows[0]["CU_INPORTNAME"] = Op.GetValue("select PO_FILENAME from port where PO_OLDCODE ='" + EscapeSqlText(codetsgoodid) + "'");
                    string CU_ENTRYPORTCODE = Ds.Tables[0].Rows[0]["CU_ENTRYPORTCODE"].ToString();
                    Ds.Tables[0].Rows[0]["CU_ENTRYPORTNAME"] = Op.GetValue("select PO_FILENAME from port where PO_OLDCODE ='" + EscapeSqlText(CU_ENTRYPORTCODE) + "'");
                    string CU_DESTCUCODE = Ds.Tables[0].Rows[0]["CU_DESTCUCODE"].ToString();
                    Ds.Tables[0].Rows[0]["CU_DESTCUNAME"] = Op.GetValue("select PO_FILENAME from port where PO_OLDCODE ='" + EscapeSqlText(CU_DESTCUCODE) + "'");
                }
                if (sBorder == "出口")
                {
                    string entrycode = Ds.Tables[0].Rows[0]["CU_CODETSENTRYID"].ToString();
                    Ds.Tables[0].Rows[0]["CU_ENTRYPORTTYPE"] = Ds.Tables[0].Rows[0]["CU_OUTPORTTYPE"];
                    Ds.Tables[0].Rows[0]["CU_ENTRYPORTCODE"] = entrycode;
                    Ds.Tables[0].Rows[0]["CU_ENTRYCUSCODE"] = Ds.Tables[0].Rows[0]["CU_CDCUSCODE"];
                    Ds.Tables[0].Rows[0]["CU_ENTRYPORTNAME"] = Op.GetValue("select PO_FILENAME from port where PO_OLDCODE ='" + EscapeSqlText(entrycode) + "'");
                    string destcode = Ds.Tables[0].Rows[0]["CU_CODETSDESTID"].ToString();
                    Ds.Tables[0].Rows[0]["CU_DESTPORTTYPE"] = Ds.Tables[0].Rows[0]["CU_INPORTTYPE"];
                    Ds.Tables[0].Rows[0]["CU_DESTCUCODE"] = destcode;
                    Ds.Tables[0].Rows[0]["CU_DESTCUSCODE"] = Ds.Tables[0].Rows[0]["CU_INCUSCODE"];
                    Ds.Tables[0].Rows[0]["CU_DESTCUNAME"] = Op.GetValue("select PO_FILENAME from port where PO_OLDCODE ='" + EscapeSqlText(destcode) + "'");
                    string inportcode = Ds.Tables[0].Rows[0]["CU_CODETSINID"].ToString();
                    Ds.Tables[0].Rows[0]["CU_DESTCUCODE"] = Ds.Tables[0].Rows[0]["CU_DESTPORTCODE"];
                    Ds.Tables[0].Rows[0]["CU_INPORTCODE"] = inportcode;
                    Ds.Tables[0].Rows[0]["CU_ENTRYPORTCODE"] = Ds.Tables[0].Rows[0]["CU_ENTRYCDPORTCODE"];
                    Ds.Tables[0].Rows[0]["CU_INPORTNAME"] = Op.GetValue("select PO_FILENAME from port where PO_OLDCODE ='" + EscapeSqlText(inportcode) + "'");
                }
            }
            else//如果已经将报关单生成过，则不再生成
            {
                // The existing row keeps everything except CU_FUNDAT, which is written straight to
                // the table; to_date reads the column text with the yyyy-MM-dd mask.
                string funday = Ds.Tables[0].Rows[0]["CU_FUNDAT"].ToString();
                string sqlstr = "update customs set CU_FUNDAT = to_date('{1}','yyyy-MM-dd') where cu_customsid = {0} ";
                sqlstr = string.Format(sqlstr, arg_customsid, funday);
                Op.ExcStr(sqlstr);
            }
            // Only the first parameter row is read, and an empty value leaves CU_RULE as loaded.
            DataTable dt = Op.GetDt("select dcu_value from taskcustomsparm where task_key='CUCUSTOMSRULE'");
            if (dt.Rows.Count > 0)
            {
                string dcu_value = dt.Rows[0]["DCU_VALUE"].ToString();
                if (dcu_value != "")
                {
                    Ds.Tables[0].Rows[0]["CU_RULE"] = dcu_value;
                }
            }

            // For an existing summary, the old entries are deleted and tb takes the existing
            // CU_ID, so a second run replaces the entries instead of adding to them.
            if (id != "" && id != "0")
            {
                Op.ExcStr("delete from customsentry where cen_cu_id= " + id);
                tb = Int64.Parse(id);
            }
            foreach (DataRow r in Ds.Tables[1].Rows)
            {
                // Each entry gets its own id from GetTableId, stored as both CU_SUBID and
                // CU_PARENTID; three entry rows mean three id requests.
                Int64 Id = Op.GetTableId("customsentry");
                r.SetAdded();
                r["CU_ID"] = tb;
                r["CU_SUBID"] = Id;
                r["CU_CUSTOMSID"] = arg_customsid;
                r["CU_TranMode"] = "0";
                r["CU_PARENTID"] = Id;
            }
            // Clear removes the rows rather than marking them Deleted, so SaveData receives these
            // two tables with no rows at all.
            Ds.Tables[2].Rows.Clear();
            Ds.Tables[3].Rows.Clear();
            return SaveData(Ds);
        }

        /// <summary>
        /// 判断是否有表体
        /// </summary>
        /// <param name="arg_customsid"></param>
        public int isTab(string arg_customsid)
        {
            int i = 0;
            // Counts customsentry rows whose cen_cu_id equals the argument, so 0 means no entries;
            // the count comes back as text, which int.Parse converts.
            string sqlstr = @"select count(cen_id) as cen_c from customsentry t 
                          where t.cen_cu_id = '" + EscapeSqlText(arg_customsid) + "'";
            i = int.Parse(Op.GetDt(sqlstr).Rows[0][0].ToString());
            return i;
        }

        public int isFinancial(string arg_customsid)
        {
            int i = 0;
            // Counts summary rows carrying this cu_customsid, so the result stays 0 until a
            // summary such as BecomeCustoms creates exists.
            string sqlstr = @"select count(cu_id) as cen_c from customs t where t.cu_customsid = '" + EscapeSqlText(arg_customsid) + "'";
            i = int.Parse(Op.GetDt(sqlstr).Rows[0][0].ToString());
            return i;
        }

        public void LogicComput(DataRow arg_Row)
        {
            // EndEdit commits pending edits first, so the comparisons below read the current
            // values.
            arg_Row.EndEdit();
            string countkey = arg_Row["ASC_COUNTRYKEY"] == System.DBNull.Value ? "" : arg_Row["ASC_COUNTRYKEY"].ToString();
            string countdst = arg_Row["ASS_DESTINATIONCOUNTRY"] == System.DBNull.Value ? "" : arg_Row["ASS_DESTINATIONCOUNTRY"].ToString();
            string countori = arg_Row["ASS_ORIGINCOUNTRY"] == System.DBNull.Value ? "" : arg_Row["ASS_ORIGINCOUNTRY"].ToString();
            // DBNull reads as "", and the != "" check keeps two empty codes from counting as a
            // match. For example, key "X" with destination "X" copies ASC_COUNTRYNAME into the
            // destination name.
            if (countkey == countdst && countdst != "")
            {
                arg_Row["ASS_DESTCOUNTRYNAME"] = arg_Row["ASC_COUNTRYNAME"];
            }
            if (countkey == countori && countori != "")
            {
                arg_Row["ASS_ORIGINCOUNTRYNAME"] = arg_Row["ASC_COUNTRYNAME"];
            }
        }

        public string isDeclare(Int64 arg_customsid)
        {
            // The Oracle || concatenation builds one line shaped "+name [ date]: note" from
            // workwareall rows in status Y or N; isRead below does the same for status X.
            string declareText = Op.GetValue("  select '+'||work_name||' [ '||to_char(date_time,'YYYY/MM/DD HH24:MI:SS')||']: '||note_text  from  workwareall where (status='Y' or status='N') and record_id='" + arg_customsid.ToString() + "'");
            return declareText;

        }

        public string isRead(Int64 arg_customsid)
        {
            string readText = Op.GetValue("  select  '+ '||WORK_NAME||' [ '||to_char(DATE_TIME,'YYYY-MM-DD HH24:MI:SS')||']: '||note_text from  workwareall where status='X' and record_id = '" + arg_customsid.ToString() + "'");
            return readText;

        }

        public string BondinvtNo(string arg_customsid)
        {
            string bondinvtNo = Op.GetValue("select cu_bondinvtno from customs where cu_customsid= '" + EscapeSqlText(arg_customsid.ToString()) + "'");
            return bondinvtNo;
        }


        /// <summary>
        /// 报关单预录入
        /// </summary>
        /// <param name="CustomsID">报关单CU_CUSTOMSID</param>
        /// <returns>报关单返回信息</returns>
        public int ReadyXml(string CustomsID)
        {
            // Int64.Parse turns the id into digits before it is embedded, so a non-numeric id
            // throws FormatException before the block is sent.
            string sqlstr = "begin prcproceduce_starttokenuptounload(" + Int64.Parse(CustomsID).ToString() + "); end;";
            int sqlint = Op.ExcStr(sqlstr);
            return sqlint;
        }

        /// <summary>
        /// 报关单重新预录入
        /// </summary>
        /// <param name="CustomsID">报关单CU_CUSTOMSID</param>
        /// <returns>报关单返回信息</returns>
        public int ReReadyXml(string CustomsID)
        {
            string customsId = Int64.Parse(CustomsID).ToString();
            string sqlstr = "delete from customsxml where customsxml_customsid=" + customsId;
            // Two statements in one string: customsxml rows are removed only for the two listed
            // source codes, while all of the declaration's gcodexmlinfo rows go.
            sqlstr += " and sourcecode in ('412000018242','412000018184'); delete from gcodexmlinfo where customsxml_customsid=" + customsId;
            int sqlint = Op.ExcStr(sqlstr);
            return sqlint;
        }

        public DataTable InCustomsXmlList(string Arg_where)
        {
            // Arg_where is appended as written, so it must be a complete condition in terms of the
            // aliases x, p, d and v. The inner joins drop xml rows without a matching org or
            // stateverify entry, and the newest customsxml_id comes first.
            string sqlstr = "select d.opname,p.rsaorgname,v.orgname,cu_customsid,x.customsxml_sn,x.customsxml_id,x.customsxmltype,"
                          + "x.actiontype,x.softresponsecode,x.sourcecode,x.targetcode,x.serviceorg,x.operatordate,x.verify_flag,"
                          + "x.xmldesc,x.startupdate,x.startupbillno,x.responsedate,x.responsebillno,"
                          + " x.declrequest,x.declresponse,x.checkrequest,x.checkresponse,x.onecaccept"
                          + " from customsxml x join rsaorginfo p on x.rsaorgcode=p.rsaorgcode"
                          + " join dict_optionmap d on x.customsxmltype=d.opvalue and d.opgroupname='stateverify'"
                          + " join verifyorginfo v on x.serviceorg = v.orgcode where " + Arg_where
                          + " order by x.customsxml_id desc";
            return Op.GetDt(sqlstr);
        }

        public bool CreateReportXml(Int64 arg_customsid, string arg_stype, string arg_path)
        {
            string path;
            CallService doGetXML = new CallService();
            bool success = false;
            DataSet ds = null;
            Op.ExcStr("update CUSTOMS set FAIL_XML=null WHERE CUSTOMSID=" + arg_customsid);//每次检查只留本次的失败原因
            //单票
            if (arg_stype == "null" || arg_stype == "报关单导出")
            {
                // The string "null" and 报关单导出 both take the single-declaration path; any other
                // arg_stype takes the merged path.
                ds = doGetXML.SingleXML(arg_customsid);
                if (!EndorsementVerification(arg_customsid, ds))
                {
                    // A failed check calls NotPass and returns false before any file is written.
                    NotPass(arg_customsid);
                    return false;
                }
            }
            else//归并
            {
                ds = doGetXML.CustomsXML(arg_customsid);
                if (!CustomsVerification(arg_customsid, ds))
                {
                    NotPass(arg_customsid);
                    return false;
                }
            }
            // With no rows in Tables[1], no file is written and false comes back, even though
            // verification passed.
            if (ds.Tables[1].Rows.Count > 0)
            {
                string billno = ds.Tables[0].Rows[0]["CU_BILLNO"].ToString();
                OparateXML serviceXml = new OparateXML();
                if (arg_stype == "null" || arg_stype == "报关单导出")
                {
                    // Row 0 of Tables[5] supplies CU_SCECP, which picks the ini key for the output
                    // folder. A code other than the three below writes nothing and leaves success
                    // false.
                    string cecp = ds.Tables[5].Rows[0]["CU_SCECP"].ToString();
                    if (cecp == "A0")//海关
                    {
                        // For example, HGPath out\hg and bill number B001 give out\hg\B001\mark
                        // under StartupPath. A rooted ini value replaces StartupPath, since
                        // Path.Combine keeps the rooted part.
                        path = Path.Combine(Application.StartupPath, OparateIni.ReadIniData("IniFile", "HGPath", ""));

                        string fileName = Path.Combine(path, billno, "mark");
                        string filepath = Path.Combine(path, billno, "smark");
                        // The configured folder must already exist; only the bill-number folder
                        // under it is created, and a missing base folder leaves success false.
                        if (Directory.Exists(path))
                        {
                            Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                            success = serviceXml.WriteSingleXML(ds, fileName, filepath);
                        }
                    }
                    else if (cecp == "B1")//国检
                    {
                        path = Path.Combine(Application.StartupPath, OparateIni.ReadIniData("IniFile", "GJPath", ""));

                        string fileName = Path.Combine(path, billno, "mark");
                        string filepath = Path.Combine(path, billno, "smark");
                        if (Directory.Exists(path))
                        {
                            Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                            success = serviceXml.WriteSingleB1XML(ds, fileName, filepath);
                        }
                    }
                    else if (cecp == "C0")//跨境平台
                    {
                        path = Path.Combine(Application.StartupPath, OparateIni.ReadIniData("IniFile", "SWHGGJPath", ""));
                        string fileName = Path.Combine(path, billno, "mark");
                        string filepath = Path.Combine(path, billno, "smark");
                        if (Directory.Exists(path))
                        {
                            Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                            success = serviceXml.WriteSingleXML(ds, fileName, filepath);
                        }
                    }
                    else
                    {
                        path = OparateIni.ReadIniData("IniFile", "SWHGGJPath", "");
                    }
                }
                else
                {
                    // A scratch xml folder under StartupPath is handed to WriteToSwXml and deleted
                    // recursively afterwards, along with anything already in it. The output goes
                    // to arg_path combined with billno and smark.
                    string xmlPath = Path.Combine(Application.StartupPath, "xml");
                    if (!Directory.Exists(xmlPath))
                    {
                        Directory.CreateDirectory(xmlPath);
                    }
                    string filename = Path.Combine(arg_path, billno, "smark");
                    success = serviceXml.WriteToSwXml(arg_customsid, ds, xmlPath, billno, filename);
                    // An exception from WriteToSwXml skips this delete and leaves the scratch
                    // folder behind.
                    Directory.Delete(xmlPath, true);
                }
                if (success)
                {
                    // {0} is the declaration id and {1} is the local time, formatted in the same
                    // year/month/day hour:minute:second layout the to_date mask expects.
                    string writefiles = "update customs set cu_putfiles = '是',CU_PUTFILESDATE = to_date('{1}','YYYY/MM/DD HH24:MI:SS') where cu_customsid = {0}";
                    writefiles = string.Format(writefiles, arg_customsid, DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"));
                    Op.ExcStr(writefiles);
                }
            }
            return success;
        }

    }
}
