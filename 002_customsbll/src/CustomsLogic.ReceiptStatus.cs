/*
 * Applies customs receipts to declaration records and keeps the related status, bond, filter and
 * fee tables in step, all through the shared Op helper. Each receipt finds its declaration by a
 * client sequence number, a business id or a customs bill id, then changes status, numbers and
 * times with string-formatted SQL. Text arguments pass through SqlText first. The methods usually
 * return Op.ExcStr's affected-row count. A status change is logged to rl_declarestatus before
 * SetStatus moves the declaration itself. CreateRoadXml reads a released declaration with its
 * goods, goods details and marks, and hands them to OparateXML to write a manifest file.
 */
using System;
using System.Data;
using System.Xml;
namespace customs_bll
{
    public partial class CustomsLogic
    {
        /// <summary>
        /// Returns true and writes no file when no header row matches. Otherwise the result of
        /// WriteRoadXML is returned.
        /// </summary>
        public bool CreateRoadXml(long arg_roadbillid,string arg_path)
        {
            bool ret=true;

            // The subquery takes the latest d_date among the bill's sl_declarestatus rows with
            // r_opstatus '999' and exposes it as r_passdate. r_pagecount is exposed as filecount.
            string SQL="select tab.r_customsbillid,tab.r_pagecount as filecount,(select max(ds.d_date) from sl_declarestatus ds where ds.r_baseid=tab.r_customsbillid and ds.r_opstatus='999') as r_passdate,tab.* from RL_DECLAREBASE tab where tab.r_roadbillid="+arg_roadbillid+" ";
            SQL += " and tab.r_customstype in ('501','503') and tab.r_roadbillid=" + arg_roadbillid + " ";//只有进场和离境申报才上传舱单
            SQL += " and tab.r_opstatus='99' and tab.r_roadbillid=" + arg_roadbillid + " ";//只有放行成功的清单才会上传舱单
            SQL += "and tab.r_roadbillid=" + arg_roadbillid + " ";
            //舱单的商品、商品明细和唛码（WriteRoadXML读Tables[1]-[3]）
            SQL += " select * from tb_decmaindata where customsid=" + arg_roadbillid + " order by gdseqno";
            // Details are reached through the goods rows of the same bill, so a detail row with no
            // matching goods row is not returned.
            SQL += " select * from tb_decdata where customsdetailid in (select customsdetailid from tb_decmaindata where customsid=" + arg_roadbillid + ")";
            SQL += " select * from tb_markdata where customsid=" + arg_roadbillid;

            // The four selects run as one batch and come back as Tables[0] to Tables[3] in the
            // order written. WriteRoadXML reads them by that position.
            DataSet ds = this.Op.GetDs(SQL);
            // Only the header table is checked. Empty goods, detail or mark tables still reach
            // WriteRoadXML.
            if (ds.Tables[0].Rows.Count > 0)
            {
                string CusNo = ds.Tables[0].Rows[0]["r_customsbillid"].ToString();//服务器的清单号
                // The message number is the first header row's customs bill id plus a
                // second-precision timestamp, e.g. bill 1234 at 14:05:09 gives
                // 1234_yyyyMMdd140509. The same name is used for both the .cu and .bak files under
                // arg_path/send_cu.
                string massage_no = CusNo + "_" + DateTime.Now.ToString("yyyyMMddHHmmss");
                string spath=System.IO.Path.Combine(arg_path, "send_cu", massage_no + ".cu");
                string spath2=System.IO.Path.Combine(arg_path, "send_cu", massage_no + ".bak");
                OparateXML XMLfile = new OparateXML();
                ret = XMLfile.WriteRoadXML(ds, massage_no, spath, spath2);
                // The message number is written back only after the file was produced, so a failed
                // write leaves the declaration unmarked.
                if (ret)//生产舱单XML成功后再进行该操作
                {
                    // r_customsindate holds the message number, not a date, on every declaration
                    // row of this road bill.
                    string update= "update RL_DECLAREBASE set r_customsindate='{0}' where r_roadbillid={1}";
                    update=string.Format(update,massage_no,arg_roadbillid);
                    this.Op.ExcStr(update);
                }
                
            }
            return ret;
        }
        private void NotPass(long arg_customsid)
        {
            // Every RL_DECLAREBASE row whose r_roadbillid equals the given id gets status Q00 and
            // the rejection remark.
            string update = "update RL_DECLAREBASE set r_opstatus='Q00',r_momo='企办审批不通过' where r_roadbillid={0}";
            update = string.Format(update, arg_customsid);
            this.Op.ExcStr(update);
        }

        /// <summary>
        /// 提示清单失败原因
        /// </summary>
        public int UpdateFailXml(string ClientSeqNo, string ErrorMessage)
        {
            // An empty lookup result means no matching sequence number, and the method then
            // returns 0 without changing anything.
            string r_customsid = Op.GetValue("select r_customsid from sl_restatus where r_declareseqno='" + SqlText(ClientSeqNo) + "' ");//根据该随机码得到r_customsid其实找到单证
            if (r_customsid.Length > 0)
            {
                string ssl = "update sl_restatus set r_momo='{1}' where r_customsid='{0}'  ";
                ssl = string.Format(ssl, r_customsid, SqlText(ErrorMessage));
                // long.Parse throws if the stored r_customsid is not numeric. NotPass runs before
                // the remark update, so the status change stands even if the remark update affects
                // no row.
                NotPass(long.Parse(r_customsid));
                // The returned count reflects only the remark update on sl_restatus.
                return Op.ExcStr(ssl);
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// 设置海关清单编号
        /// </summary>
        /// <param name="ClientSeqNo">报文内部编号</param>
        /// <param name="SeqNo">海关清单编号</param>
        public int UpdateSeqNo(string ClientSeqNo, string SeqNo)
        {
            // Every declaration row with this client sequence number gets the customs bill number.
            // The result is 0 when none matches.
            string ssl = "update RL_DECLAREBASE set r_customsbillid='{1}' where r_declareseqno='{0}'  ";
            ssl = string.Format(ssl, SqlText(ClientSeqNo), SqlText(SeqNo));
            return Op.ExcStr(ssl);
        }

        public int UpdateCusSta(string Seq_No, string Channel, string D_DATE, string ENTRY_ID, string NOTICE_DATE, string NOTE)
        {
            // An empty date defaults to the current local time, in the yyyy-MM-dd HH:mm:ss form
            // that the to_date calls below expect.
            if (D_DATE == "")
            {
                D_DATE = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            }
            if (NOTICE_DATE == "")
            {
                NOTICE_DATE = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            }
            // When the notice text carries the pre-record marker, it also becomes D_DATE, which
            // later feeds the pass date.
            if (NOTICE_DATE.Contains("预录"))
            {
                D_DATE = NOTICE_DATE;
            }
            // Escaping comes after the defaults, so substituted timestamps pass through SqlText
            // too.
            Seq_No = SqlText(Seq_No);
            ENTRY_ID = SqlText(ENTRY_ID);
            NOTE = SqlText(NOTE);
            D_DATE = SqlText(D_DATE);
            // ret ends up holding the row count of the last statement run, so earlier results are
            // overwritten. It is 0 when the declaration is not found.
            int ret = 0;
            string DSTATUS = "";//海关接单 额外的避免回执重发
            string ssl = "";
            // Channels map to a status code. An unknown channel falls to the default 6, the same
            // code as 9800. Code 6 later sets the pass date, and code 3 (channels 8900 and 9000)
            // sets the sl_filter state to 1.
            switch (Channel)//refresh 2008.3.12
            {
                case "8900"://人工预录
                    DSTATUS = "3";
                    break;
                case "9000"://无纸预录                   
                    DSTATUS = "3";
                    break;
                case "9200"://无纸通关
                    DSTATUS = "4";
                    break;
                case "9100"://无纸审核中
                    DSTATUS = "4";
                    break;
                case "9300"://接单回退
                    DSTATUS = "5";
                    break;
                case "9800"://无纸化系统审结（已放行）
                    DSTATUS = "6";
                    break;
                case "8000"://审结退单
                    DSTATUS = "7";
                    break;
                case "1000"://已核准
                    DSTATUS = "B";
                    break;
                case "1001"://有条件核准
                    DSTATUS = "C";
                    break;
                case "1002"://核准后重卡口查验
                    DSTATUS = "D";
                    break;
                case "3000"://外放（汉关）
                    DSTATUS = "E";
                    break;
                case "3001"://到安全手册1530外放
                    DSTATUS = "E";
                    break;
                case "2000"://查验（汉关）
                    DSTATUS = "F";
                    break;
                case "2001"://布控
                    DSTATUS = "F";
                    break;
                case "2002"://查验（随机查验）
                    DSTATUS = "F";
                    break;
                case "2003"://品质
                    DSTATUS = "F";
                    break;
                case "4000"://归（汉关）
                    DSTATUS = "G";
                    break;
                case "4001"://审核表面有疑点
                    DSTATUS = "G";
                    break;
                case "4002"://其他关区归
                    DSTATUS = "G";
                    break;
                case "4003"://海关自查
                    DSTATUS = "G";
                    break;
                case "9900"://无纸化系统审结（汉关不判流向方式）
                    DSTATUS = "2";
                    break;
                case "5000"://作废（汉关）
                    DSTATUS = "Q";
                    break;
                default:
                    DSTATUS = "6";
                    break;
            }
            // Only the first row for the sequence number is used. r_passdate comes back already
            // formatted as text by the database.
            DataTable dt = Op.GetDt("select r_customsbillid,r_mrn,r_opstatus,r_limittime,to_char(r_passdate,'yyyy-mm-dd HH24:mi:ss') as r_passdate,r_cadid from RL_DECLAREBASE where r_declareseqno='" + Seq_No + "' ");//refresh 2008.1.20
            if (dt.Rows.Count > 0)//
            {

                string CusNo = SqlText(dt.Rows[0]["r_customsbillid"].ToString());
                string mrn = SqlText(dt.Rows[0]["r_mrn"].ToString());
                string r_cadid = SqlText(dt.Rows[0]["r_cadid"].ToString());
                // Slashes become dashes before parsing, and DateTime.Parse throws on text it
                // cannot read. Only the time of day is kept, as updatetime.
                DateTime NOTICEDATE = DateTime.Parse(NOTICE_DATE.Replace("/", "-"));
                string updatetime = NOTICEDATE.ToString("HH:mm:ss");
                // Pre-record data is applied only while the declaration has no customs bill id
                // yet. A declaration that already has one skips straight to the status recording
                // below.
                if (CusNo == "")//海关编号为空的情况才处理预备案回执
                {
                    // The entry number must be longer than six characters after escaping. Shorter
                    // values are treated as already handled and set ret to 1.
                    if (ENTRY_ID.Length > 6)  //最小的报关单号为6位数字
                    {
                        DateTime PassDate = DateTime.Parse(D_DATE.Replace("/", "-"));
                        string strTime = PassDate.ToString("yyyy-MM-dd");
                        // Format fills the placeholders in this order: CusNo, ENTRY_ID, strTime,
                        // DSTATUS, NOTICE_DATE. So the entry bill id, the mapped status, the
                        // remark and the notice time as limit time are written, and the customs
                        // bill id is rewritten with its current empty value.
                        ssl = "update RL_DECLAREBASE set r_entrybillid='{1}',r_customsbillid='{0}',r_opstatus='{3}', r_momo='" + NOTE + "',r_limittime=to_date('{4}','yyyy-MM-dd hh24:mi:ss') where r_declareseqno='" + Seq_No + "'  ";
                        ssl = string.Format(ssl, CusNo, ENTRY_ID, strTime, DSTATUS, NOTICE_DATE);
                        ret = Op.ExcStr(ssl);
                        if (ret > 0)
                        {
                            // The entry number is queued in SL_DECLARESTATUS, keyed by r_cadid
                            // under a fixed base id, only when the header update hit a row.
                            ssl = "insert into SL_DECLARESTATUS(r_declareseqno,r_appcode,r_baseid) values('{0}','{1}','30010220')";//20121025 预录回执也将报关单号传给总调度系统 mantis1356
                            ssl = string.Format(ssl, r_cadid, ENTRY_ID);
                            ret = Op.ExcStr(ssl);
                        } 
                        if (mrn != "")
                        {
                            // Bond rows of every declaration that shares the same r_mrn also
                            // receive the entry number.
                            ssl = "update RL_LISTBOND set r_entrybillid='{1}' where r_declareid in(select r_declareid from RL_DECLAREBASE where r_mrn='{0}') ";
                            ssl = string.Format(ssl, mrn, ENTRY_ID);
                            ret = Op.ExcStr(ssl);
                        }
                    }
                    else
                    {
                        // The receipt counts as accepted even though nothing was written in this
                        // branch.
                        ret = 1;//refresh 2008.1.20
                    }
                }
                else
                {
                    // The receipt counts as accepted when a customs bill id already exists.
                    ret = 1;//refresh 2008.1.20
                }

                // Channel 9000 sets status 99 directly on the declaration instead of the mapped
                // code, then records the filter row and the status rows.
                if (Channel == "9000")//20131107 9000外部主管机关进行预审
                {
                    ssl = "update RL_DECLAREBASE set r_limittime=to_date('{1}','yyyy-MM-dd hh24:mi:ss'),r_opstatus='{2}', r_momo='{3}' where r_declareseqno='{0}'  ";
                    ssl = string.Format(ssl, Seq_No, NOTICE_DATE, "99", NOTE);
                    ret = Op.ExcStr(ssl);
                    if (ret > 0)//状态为了修改状态增加限制
                    {
                        // The filter state is 1 for code 3 and 0 otherwise. On this branch the
                        // code is always 3, so it writes 1.
                        ssl = DSTATUS == "3" ? "1" : "0";
                        ssl = " insert into sl_filter(r_declareid,r_type,r_state) values('{0}','FR','" + ssl + "')";     //海关无纸化初审同步到电子口岸
                        ssl = string.Format(ssl, r_cadid);
                        ret = Op.ExcStr(ssl);
                    }
                    //20121109 mantis1674
                    ssl = "insert into sl_declarestatus(r_baseid,r_declareseqno,r_opstatus,d_date) values('51010220','{1}','99',to_date('{2}','yyyy-mm-dd hh24:mi:ss')) ";
                    ssl = string.Format(ssl, r_cadid, Seq_No, NOTICE_DATE);
                    // The follow-up update to the base-id row runs only when the insert succeeded,
                    // and its count is not kept in ret.
                    if (Op.ExcStr(ssl) > 0)
                    {
                        //再修改状态，此时应会触发存储过程生成报关单资料
                        ssl = "update sl_declarestatus set r_opstatus='00', d_date=to_date('{0}','yyyy-mm-dd hh24:mi:ss') where r_baseid='30010220' and  r_declareseqno ='{1}' ";
                        ssl = string.Format(ssl, NOTICEDATE.ToString("yyy-MM-dd HH:mm:ss"), r_cadid);
                        Op.ExcStr(ssl);
                    }
                }
                else
                {
                    //先将关区初审的结果发送到电子口岸 20121026 mantis1439
                    ssl = "insert into sl_declarestatus(r_baseid,r_declareseqno,r_opstatus,d_date) values('51010220','{1}','99',to_date('{2}','yyyy-mm-dd hh24:mi:ss')) ";
                    // Other channels insert the same status row. Only when that insert succeeds do
                    // they write the mapped code onto the row with the other fixed base id, add
                    // the filter row and stamp the declaration.
                    ssl = string.Format(ssl, r_cadid, Seq_No, NOTICE_DATE);
                    if (Op.ExcStr(ssl) > 0)
                    {
                        ssl = "update sl_declarestatus set r_opstatus='{2}', d_date=to_date('{1}','yyyy-mm-dd hh24:mi:ss') where r_baseid='30010222' and  r_declareseqno ='{0}' ";
                        ssl = string.Format(ssl, r_cadid, NOTICEDATE.ToString("yyy-MM-dd HH:mm:ss"), DSTATUS);
                        ret = Op.ExcStr(ssl);
                        if (ret > 0)
                        {
                            ssl = DSTATUS == "3" ? "1" : "0";
                            ssl = " insert into sl_filter(r_declareid,r_type,r_state) values('{0}','FR','" + ssl + "')";     //海关无纸化初审同步到电子口岸
                            ssl = string.Format(ssl, r_cadid);
                            ret = Op.ExcStr(ssl);
                        }
                        // Format passes DSTATUS as {2}, but the statement uses only {0}, {1} and
                        // {3}, so only the limit time and remark change here and r_opstatus is
                        // left alone.
                        ssl = "update RL_DECLAREBASE set r_limittime=to_date('{1}','yyyy-MM-dd hh24:mi:ss'),r_momo='{3}' where r_declareseqno='{0}'  ";//20121026 由于已经通过触发去修改 不再单独修改
                        ssl = string.Format(ssl, Seq_No, NOTICE_DATE, DSTATUS, NOTE);
                        ret = Op.ExcStr(ssl);//更新海关预审信息必须修改成功 refresh 2008.1.23
                    }
                }

                // Bond rows of every declaration sharing r_mrn get the notice time as their limit
                // time.
                if (mrn != "")
                {
                    ssl = "update RL_LISTBOND set r_limittime=to_date('{1}','yyyy-MM-dd hh24:mi:ss') where r_declareid in(select r_declareid from RL_DECLAREBASE where r_mrn='{0}') ";//refresh 2008.1.26
                    ssl = string.Format(ssl, mrn, NOTICE_DATE);
                    ret = Op.ExcStr(ssl);
                }
                //放行后将报关海关预审结果给改过
                if (DSTATUS == "6")
                {
                    // For code 6, which also covers unknown channels, both the pass date and the
                    // limit time take D_DATE. D_DATE equals NOTICE_DATE when the notice text
                    // carried the pre-record marker.
                    ssl = "update RL_DECLAREBASE set r_passdate=to_date('{1}','yyyy-MM-dd hh24:mi:ss'),r_updatetime='{2}',r_limittime=to_date('{1}','yyyy-MM-dd hh24:mi:ss') where r_declareseqno='{0}'  ";
                    ssl = string.Format(ssl, Seq_No, D_DATE, updatetime);
                    ret = Op.ExcStr(ssl);
                }
                else//refresg 2008.4.8兼容其他程序
                {
                    // Every other code only stamps the time-of-day update column.
                    ssl = "update RL_DECLAREBASE set r_updatetime='{1}' where r_declareseqno='{0}'  ";
                    ssl = string.Format(ssl, Seq_No, updatetime);
                    ret = Op.ExcStr(ssl);
                }
            }
            else
            {
                ret = 0;
            }
            return ret;
        }

        /// <summary>
        /// 记录变化到日志
        /// </summary>
        public int BillStatus(string arg_customsid, string arg_opstatus, string arg_momo, string arg_date)
        {
            int ret=0;

            int deststatus = 0;
            // The database compares both statuses as integers and returns 0 when the requested one
            // is greater, e.g. requested 7 over current 3 gives 0, and 3 over 7 gives 1. int.Parse
            // needs the query to yield a number.
            string SQL = "select case when cast('{1}' as int)>cast(r_opstatus as int) then 0 else 1 end as deststatus  from RL_DECLAREBASE where r_customsbillid='{0}' ";
            SQL = string.Format(SQL, SqlText(arg_customsid), SqlText(arg_opstatus));
            deststatus = int.Parse(Op.GetValue(SQL));

            if (deststatus == 0)//只有目标状态大于原状态时才增加记录
            {
                // A one-row table shaped like rl_declarestatus lets Op.SaveRow insert the log
                // entry, with r_id drawn from Op.GetTableId and the operator fixed to system.
                DataTable dt = new DataTable();
                dt.Columns.Add("r_id", typeof(string));
                dt.Columns.Add("r_customsid", typeof(string));
                dt.Columns.Add("r_opstatus", typeof(string));
                dt.Columns.Add("d_date", typeof(string));
                dt.Columns.Add("r_momo", typeof(string));
                dt.Columns.Add("r_operateno", typeof(string));
                dt.Columns.Add("r_optime", typeof(string));

                DataRow dr = dt.NewRow();
                dt.Rows.Add(dr);
                dr["r_id"] = Op.GetTableId("rl_declarestatus");
                dr["r_customsid"] = arg_customsid;
                dr["r_optime"] = "";
                dr["r_opstatus"] = arg_opstatus;
                dr["r_momo"] = arg_momo;
                dr["d_date"] = arg_date;
                dr["r_operateno"] = "system";
                ret=Op.SaveRow(dt, "rl_declarestatus", "r_id");
                // The declaration's own status moves only after the log row was saved, which keeps
                // log and status in step.
                if (ret > 0)//refresh 2008.3.12 保持一致 以前存在不一致的问题
                {
                    SetStatus(arg_customsid, arg_opstatus);
                }
            }



            return ret;
        }
        /// <summary>
        /// 获得舱单信息
        /// </summary>
        public DataTable MergeReportList(string arg_type, string arg_where)
        {
            // arg_where is appended as-is after "where 1=1", so it must begin with "and" or be
            // empty.
            string SQL = "select * from B_OPQUERY tab where 1=1 " + arg_where + " ";
            return Op.GetDt(SQL);
        }

        /// <summary>
        /// 获得担保信息
        /// </summary>
        public DataTable MarginList(string arg_where)
        {
            string SQL = "select tab.*,rownum from RL_LISTBOND tab where 1=1 " + arg_where + " ";
            // Rows without a limit time sort last through a far-future placeholder date, then by
            // application code and list id. rownum is assigned before this ordering is applied.
            SQL += " order by decode(tab.r_limittime,null,'3000-01-01 00:00:00.0', to_date(to_char(tab.r_limittime,'yyyy-mm-dd hh24:mi:ss'),'yyyy-mm-dd hh24:mi:ss')) asc,tab.r_appcode asc,tab.r_listid asc ";
            return Op.GetDt(SQL);
        }

        /// <summary>
        /// 判断是否是已经审核的单证
        /// </summary>
        /// <param name="arg_ID">单证ID</param>
        /// <returns>状态，0已审核，-1未经审核</returns>
        public string isAuditing(string arg_ID)
        {
            // Returns the raw r_billtype of the declaration with this id, exactly as GetValue
            // gives it.
            return this.Op.GetValue("select r_billtype from RL_DECLAREBASE where r_declareid='" + SqlText(arg_ID) + "'");
        }
        /// <summary>
        /// 设置单证审批状态
        /// </summary>
        /// <param name="arg_status">0..1..2.3...4</param>
        public int SetAuditing(string arg_ID, string arg_status)
        {
            string SQL = "update RL_DECLAREBASE set r_billtype='{1}' where r_declareid='{0}' ";
            SQL = string.Format(SQL, SqlText(arg_ID), SqlText(arg_status));
            return this.Op.ExcStr(SQL);
        }
        public int SetCheck(string arg_ID, string arg_status)
        {
            // Sets the check flag on the declaration with this id and returns the affected-row
            // count.
            string SQL = "update RL_DECLAREBASE set r_checkflag='{1}' where r_declareid='{0}' ";
            SQL = string.Format(SQL, SqlText(arg_ID), SqlText(arg_status));
            return this.Op.ExcStr(SQL);
        }


        //设置企操作状态，arg_status不超过3位
        public int SetStatus(string arg_ID, string arg_status)
        {
            // Matches the declaration by r_cadid, unlike the overload below, which matches
            // r_declareseqno.
            string SQL = "update RL_DECLAREBASE set r_opstatus='{1}' where r_cadid='{0}' ";
            SQL = string.Format(SQL, SqlText(arg_ID), SqlText(arg_status));
            return this.Op.ExcStr(SQL);
        }
        /// <summary>
        /// 回单更新企业操作状态
        /// </summary>
        /// <param name="ClientSeqNo">发送请求的唯一编号</param>
        /// <param name="arg_status">三位以内的状态</param>
        /// <param name="arg_date">操作时间</param>
        public int SetStatus(string ClientSeqNo, string arg_status, string arg_date)
        {
            string SQL = "update RL_DECLAREBASE set r_opstatus='{1}' where r_declareseqno='{0}' ";
            SQL = string.Format(SQL, SqlText(ClientSeqNo), SqlText(arg_status));
            return this.Op.ExcStr(SQL);

        }
        /// <summary>
        /// 生产清单完毕后修改清单单证费用的收费记录
        /// </summary>
        /// <param name="customsid">清单ID</param>
        /// <returns>大于0成功，其他失败</returns>
        public int UpdateFeeTruckno(string customsid)
        {
            // Truck fee rows of type 0, linked to declarations with this customs bill id, get
            // r_truckno set from the r_id of the bill's status-7 log row in rl_declarestatus.
            string SQL = "update sl_customstruck set r_truckno=( select r_id from rl_declarestatus where r_customsid='{0}' and r_opstatus='7') where r_customstruckid in (select r_declareid from RL_DECLAREBASE where r_customsbillid='{0}') and r_customstype='0'";
            SQL = string.Format(SQL, SqlText(customsid));
            return this.Op.ExcStr(SQL);
        }


        public int isTruckFee(string arg_CustomstruckID)
        {
            int isFee = 0;
            // COUNT skips nulls, so the result is 1 only when the truck row has a non-null
            // r_truckno. It is 0 otherwise, including when no row exists.
            string SQL = " SELECT CASE WHEN COUNT(tab.r_truckno)=0 THEN   0 ELSE 1 END FROM sl_customstruck tab where tab.r_customstruckid='" + SqlText(arg_CustomstruckID) + "' ";
            isFee = int.Parse(Op.GetDt(SQL).Rows[0][0].ToString());
            return isFee;
        }
        /// <summary>
        /// 填入报单编号
        /// </summary>
        public int UpdateBondinvtNo(XmlDocument xml, string strXml, string invPreentNo, string businessId, string invtDclTime)
        {
            //2008-3-14电子口岸回单 保税清单类型
            int ret = 0;

            //根据进境准备表编号找到我们这边发送的清单
            string SQL = "select * from RL_DECLAREBASE where r_declareseqno='{0}'";
            SQL = string.Format(SQL, SqlText(invPreentNo));
            DataTable dt = Op.GetDt(SQL);
            if (dt.Rows.Count > 0)
            {
                // businessId is stored in r_ecliststatus, and UpdateEntrySeqNo later finds the
                // declaration by that value.
                dt.Rows[0]["r_ecliststatus"] = businessId;
                if (invtDclTime != "")
                {
                    dt.Rows[0]["d_lastupdate"] = invtDclTime;//refresh 2008.4.17　解决预录时间问题与海关地方时间不符合的问题
                    dt.Rows[0]["r_customsinputtime"] = invtDclTime;//refresh 2008.4.17
                }
                // The >= 0 test treats a save that changed nothing as success, so ret becomes 1
                // once the header save returns.
                if (Op.SaveRow(dt, "RL_DECLAREBASE", "r_declareid") >= 0)
                {
                    ret = 1;
                    string billno = dt.Rows[0]["r_declareid"].ToString();
                    SQL = "select * from RL_LISTBOND where r_declareid={0}";
                    SQL = string.Format(SQL, billno);
                    DataTable dt1 = Op.GetDt(SQL);
                    if (dt1.Rows.Count > 0)
                    {
                        dt1.Rows[0]["r_eventwinid"] = businessId;
                        dt1.Rows[0]["r_brokerwinid"] = businessId;
                        // Both window id columns of the bond row take businessId. NewBillCode runs
                        // only after that save affected rows.
                        if (Op.SaveRow(dt1, "RL_LISTBOND", "r_declareid") > 0)
                        {
                            ret = 1;
                            string messgun_no = dt1.Rows[0]["r_declareid"].ToString();
                            NewBillCode(messgun_no, businessId);//20150220 电子口岸新需求
                        }
                    }

                }


            }

            return ret;
        }
        public int UpdateEntrySeqNo(string businessId, string entrySeqNo)
        {
            int ret = 0;
            // Uses the first declaration carrying the businessId stored by UpdateBondinvtNo and
            // writes entrySeqNo as its entry bill id. The result is 0 when none is found.
            string SQL = "select r_declareid from RL_DECLAREBASE where r_ecliststatus='{0}' ";
            SQL = string.Format(SQL, SqlText(businessId));
            DataTable dt = Op.GetDt(SQL);
            if (dt.Rows.Count > 0)
            {
                string declare_id = dt.Rows[0]["r_declareid"].ToString();
                string update = "update RL_DECLAREBASE set r_entrybillid='{1}' where r_declareid='{0}'";
                update = string.Format(update, declare_id, SqlText(entrySeqNo));
                ret = Op.ExcStr(update);
            }
            return ret;
        }
    }
}
