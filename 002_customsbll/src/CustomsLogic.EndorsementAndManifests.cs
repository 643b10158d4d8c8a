/*
 * Validates and maintains rows in the CUSTOMS and CUSTOMSTRANSPORT tables. The SQL here uses ||
 * and Substr, unlike the CS_ queries in the declarations part. EndorsementVerification checks
 * header row 0 of Myset.Tables[3] and every detail row of Tables[4], and reports each failure
 * through UpdateFailXml. UpdateFailXml appends the message to FAIL_XML and calls NotPass. The
 * remaining methods list, load, create or save rows, update status by client sequence number, and
 * map code names to ids through the in-memory SysCodeTable.
 */
using System;
using System.Text;
using System.Xml.XPath;
using System.Data;
using System.Web;
namespace customs_bll
{
    public partial class CustomsLogic
    {
        /// <summary>
        /// 报单合法性检查
        /// </summary>
        /// <param name="arg_customsid">customs表中的customsid</param>
        /// <param name="Myset">Serializer 封装接口函数返回值 </param>
        /// <returns>true ; false </returns>

        bool EndorsementVerification(long arg_customsid, DataSet Myset)
        {
            // ret only ever changes to false, and every check runs regardless, so one call records
            // all failing fields rather than stopping at the first.
            bool ret = true;
            // The column name is read as spelled; the value "2" is the only one that adds the
            // VERSION_NO check below.
            string DeclarationKind = Myset.Tables[3].Rows[0]["DCLARE_TYPE"].ToString();//获得报关类型

            //发货人中文企业名称
            string SendEntName = Myset.Tables[3].Rows[0]["SEND_ENT_NAME"].ToString();
            // A DBNull value also reads as "" through ToString, so null and empty both fail each
            // header check.
            if (SendEntName == "")
            {

                ret = false;
                UpdateFailXml(arg_customsid, "发货人中文企业名称为空!");

            }
            //发货人地区代码
            string SendCityEntId = Myset.Tables[3].Rows[0]["SEND_CITY_ENT_ID"].ToString();
            if (SendCityEntId == "")
            {

                ret = false;
                UpdateFailXml(arg_customsid, "发货人地区代码为空!");

            }
            //收货人中文企业名称
            string ReceiveEntName = Myset.Tables[3].Rows[0]["RECEIVE_ENT_NAME"].ToString();
            if (ReceiveEntName == "")
            {

                ret = false;
                UpdateFailXml(arg_customsid, "收货人中文企业名称为空!");

            }
            string ReceiveCityEntId = Myset.Tables[3].Rows[0]["RECEIVE_CITY_ENT_ID"].ToString();
            if (ReceiveCityEntId == "")
            {

                ret = false;
                UpdateFailXml(arg_customsid, "收货人地区代码为空!");

            }
            string AgentEntName = Myset.Tables[3].Rows[0]["AGENT_ENT_NAME"].ToString();
            if (AgentEntName == "")
            {

                ret = false;
                UpdateFailXml(arg_customsid, "报关单位中文企业名称为空!");

            }

            string FrameNo = Myset.Tables[3].Rows[0]["FRAME_NO"].ToString();
            if (FrameNo == "")
            {

                ret = false;
                UpdateFailXml(arg_customsid, "车架号！");

            }
            string EngineNo = Myset.Tables[3].Rows[0]["ENGINE_NO"].ToString();
            if (EngineNo == "")
            {

                ret = false;
                UpdateFailXml(arg_customsid, "发动机号。");

            }
            string VehicleNo = Myset.Tables[3].Rows[0]["VEHICLE_NO"].ToString();
            if (VehicleNo == "")
            {

                ret = false;
                UpdateFailXml(arg_customsid, "车牌号！");

            }
            string RegisterNo = Myset.Tables[3].Rows[0]["REGISTER_NO"].ToString();
            if (RegisterNo == "")
            {

                ret = false;
                UpdateFailXml(arg_customsid, "备案编号。");

            }

            string WrapType = Myset.Tables[3].Rows[0]["WRAP_TYPE"].ToString();
            if (WrapType == "")
            {

                ret = false;
                UpdateFailXml(arg_customsid, "车辆类别！");

            }
            string CusVehicleSize = Myset.Tables[3].Rows[0]["CUS_VEHICLE_SIZE"].ToString();
            if (CusVehicleSize == "")
            {

                ret = false;
                UpdateFailXml(arg_customsid, "车辆尺码！");

            }
            string Cylinder = Myset.Tables[3].Rows[0]["CYLINDER"].ToString();
            if (Cylinder == "")
            {

                ret = false;
                UpdateFailXml(arg_customsid, "气缸容量。");

            }
            string Manufacturer = Myset.Tables[3].Rows[0]["MANUFACTURER"].ToString();
            if (Manufacturer == "")
            {

                ret = false;
                UpdateFailXml(arg_customsid, "生产厂商！");

            }
            string VehicleModel = Myset.Tables[3].Rows[0]["VEHICLE_MODEL"].ToString();
            if (VehicleModel == "")
            {

                ret = false;
                UpdateFailXml(arg_customsid, "车辆型号！");

            }
            string DeclPdName = Myset.Tables[3].Rows[0]["DECL_PD_NAME"].ToString();
            if (DeclPdName == "")
            {

                ret = false;
                UpdateFailXml(arg_customsid, "报关产品名称。");

            }
            string OpOpName = Myset.Tables[3].Rows[0]["OP_OP_NAME"].ToString();
            if (OpOpName == "")
            {

                ret = false;
                UpdateFailXml(arg_customsid, "物流企业中文名称。");

            }
            // Every check in this loop names the failing row by its LINE_NO.
            for (int i = 0; i < Myset.Tables[4].Rows.Count; i++)   // 报单详细
            {
                string LineNo = Myset.Tables[4].Rows[i]["LINE_NO"].ToString();
                string ItemNo = Myset.Tables[4].Rows[i]["ITEM_NO"].ToString();//商品编码
                if (ItemNo == "")
                {

                    ret = false;
                    UpdateFailXml(arg_customsid, "序号为" + LineNo + "的ITEM_NO商品编码为空!");

                }

                if (DeclarationKind == "2")
                {
                    string VersionNo = Myset.Tables[4].Rows[i]["VERSION_NO"].ToString();//备案清单编号

                    if (VersionNo == "")
                    {

                        ret = false;
                        UpdateFailXml(arg_customsid, "序号为" + LineNo + "的备案清单编号不存在,或者为空!");

                    }
                }

                string EnglishName = Myset.Tables[4].Rows[i]["ENGLISH_NAME"].ToString();//英文品名
                if (EnglishName == "")
                {

                    ret = false;
                    UpdateFailXml(arg_customsid, "序号为" + LineNo + "的ENGLISH_NAME英文品名为空!");

                }
                else
                {
                    // Only rows with an English name reach the lookup. If DataContent returns
                    // null, all name, quantity and price checks are skipped for that row. A
                    // non-null result must have at least one row, because row 0 is read.
                    GetWebData therequest = new GetWebData();
                   
                    DataTable mytable = therequest.DataContent(EnglishName);
                    string ItemName;
                    string ItemPrice;
                    if (mytable != null)
                    {
                        ItemName = mytable.Rows[0]["item_name"].ToString();

                        if (ItemName == "")
                        {
                            ItemName = "";
                        }

                        // When the lookup gives a name, DECL_PART_NAME must be present and must
                        // equal the CODEID that DataToCode maps that name to. For example, if the
                        // lookup name maps to 001 and the row holds 002, the row fails. The
                        // message shows the lookup name, not the code.
                        if (ItemName != "")
                        {

                            string DeclPartName = Myset.Tables[4].Rows[i]["DECL_PART_NAME"].ToString();//品名
                            if (DeclPartName == "")
                            {

                                ret = false;
                                UpdateFailXml(arg_customsid, "序号为" + LineNo + "的DECL_PART_NAME品名为空!");

                            }
                            string ItemName2 = DataToCode("CUSITEM_NAME", ItemName);
                            if (ItemName2 != DeclPartName && DeclPartName != "")
                            {

                                ret = false;
                                UpdateFailXml(arg_customsid, "序号为" + LineNo + "的品名与商品编码的不符，应该是" + ItemName);

                            }

                            // DBNull counts as 0, so a zero quantity is reported the same way as a
                            // missing one.
                            double GQty = Myset.Tables[4].Rows[i]["GQTY"] == System.DBNull.Value ? 0 : Convert.ToDouble(Myset.Tables[4].Rows[i]["GQTY"]);
                            if (GQty == 0)
                            {
                                ret = false;
                                UpdateFailXml(arg_customsid, "序号为" + LineNo + "的GQTY数量为空!");

                            }

                        }
                        else
                        {
                            // When the lookup has no name, both the part name and the quantity
                            // must be left empty or zero.
                            string DeclPartName = Myset.Tables[4].Rows[i]["DECL_PART_NAME"].ToString();//品名
                            if (DeclPartName != "")
                            {

                                ret = false;
                                UpdateFailXml(arg_customsid, "序号为" + LineNo + "的商品编码在EXCEL中不存在，但品名不为空!");

                            }

                            double GQty = Myset.Tables[4].Rows[i]["GQTY"] == System.DBNull.Value ? 0 : Convert.ToDouble(Myset.Tables[4].Rows[i]["GQTY"]);
                            if (GQty > 0)
                            {
                                ret = false;
                                UpdateFailXml(arg_customsid, "序号为" + LineNo + "的商品编码在EXCEL中不存在，但数量不为空!");
                            }
                            

                        }
                        // Prices are compared as text, so 10 and 10.00 count as different.
                        ItemPrice = mytable.Rows[0]["item_price"].ToString();//单价
                        if (ItemPrice == "")
                        {
                            ItemPrice = "";
                        }
                        if (ItemPrice != "")
                        {
                            string UsePrice = Myset.Tables[4].Rows[i]["PRICE"].ToString();
                            if (UsePrice == "")
                            {

                                ret = false;
                                UpdateFailXml(arg_customsid, "序号为" + LineNo + "的PRICE单价为空!");

                            }

                            if (ItemPrice != UsePrice && UsePrice != "")
                            {

                                ret = false;
                                UpdateFailXml(arg_customsid, "序号为" + LineNo + "的单价与商品编码的不符，应该是" + ItemPrice);

                            }


                            // DBNull counts as 0, and a zero total is reported the same way as a
                            // missing one.
                            double Total1 = Myset.Tables[4].Rows[i]["TOTAL"] == System.DBNull.Value ? 0 : Convert.ToDouble(Myset.Tables[4].Rows[i]["TOTAL"]);
                            if (Total1 == 0)
                            {

                                ret = false;
                                UpdateFailXml(arg_customsid, "序号为" + LineNo + "的TOTAL总价为空!");

                            }

                        }
                        else
                        {
                            // When the lookup has no price, both PRICE and TOTAL must be left
                            // empty or zero.
                            string UsePrice = Myset.Tables[4].Rows[i]["PRICE"].ToString();//单价
                            if (UsePrice != "")
                            {

                                ret = false;
                                UpdateFailXml(arg_customsid, "序号为" + LineNo + "的商品编码在EXCEL中不存在，但单价不为空!");


                            }

                            double Total1 = Myset.Tables[4].Rows[i]["TOTAL"] == System.DBNull.Value ? 0 : Convert.ToDouble(Myset.Tables[4].Rows[i]["TOTAL"]);
                            if (Total1 > 0)
                            {

                                ret = false;
                                UpdateFailXml(arg_customsid, "序号为" + LineNo + "的商品编码在EXCEL中不存在，但总价不为空!");


                            }
                        }

                    }




                }







                // These checks run for every detail row, whether or not the lookup ran.
                string TradeCurr = Myset.Tables[4].Rows[i]["TRADE_CURR"].ToString();//币制
                if (TradeCurr == "")
                {

                    ret = false;
                    UpdateFailXml(arg_customsid, "序号为" + LineNo + "的TRADE_CURR币制为空!");

                }

                string Gunit = Myset.Tables[4].Rows[i]["GUNIT"].ToString();//申报计量单位
                if (Gunit == "")
                {

                    ret = false;
                    UpdateFailXml(arg_customsid, "序号为" + LineNo + "的GUNIT申报计量单位为空!");

                }

                string UsdTotal = Myset.Tables[4].Rows[i]["USD_TOTAL"].ToString();//美元总价
                if (UsdTotal == "")
                {

                    ret = false;
                    UpdateFailXml(arg_customsid, "序号为" + LineNo + "的USD_TOTAL美元总价为空!");

                }

                // As with GQTY, a zero duty, freight or other numeric value fails just as DBNull
                // does.
                double DutyAmt = Myset.Tables[4].Rows[i]["DUTY_AMT"] == System.DBNull.Value ? 0 : Convert.ToDouble(Myset.Tables[4].Rows[i]["DUTY_AMT"]);
                if (DutyAmt == 0)
                {

                    ret = false;
                    UpdateFailXml(arg_customsid, "序号为" + LineNo + "的DUTY_AMT关税为空!");

                }

                string Fob = Myset.Tables[4].Rows[i]["FOB"].ToString();
                if (Fob == "")
                {

                    ret = false;
                    UpdateFailXml(arg_customsid, "序号为" + LineNo + "的FOB离岸价格为空!");

                }

                double Freight = Myset.Tables[4].Rows[i]["FREIGHT"] == System.DBNull.Value ? 0 : Convert.ToDouble(Myset.Tables[4].Rows[i]["FREIGHT"]);
                if (Freight == 0)
                {

                    ret = false;
                    UpdateFailXml(arg_customsid, "序号为" + LineNo + "的FREIGHT运费为空!");

                }

                string Insur = Myset.Tables[4].Rows[i]["INSUR"].ToString();
                if (Insur == "")
                {

                    ret = false;
                    UpdateFailXml(arg_customsid, "序号为" + LineNo + "的INSUR保费为空!");

                }

                string OtherCharges = Myset.Tables[4].Rows[i]["OTHER_CHARGES"].ToString();
                if (OtherCharges == "")
                {

                    ret = false;
                    UpdateFailXml(arg_customsid, "序号为" + LineNo + "的OTHER_CHARGES其他附加费用为空!");

                }

                string DeclTotal = Myset.Tables[4].Rows[i]["DECL_TOTAL"].ToString();//申报总价
                if (DeclTotal == "")
                {

                    ret = false;
                    UpdateFailXml(arg_customsid, "序号为" + LineNo + "的DECL_TOTAL申报总价为空!");

                }


            }
            return ret;
        }






        /// <summary>
        /// 录单前 更新字段信息
        /// </summary>
        /// <param name="CustomsID">customs表中的customsid</param>
        /// <param name="ErrorMessage">更新的信息</param>
        public int UpdateFailXml(long CustomsID, string ErrorMessage)
        {
            // Each message is appended to FAIL_XML followed by a full-width comma, so repeated
            // calls build a running list.
            string strSql = "update CUSTOMS set FAIL_XML=FAIL_XML||'{1}，' WHERE CUSTOMSID={0} ";

            // {0} is a long, and the message has its quotes doubled before it is placed in the
            // literal.
            strSql = string.Format(strSql, CustomsID, (ErrorMessage ?? "").Replace("'", "''"));
            // NotPass runs before the update on every call, so a declaration with N failures
            // triggers it N times.
            NotPass(CustomsID);
            return Op.ExcStr(strSql);
        }

        /// <summary>
        /// 根据海关的申报单位，创建新的业务单编号
        /// </summary>
        /// <param name="arg_customsid">customs表中的customsid</param>
        public void UpdateBussID(string arg_customsid, string businessId)
        {
            string sql = "select * from  CUSTOMS where CUSTOMSID={0}";
            // A non-numeric id makes long.Parse throw before any query is sent.
            sql = string.Format(sql, long.Parse(arg_customsid));
            DataTable dt = Op.GetDt(sql);
            if (dt.Rows.Count > 0)
            {
                dt.Rows[0]["AGENT_ENT_CODE"] = businessId;//报关单位代码
                dt.Rows[0]["OP_CORP_CODE"] = businessId;//物流企业代码
                // NewBillCode runs only when SaveRow returns 0 or more, and it receives the saved
                // row's key.
                if (Op.SaveRow(dt, "CUSTOMS", "CUSTOMSID") >= 0)
                {
                    string customsid = dt.Rows[0]["CUSTOMSID"].ToString();
                    NewBillCode(customsid, businessId);
                }
            }
        }


        /// <summary>
        /// 把显示 '装载单位件数' 的中文内容转成 码表中对应的英文编码
        /// </summary>
        public string DataToCode(string arg_type, string arg_codename)
        {
            string  ret = "";

            System.Data.DataTable mytable = GlobaVariable.Var.SysCodeTable;

            // The filter matches both CODETYPE and CODENAME with quotes doubled. Only the first
            // match is used, and no match returns "".
            DataRow[] myrow = mytable.Select("CODETYPE='" + (arg_type ?? "").Replace("'", "''") + "' and CODENAME='" + (arg_codename ?? "").Replace("'", "''") + "'");





            if (myrow.Length > 0)
            {
                ret = myrow[0]["CODEID"].ToString();
            }


            return ret;
        }


        /// <summary>
        /// 新建一个表格 的row
        /// </summary>
        public System.Data.DataTable TruckInsertRow()
        {

            // The whole CUSTOMSTRANSPORT table is loaded, so the result holds every existing row
            // plus the new blank one.
            string sql = "select * from CUSTOMSTRANSPORT";
            System.Data.DataTable mytable = Op.GetDt(sql);
            DataRow newrow = mytable.NewRow();
            // These defaults give the new row non-null values for the weight, count and wrap
            // fields.
            newrow["VEHICLE_TYPE"] = "";
            newrow["VEHICLE_WEIGHT_CONTENT"] = 0;
            newrow["CURRY_NUM_CONTENT"] = 0;
            newrow["WRAP_NO_CONTENT"] = "X";
            mytable.Rows.Add(newrow);

            return mytable;
        }


        /// <summary>
        /// 根据给出的 Truckid 取出该表格里面的数据
        /// </summary>
        public System.Data.DataTable TruckRetrieveRow(long arg_Customstruckid)
        {
            string sql = "select * from CUSTOMSTRANSPORT where CUSTOMSTRANSPORTID=" + arg_Customstruckid.ToString() + "  ";

            return Op.GetDt(sql);
            
        }


        public System.Data.DataTable AirCheckRetrieve(long arg_customsid)
        {
            string sql = "select * from CUSTOMS where CUSTOMSID=" + arg_customsid.ToString() + "  ";

            return Op.GetDt(sql);

        }

        /// <summary>
        /// 更新运输工具，航班舱单列表
        /// </summary>
        public int SaveTruckData(System.Data.DataTable arg_table)
        {
            int ret = 0;

            string sql = "";
            // If SaveSql returns no text, nothing runs and 0 is returned.
            sql = Op.SaveSql(arg_table, "CUSTOMSTRANSPORT", "CUSTOMSTRANSPORTID");

            if (sql.Length > 0)
            {
                ret = Op.ExcStr(sql);
                // Changes are accepted whenever SQL was produced, whatever count ExcStr reports.
                arg_table.AcceptChanges();

            }
            return ret;
        }

        /// <summary>
        /// 根据该uuid，得到变更单的表头详情
        /// </summary>
        /// <param name="arg_customid">customsid 报关单编号</param>
        public DataTable RetrieveChangeBillRow(long arg_customid)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select * from CUSTOMS where CUSTOMSID=" + arg_customid.ToString());//uuid

            return Op.GetDt(sb.ToString());
        }


        /// <summary>
        /// 取得暂存单的数据清单
        /// </summary>
        public System.Data.DataTable ZtList(string arg_type, string arg_where)
        {
            // arg_where follows a trailing "and", so it must be a non-empty condition. Only rows
            // with DECL_ORIGINAL_NEED '0' that have a matching BUSINESS code are listed.
            string sql = "select CS.CUSTOMSID,CS.CUSTOMS_NO,CS.DCDN_NO,CS.YF_CUSTOMS_NO,CS.WF_CUSTOMS_NO,CS.SEND_ENT_NAME,CS.DECLARE_PIN_CORP_CNAME,CS.DECLARE_PIN_CORP_ECODE,CS.RECEIVE_ENT_NAME,CS.SEND_CITY_ENT_NAME,CS.FCS_CUSTOMS_NAME,CS.DESP_DATE,CS.CUSTOMS_FLAG,BU.NAME from CUSTOMS CS,BUSINESS BU where BU.BUSINESS_CODE=CS.DECLCPT_CODE and CS.DECL_ORIGINAL_NEED='0' and  " + arg_where + " order by CS.DCDN_NO,CS.CUSTOMSID desc";
            return Op.GetDt(sql);

        }

        /// <summary>
        /// 获取航班的舱单数据
        /// </summary>
        public System.Data.DataTable AirCheckList(string arg_where)
        {
            // arg_where replaces {0} after 1=1 and must begin with "and"; the newest ids come
            // first.
            string sql = "select * from customs where 1=1 {0} order by customsid desc";
            sql = string.Format(sql, arg_where);
            return Op.GetDt(sql);

        }

        /// <summary>
        /// 发送回执报文
        /// </summary>
        public System.Data.DataSet SendRpt(string arg_IDList)
        {
            // arg_IDList comes right after IN, so it must be a parenthesized list such as (1,2,3).
            // Rows are ordered by the first character of CUSTOMS_NO.
            string sql = "select * from nohtml_unpassrpt where CUSTOMSID IN" + arg_IDList + " Order By Substr(CUSTOMS_NO,1,1) ASC";

            return Op.GetDs(sql);
        }

        /// <summary>
        /// 获取运输工具
        /// </summary>
        public System.Data.DataTable TruckList(string arg_type, string arg_where)
        {
            // Returns each distinct combination of vehicle type, weight, count and wrap, for use
            // as a pick list.
            string sql = "select distinct VEHICLE_TYPE,VEHICLE_WEIGHT_CONTENT,CURRY_NUM_CONTENT,WRAP_NO_CONTENT from customstransport where 1=1 " + arg_where + "";
            return Op.GetDt(sql);

        }

        /// <summary>
        /// 根据客户端序号更新报关单状态
        /// </summary>
        /// <param name="ClientSeqNo">客户端序号</param>
        /// <param name="Status">状态</param>
        public int UpdateRoadStatus(string ClientSeqNo,string Status)
        {
            // Every row with that client sequence number gets the new flag, and the number of rows
            // changed is returned.
            string sql = "update CUSTOMS set CUSTOMS_FLAG='{1}' where CLIENT_SEQ_NO='{0}'";
            sql = string.Format(sql, (ClientSeqNo ?? "").Replace("'", "''"), (Status ?? "").Replace("'", "''"));
            return Op.ExcStr(sql);
        }


        /// <summary>
        /// 获取成功上传海关的报关单号
        /// </summary>
        public DataTable GetCustomNo()
        {
            // Only declarations with customs_flag '1' are listed.
            string sql = "select CUSTOMS_NO,WF_CUSTOMS_NO from customs where customs_flag='1'";
            return Op.GetDt(sql);
        }


        /// <summary>
        /// 获取提运单号
        /// </summary>
        public DataTable GetConsigno(string arg_in_out)
        {
            // The WHERE on cs keeps only transport rows whose declaration has flag '1'; the newest
            // consignment numbers come first.
            string sql = "select * from (select * from CUSTOMSTRANSPORT CUT left join customs cs on cs.customsid=CUT.customsid where cs.customs_flag='1') t where 1=1 order by CONSIGN_NO desc";
            return Op.GetDt(sql);

        }

        public DataTable GetConsigno2(string arg_in_out)
        {
            // Lists transports that have a consignment number but no recpt_customs_no.
            string sql = "select * from (select CUSTOMSTRANSPORTID,CONSIGN_NO from CUSTOMSTRANSPORT where recpt_customs_no is null and consign_no is not null order by CUSTOMSTRANSPORTID desc) t where 1=1 ";
            return Op.GetDt(sql);

        }

        public DataTable GetConsigno3(string arg_in_out)
        {
            // Lists transports that have recpt_customs_no but no recpt_customs_edecl_no.
            string sql = "select * from (select CUSTOMSTRANSPORTID,CONSIGN_NO from CUSTOMSTRANSPORT where recpt_customs_edecl_no is null and recpt_customs_no is not null order by CUSTOMSTRANSPORTID desc) t where 1=1 ";
            return Op.GetDt(sql);

        }

        public int isEdocRealation(string arg_customid) 
        {
            // The id is parsed as a long before it is placed in the query, and the count is read
            // back through the alias num.
            string sql = "select count(*) num from EDOC_RELATION where CUSTOMSID=" + long.Parse(arg_customid).ToString() + "";
            DataTable myt;
            myt = Op.GetDt(sql);

            return int.Parse(myt.Rows[0]["num"].ToString());
        }

      
    }
}
