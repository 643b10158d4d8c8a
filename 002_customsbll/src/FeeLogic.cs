/*
 * Builds, loads and saves fee bills for customs declarations: a master row in t_financial or
 * t_financial_fee plus line items in t_financial_detail. All database work goes through the single
 * CallService instance Op, which runs the SQL strings built here, hands out row IDs and bill
 * numbers, and turns DataTables back into save SQL. The usual sequence is to get a DataSet whose
 * table has the right columns (an InsertRow method or a Retrieve method), add or edit rows in
 * memory with IDs from GetTableId and OptMark "1", and then write everything at once through
 * SaveData or SaveFeeData. The current user's id and name, the UserCs table and the cached
 * Feetable come from GlobaVariable.Var. Text values go into SQL literals through SqlText.
 */
#pragma warning disable 1591

namespace customs_bll
{
	using System;
	using System.Data;
	using System.Data.SqlClient;
	using System.Web;
	using System.Text;
	
	public class FeeLogic
	{
		/// <summary>
		/// The only data-access object in the class, created in the constructor; every query, ID,
		/// bill number and save uses it.
		/// </summary>
		private CallService Op;

		public FeeLogic()
		{
			Op = new CallService();
		}

///费用表主表新增一条记录
		public DataSet InsertRow(string arg_type)
		{

			long ID;
			// The timestamp comes from the database server rather than the local clock, and is
			// stored as text in the "yyyy-MM-dd HH:mm:ss" format.
			string sServerTime = Op.GetServerDate().ToString("yyyy-MM-dd HH:mm:ss");
			StringBuilder sql = new StringBuilder();
			// The condition 1>2 is never true, so the query returns no rows but does return every
			// column of t_financial, which gives NewRow the full schema.
			sql.Append(" Select * from t_financial ");
			sql.Append(" where 1>2 ");

			DataSet ds = Op.GetDs(sql.ToString());
			DataRow Row = ds.Tables[0].NewRow();
			// The ID is allocated before anything is saved, so the caller can use it right away as
			// FinancialId for detail rows through AddDetail.
			ID = Op.GetTableId("t_financial");
			Row["ID"] = ID;
			Row["FeeType"] = arg_type;
			// isSave is set to "1" here, and DelBill and DeleFeeRowList delete only rows with
			// isSave=0, so a row made here is not removed by them unless isSave is changed.
			// OptMark "1" is the value this class gives every new row, while "3" is the value the
			// queries filter out.
			Row["isSave"]="1";
			Row["CreateUser"]=GlobaVariable.Var.Userid;
			Row["Maker"]=GlobaVariable.Var.Username;
			Row["CreateTime"]=sServerTime;
			Row["MakeTime"]=sServerTime;
			Row["FinancialType"]="1";
            Row["OptMark"] = "1";
            // The row exists only in memory until SaveData writes the DataSet.
            ds.Tables[0].Rows.Add(Row);



			return ds;
		}

		/// <summary>
		/// When GlobaVariable.Var.UserCs has any rows, adds a filter on F.CreateUser so only the
		/// current user's bills match; otherwise arg_where comes back unchanged. Example: arg_where
		/// " and F.BillNo like 'S%'" with Userid 7 gives " and F.BillNo like 'S%' and
		/// F.CreateUser=7 ".
		/// </summary>
		private string CreateWhere(string arg_where)
		{
			string sWhere = "";
			if (GlobaVariable.Var.UserCs.Rows.Count > 0)
			{
				sWhere = sWhere + " and F.CreateUser=" + GlobaVariable.Var.Userid.ToString() + " ";
			}
			return arg_where + sWhere;
		}

		///查询记录
		public DataTable RetrieveRowList(string arg_type, string arg_where)
		{
			// The joins pull approval records for module 'Fee' from t_Approved_Doc and the
			// approver's group from t_Personnel to build the leader column. It is '/' when there
			// is no approver, '已'+group+'审核' when ApproveResult is 1, and '未通过'+group otherwise.
			// t3 is not limited to the latest approval, so a bill with several approval records
			// comes back once per record. {0} is the fee type and {1} the extra filter.
			string strSql = "select F.*,(Case When Lpersonnelid is null Then '/' Else Case When Lapproveresult=1 Then '已'+Isnull(LG.UserGroupName,'')+'审核' Else '未通过'+Isnull(LG.UserGroupName,'') End End) as leader from t_financial F left join  ("+
				  "(Select max(Lt.ApproveTime) as LApproveTime,convert(varchar(200),Lt.A_ID) as LA_ID from t_Approved_Doc Lt where Lt.ClientModule='Fee' group by Lt.A_ID "+
				  ") t on F.ID=t.LA_ID) left join ( Select Lt.A_ID,Lt.PersonnelID as Lpersonnelid,Lt.ApproveResult as Lapproveresult from t_Approved_Doc Lt where Lt.ClientModule='Fee' "+
				  ") t3 on F.ID=t3.A_ID left join ( Select Distinct Lt.UserCode as UserCode From t_Approved_Doc Lt where Lt.ClientModule='Fee' "+
				  ")  t4 on t3.Lpersonnelid=t4.Usercode left join (Select Personnelname,Usercode,UserGroupName From t_Personnel "+
                  ") LG on t3.Lpersonnelid=LG.Usercode Where F.IsSave=1 and F.FeeType='{0}' {1} order by MakeTime Desc";
			// Only fee type "1" gets the per-user restriction from CreateWhere; other types list
			// all saved bills of that type.
			if (arg_type == "1")
			{
				arg_where = CreateWhere(arg_where);
			}
			// arg_where goes in as given, so it must be empty or a ready-made SQL fragment that
			// starts with " and".
			strSql = string.Format(strSql, SqlText(arg_type), arg_where);
			return Op.GetDt(strSql);
		}
		/// <summary>
		/// 获取已审核费用
		/// </summary>
		/// <returns></returns>
		public DataTable AuditRowList(string arg_where)
		{
			// Uses the same approval join as RetrieveRowList, but covers all fee types and is
			// always limited to bills created by the current user. {0} is the caller's fragment,
			// which starts with " and", and {1} is the user id.
			string sql = "select F.*,(Case When Lpersonnelid is null Then '/' Else Case When Lapproveresult=1 Then '已'+Isnull(LG.UserGroupName,'')+'审核' Else '未通过'+Isnull(LG.UserGroupName,'') End End) as leader from t_financial F left join  ("+
					"(Select max(Lt.ApproveTime) as LApproveTime,convert(varchar(200),Lt.A_ID) as LA_ID from t_Approved_Doc Lt where Lt.ClientModule='Fee' group by Lt.A_ID "+
					") t on F.ID=t.LA_ID) left join ( Select Lt.A_ID,Lt.PersonnelID as Lpersonnelid,Lt.ApproveResult as Lapproveresult from t_Approved_Doc Lt where Lt.ClientModule='Fee' "+
					") t3 on F.ID=t3.A_ID left join ( Select Distinct Lt.UserCode as UserCode From t_Approved_Doc Lt where Lt.ClientModule='Fee' "+
					")  t4 on t3.Lpersonnelid=t4.Usercode left join (Select Personnelname,Usercode,UserGroupName From t_Personnel "+
					") LG on t3.Lpersonnelid=LG.Usercode Where F.IsSave=1 {0} and F.createuser={1} order by MakeTime Desc";
			sql = string.Format(sql, arg_where, GlobaVariable.Var.Userid);
			return Op.GetDt(sql);
		}
		//查询新增记录
		public DataSet RetrieveRow(long arg_customid)
		{
			StringBuilder sql = new StringBuilder();
			// The two SELECTs in one batch return Tables[0] as the master row and Tables[1] as its
			// details, newest first. SaveData relies on this table order.
			sql.Append(" Select * from t_financial where ID=" + arg_customid.ToString());
			sql.Append(" Select * from t_financial_detail where FinancialId=" + arg_customid.ToString()+" Order By ID Desc");

			DataSet ds = Op.GetDs(sql.ToString());
			return ds;
		}
		/// <summary>
		/// 添加应收应付款项
		/// </summary>
		/// <param name="arg_table"></param>
		/// <param name="arg_financial_mid"></param>
		/// <param name="arg_row"></param>
		/// <returns></returns>
		public int AddDetail(DataTable arg_table, long arg_financial_mid, DataRow[] arg_row)
		{
			// The duplicate check uses ServiceItemCode together with CustomsCode, and it also sees
			// rows added earlier in the same loop.
			DataRow[] selectrow = null;
			DataRow Row = null;
			foreach (DataRow drow in arg_row)
			{
				// CustomsCode is written into the filter without quotes, so it must be numeric.
				// Example: two selected rows with code "A" and CustomsCode 5 produce only one
				// detail row.
				selectrow = arg_table.Select("ServiceItemCode='" + drow["ServiceItemCode"].ToString() + "' and CustomsCode=" + drow["CustomsCode"].ToString());
				if (selectrow.Length == 0)
				{
					Row = arg_table.NewRow();
					Row["FinancialId"] = arg_financial_mid;
					Row["ServiceItemCode"] = drow["ServiceItemCode"];
					// Every new detail row gets its own ID from GetTableId, separate from the
					// master ID in arg_financial_mid.
					Row["ID"] = Op.GetTableId("t_financial_detail");
					Row["ServiceItemName"] = drow["ServiceItemName"];
					Row["Price"] = drow["Price"];
					Row["Number"] = drow["Number"];
					Row["Amount"] = drow["Amount"];
					Row["Remark"] = drow["remark"];
					Row["UnitName"] = drow["UnitName"];
					Row["IsPub"] = drow["IsPub"];
					Row["curr"] = drow["curr"];
					Row["Exchange"] = drow["Exchange"];
					Row["CustomsCode"] = drow["CustomsCode"];
					Row["optMark"] = "1";
					arg_table.Rows.Add(Row);
				}
			}

			// Returns the total number of rows now in the table, not how many were added.
			return arg_table.Rows.Count;
		}

		/// <summary>
		/// 添加应收应付款项
		/// </summary>
		/// <param name="arg_table"></param>
		/// <param name="arg_financial_mid"></param>
		/// <param name="arg_row"></param>
		/// <returns></returns>
		public int AddTabDetail(DataTable arg_table, long arg_financial_mid, DataRow[] arg_row)
		{
			// Same merge as AddDetail, reading the remark from the "Remark" column of the source
			// row.
			DataRow[] selectrow = null;
			DataRow Row = null;
			foreach (DataRow drow in arg_row)
			{
				selectrow = arg_table.Select("ServiceItemCode='" + drow["ServiceItemCode"].ToString() + "' and CustomsCode=" + drow["CustomsCode"].ToString());
				if (selectrow.Length == 0)
				{
					Row = arg_table.NewRow();
					Row["FinancialId"] = arg_financial_mid;
					Row["ServiceItemCode"] = drow["ServiceItemCode"];
					Row["ID"] = Op.GetTableId("t_financial_detail");
					Row["ServiceItemName"] = drow["ServiceItemName"];
					Row["Price"] = drow["Price"];
					Row["Number"] = drow["Number"];
					Row["Amount"] = drow["Amount"];
					Row["Remark"] = drow["Remark"];
					Row["UnitName"] = drow["UnitName"];
					Row["curr"] = drow["curr"];
					Row["IsPub"] = drow["IsPub"];
					Row["Exchange"] = drow["Exchange"];
					Row["CustomsCode"] = drow["CustomsCode"];
					Row["optMark"] = "1";
					arg_table.Rows.Add(Row);
				}
			}

			return arg_table.Rows.Count;
		}

		/// <summary>
		/// Same merge and copied columns as AddTabDetail, reading the remark from "remark".
		/// </summary>
		public int AddTabDetail2(DataTable arg_table, long arg_financial_mid, DataRow[] arg_row)
		{
			DataRow[] selectrow = null;
			DataRow Row = null;
			foreach (DataRow drow in arg_row)
			{
				selectrow = arg_table.Select("ServiceItemCode='" + drow["ServiceItemCode"].ToString() + "' and CustomsCode=" + drow["CustomsCode"].ToString());
				if (selectrow.Length == 0)
				{
					Row = arg_table.NewRow();
					Row["FinancialId"] = arg_financial_mid;
					Row["ServiceItemCode"] = drow["ServiceItemCode"];
					Row["ID"] = Op.GetTableId("t_financial_detail");
					Row["ServiceItemName"] = drow["ServiceItemName"];
					Row["Price"] = drow["Price"];
					Row["Number"] = drow["Number"];
					Row["Amount"] = drow["Amount"];
					Row["Remark"] = drow["remark"];
					Row["UnitName"] = drow["UnitName"];
					Row["curr"] = drow["curr"];
					Row["IsPub"] = drow["IsPub"];
					Row["Exchange"] = drow["Exchange"];
					Row["CustomsCode"] = drow["CustomsCode"];
					Row["optMark"] = "1";
					arg_table.Rows.Add(Row);
				}
			}

			return arg_table.Rows.Count;
		}
		/// <summary>
		/// 退单
		/// </summary>
		/// <param name="arg_customid"></param>
		public void DelBill(long arg_customid)
		{
			// Deletes only a bill whose isSave is 0. The details go first, because their
			// sub-select needs the master row to still exist. A bill with isSave 1 is left
			// unchanged by both statements.
			string sql;
			string sV0 = "Delete t_financial_detail where FinancialId in (Select ID from t_financial where ID=" + arg_customid.ToString() + " and isSave=0)";
			string sV1 = "Delete t_financial where ID=" + arg_customid.ToString() + " and isSave=0 ";
			sql = sV0 + ";" + sV1;
			Op.ExecuteSql(sql);

		}
		/// <summary>
		/// 新增确认后作废
		/// </summary>
		/// <param name="arg_fee_mid"></param>
		public void DeleFeeRowList(long arg_fee_mid)
		{
			// Runs the same two delete statements as DelBill, for bills whose isSave is 0.
			string sql;
			string sV0 = "Delete t_financial_detail where FinancialId in (Select ID from t_financial where ID=" + arg_fee_mid.ToString() + " and isSave=0)";
			string sV1 = "Delete t_financial where ID=" + arg_fee_mid.ToString() + " and isSave=0 ";
			sql = sV0 + ";" + sV1;
			Op.ExecuteSql(sql);


		}
		/// <summary>
		/// 保存数据
		/// </summary>
		/// <param name="arg_set"></param>
		/// <param name="arg_type"></param>
		/// <returns></returns>
		public int SaveData(DataSet arg_set,string arg_type)
		{
			int iRet = 0;
			string sSql = "";
			// BillNo is read from the first master row, and DBNull counts as empty.
			string sBillNo=arg_set.Tables[0].Rows[0]["BillNo"]!=System.DBNull.Value ? 
				arg_set.Tables[0].Rows[0]["BillNo"].ToString():"";

            // A bill number is assigned only while the field is empty, so saving again keeps it.
            // Type "1" gets prefix "SKF" and any other type gets "FKF".
            if (sBillNo == "")
            {
                if (arg_type == "1")
                    arg_set.Tables[0].Rows[0]["BillNo"] = Op.GetBillNo("SKF");
                else
                    arg_set.Tables[0].Rows[0]["BillNo"] = Op.GetBillNo("FKF");
            }
			// The master save SQL and the detail save SQL are joined into one string and run in a
			// single ExcStr call. Tables[0] must be the t_financial rows and Tables[1] the
			// t_financial_detail rows.
			sSql = Op.SaveSql(arg_set.Tables[0], "t_financial", "ID");
			sSql += Op.SaveSql(arg_set.Tables[1], "t_financial_detail", "ID");

			// When SaveSql produced nothing for either table, nothing runs and the method returns
			// 0.
			if (sSql.Length > 0)
			{
				iRet = Op.ExcStr(sSql);
			}
			return iRet;
		}
		/// <summary>
		/// 评估账单是否已生成过
		/// </summary>
		/// <param name="arg_financial_no"></param>
		/// <returns></returns>
		public int isExists(string arg_financial_no)
		{
			// Returns how many t_financial rows have this FinancialCode; 0 means no bill has been
			// generated for it.
			int iRet = 0;
			string sql = "Select Count(*) From t_financial Where FinancialCode='" + SqlText(arg_financial_no) + "'";
			iRet = int.Parse(Op.GetDt(sql).Rows[0][0].ToString());
			return iRet;
		}
		/// <summary>
		/// 获得费用中的记录
		/// </summary>
		/// <param name="arg_fee_mid"></param>
		/// <param name="arg_feetype"></param>
		/// <returns></returns>
		public DataSet FeeRetrieveRow(long arg_fee_mid, string arg_feetype)
		{
			// Loads the counted (isStatistics '1') fee rows of one declaration and fee type, with
			// a display column built from the charge object's code and name.
			string sql = "select F.*,isnull(o.ChargeObject,'')||'-'||isnull(o.ChargeObjectName,'') as  objectName_cname___I from t_financial_fee F left join  t_bs_ChargeObject o "+
			"on  F.ObjectCode = o.ID where F.isStatistics='1' and F.customsId=" + arg_fee_mid.ToString() +
				" and feetype='" + SqlText(arg_feetype) + "' order by f.id ";
				// Loads the declaration's detail rows filtered by customsId only, not by fee type.
				// Each lookup table is left-joined to build a "code-name" display column whose
				// name ends in "_name___I".
				string sql1 = "select F.*,cr.CusRuleId||'-'||cr.CusRuleName as  CusRuleName_name___I,cid.CusDayId||'-'||cid.Cusday as Day_name___I,ch.CusObjectId||'-'||ch.CusClientName as CusObjectId_name___I,cm.CusMethodId||'-'||cm.CusMethodName as CusMethod_name___I,cy.CusCycleId||'-'||cy.CusCycleName as CusCycleId_name___I,csf.CusServiceProject||'-'||csf.CusServiceProjectName as CusServiceProject_name___I "+
		              "from t_financial_detail F "+
		                "left join t_bs_CusObject ch on F.CusObjectName=ch.ID "+
		                "left join t_bs_CusMethod cm on F.CusMethod = cm.ID "+
		                "left join t_bs_CusCycle cy on F.CusCycle = cy.ID "+
		                "left join t_bs_CusServiceProject csf on F.CusServiceProject = csf.ID "+
		                "left join t_bs_CusRule cr on F.CusRule=cr.ID "+
		                "left join t_bs_CusLegalDay cid on F.CusDay = cid.ID "+
		             " where F.customsId=" + arg_fee_mid.ToString() + " order by F.MakeTime ";
			DataSet set = new DataSet();
			// Copy gives tables that belong to no DataSet, which DataSet.Tables.Add requires.
			DataTable table1=Op.GetDt(sql).Copy();
			DataTable table2 = Op.GetDt(sql1).Copy();
			// The names match the tables the rows are saved to, and callers can find the tables by
			// these names.
			table1.TableName = "t_financial_fee";
			table2.TableName = "t_financial_detail";
			set.Tables.Add(table1);
			set.Tables.Add(table2);

			return set;
		}



		/// <summary>
		/// 费用新增一条记录
		/// </summary>
		public DataSet FeeInsertRow(long arg_customid,string arg_feetype)
		{
			// Uses the same always-false 1>2 trick as InsertRow to get the t_financial_fee columns
			// plus the joined ObjectName_Cname column.
			StringBuilder sql = new StringBuilder();
			string sServerTime = Op.GetServerDate().ToString("yyyy-MM-dd HH:mm:ss");
			sql.Append(" select F.*,isnull(o.ChargeObject,'')||'-'||isnull(o.ChargeObjectName,'') as ObjectName_Cname from t_financial_fee F  left join  t_bs_ChargeObject o "+
			"on  F.ObjectCode = o.ID  "); 
				sql.Append(" where 1>2 ");
	

			DataSet ds = Op.GetDs(sql.ToString());
			DataRow Row = ds.Tables[0].NewRow();

			Row["CustomsId"] = arg_customid;
			Row["Id"]=Op.GetTableId("t_financial_fee");
			Row["FeeType"] = arg_feetype;
			Row["OptMark"] = "1";
			Row["Maker"] = GlobaVariable.Var.Username;
			Row["MakeTime"] = sServerTime;
			Row["CreateTime"] = sServerTime;
			Row["isSave"] = "1";
			// IsStatistics is set to 1 so that FeeRetrieveRow, which keeps only isStatistics='1',
			// returns the row once it is saved.
			Row["IsStatistics"]=1;
			ds.Tables[0].Rows.Add(Row);
			return ds;

		}
		/// <summary>
		/// 运费推送
		/// </summary>
		/// <param name="Row">费用主表行</param>
		/// <param name="arg_feetype">类型</param>
		public void InsertCarryFee(DataRow Row, string arg_feetype)
		{

			string customsId = Row["CustomsID"].ToString();
			string clientno = Row["ClientNo"].ToString();
			// If the declaration has no BillNo, the current local time as text is used instead.
			string strBillNo = Op.GetValue("Select BillNo From t_customs_declaration Where ID=" + customsId);
			if (strBillNo == "")
			{
				strBillNo = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
			}

			// The charge object ID is looked up by the row's ClientNo and stored in CarryFeeValue
			// on a new fee row.
			string strObjectId = Op.GetValue("Select ID From t_bs_ChargeObject Where ChargeObject='" + SqlText(clientno) + "'");
			string sCarryFeeTypCode = Row["CarryFeeType"].ToString();
			string sCarryFeeTypName = Row["CarryFeeTypeName"].ToString();

			string sChargeObject = Row["ChargeObject"].ToString();
			Row["BillNo"].ToString();
			// One WHERE clause is used twice: once for the fee rows and once inside the sub-select
			// for their details. That keeps Tables[1] limited to details of the fee rows that
			// match this carry-fee type, fee type and declaration.
			string sWhere = " From t_financial_Fee Where CarryFeeType='{0}' and feetype='{1}' and CustomsId='{2}'";
			sWhere = string.Format(sWhere, SqlText(sCarryFeeTypCode), SqlText(arg_feetype), SqlText(customsId));
			DataSet ds = Op.GetDs(" Select *" + sWhere + " Select * From t_financial_detail Where FinancialId In (Select FinancialId" + sWhere + ")");
			// With no matching fee row, a new master row and one freight detail row are created.
			// Otherwise only the amount on the existing rows is updated.
			if (ds.Tables[0].Rows.Count == 0)
			{
				DataRow drow = ds.Tables[0].NewRow(); //保存主表内容
				drow["CustomsId"] = customsId;
				// Id and FinancialId come from two separate GetTableId calls on t_financial_fee,
				// so they differ. Details link through FinancialId.
				drow["Id"] = Op.GetTableId("t_financial_fee");
				drow["FinancialId"] = Op.GetTableId("t_financial_fee");
				drow["FeeType"] = arg_feetype;
				drow["OptMark"] = "1";
				drow["Maker"] = GlobaVariable.Var.Username;
				drow["MakeTime"] = DateTime.Now;
				drow["isSave"] = "1";
				drow["IsStatistics"] = 1;
				drow["CarryFeeValue"] = strObjectId;
				drow["ObjectCode"] = clientno;
				drow["BillNo"] = strBillNo;
				drow["ChargeObject"] = sChargeObject;
                drow["CarryFeeType"] = sCarryFeeTypCode;
                drow["CarryFeeTypeName"] = sCarryFeeTypName;	
				ds.Tables[0].Rows.Add(drow);

				DataRow termRow = ds.Tables[1].NewRow();  //保存明表的建立
				termRow["ID"] = Op.GetTableId("t_financial_detail");
				termRow["FinancialId"] = drow["FinancialId"];
				termRow["optMark"] = "1";
				termRow["ServiceItemName"] = "运费";
				termRow["Number"] = 1;
				// Price and Amount are both set to the ChargeObject value, with Number 1.
				termRow["Price"] = sChargeObject;
				termRow["Amount"] = sChargeObject;
				termRow["isSave"] = "1";
				termRow["IsStatistics"] = 1;
				termRow["exchange"] = "1";
				termRow["description"] = "对冲根";
				ds.Tables[1].Rows.Add(termRow);
			}
			else
			{
				// Updates only the first fee row and the first detail row, so it expects the
				// existing fee row to have at least one detail.
				ds.Tables[0].Rows[0]["ChargeObject"] = sChargeObject;
				ds.Tables[1].Rows[0]["Price"] = sChargeObject;
				ds.Tables[1].Rows[0]["Amount"] = sChargeObject;
			}

			// strBillNo is never empty here, so SaveFeeData keeps it and just writes both tables.
			SaveFeeData(ds);
		}
		/// <summary>
		/// 费用数据打包
		/// </summary>
		/// <param name="arg_set"></param>
		/// <returns></returns>
		public int SaveFeeData(DataSet arg_set)
		{
			// Works like SaveData, but saves the master table to t_financial_fee with key "id" and
			// picks the bill-number prefix from the row's own FeeType.
			int iRet = 0;
			StringBuilder sSql = new StringBuilder();
			string stype = arg_set.Tables[0].Rows[0]["FeeType"] != System.DBNull.Value ?
				arg_set.Tables[0].Rows[0]["FeeType"].ToString() : "";
			string sBillNo = arg_set.Tables[0].Rows[0]["BillNo"] != System.DBNull.Value ?
				arg_set.Tables[0].Rows[0]["BillNo"].ToString() : "";
			if (sBillNo == "")
			{
				if (stype == "1")
				    arg_set.Tables[0].Rows[0]["BillNo"] = Op.GetBillNo("SKF");
				else
				    arg_set.Tables[0].Rows[0]["BillNo"] = Op.GetBillNo("FKF");
			}
			sSql.Append(Op.SaveSql(arg_set.Tables[0], "t_financial_fee", "id"));

			sSql.Append(Op.SaveSql(arg_set.Tables[1], "t_financial_detail", "ID"));

			if (sSql.Length > 0)
			{
				iRet = Op.ExcStr(sSql.ToString());
			}
			return iRet;
		}
		/// <summary>
		///对应账单到审核费用
		/// </summary>
		/// <param name="arg_set"></param>
		public void BecomeRevFee(DataSet arg_set)
		{
			// Copies a bill from arg_set into the receivable fee record (FeeType "1") of the same
			// declaration. The receivable is found through CarryFeeValue, which holds this bill's
			// ID.
			string revBillID = arg_set.Tables[0].Rows[0]["ID"].ToString();
			string payId = arg_set.Tables[0].Rows[0]["finacial_mid"].ToString();
			// The customer comes from the t_financial row named by finacial_mid. Rows[0] of this
			// result is read later, so that row must exist.
			DataTable revPayDt = Op.GetDt("Select Customerid,Customername from t_financial where ID=" + payId);
			string fiId = Op.GetValue("select financialId from t_financial_fee where carryfeevalue=" + revBillID + " and FeeType='1'");
			// "" becomes "0" so the filter "FinancialId<>0" stays a valid expression. With no
			// existing receivable, every loaded row is then removed.
			if (fiId == "") fiId = "0";
			DataSet ds = FeeRetrieveRow(long.Parse(arg_set.Tables[0].Rows[0]["CustomsId"].ToString()), "1"); //带入应收账单
			// Rows.Remove takes the rows out of the table entirely, so the later save does not see
			// them.
			foreach (DataTable t in ds.Tables) foreach (DataRow other in t.Select("FinancialId<>" + fiId)) t.Rows.Remove(other); //只留该应收账单
			DataRow Row;
			// With no receivable row left, a new one is added and fiId gets a new value from
			// GetTableId.
			if (ds.Tables[0].Rows.Count == 0)
			{
				Row = ds.Tables[0].NewRow();
				Row["Id"] = Op.GetTableId("t_financial_fee");
				ds.Tables[0].Rows.Add(Row);
				fiId = Op.GetTableId("t_financial_fee").ToString();
			}
			// Copies every column except ID from each source master row onto the single target
			// row, so with several source rows the last one wins. The target table must contain
			// every source column.
			foreach (DataRow Row1 in arg_set.Tables[0].Rows)
			{
				foreach (DataColumn Col in arg_set.Tables[0].Columns)
				{
					if (Col.ColumnName.ToUpper() != "ID")
						ds.Tables[0].Rows[0][Col.ColumnName] = Row1[Col.ColumnName];
				}
			}
			// These values are set after the copy so they override whatever the source row held.
			ds.Tables[0].Rows[0]["FinancialID"] = fiId;
			ds.Tables[0].Rows[0]["CarryFeeValue"] = revBillID;
			ds.Tables[0].Rows[0]["FeeType"] = "1";
			ds.Tables[0].Rows[0]["chargeobject"] = revPayDt.Rows[0]["Customerid"];
			ds.Tables[0].Rows[0]["ObjectCode"] = revPayDt.Rows[0]["Customername"];

			foreach (DataRow Row1 in arg_set.Tables[1].Rows)
			{
				try
				{

					// A deleted row can only be read through its Original version, so the IDD is
					// taken from there and the matching target detail gets OptMark "3".
					if (Row1.RowState == DataRowState.Deleted)
					{
						string type = Row1["IDD", DataRowVersion.Original].ToString();
						DataRow[] Rows = ds.Tables[1].Select("IDD=" + type);
						if (Rows.Length > 0)
							Rows[0]["OptMark"] = "3";

					}
					Row = null;
					// On a deleted row this read of the current version throws. The empty catch
					// then moves on, so the OptMark "3" mark is the only change made for that row.
					string tt = Row1["IDD"].ToString();
					DataRow[] tRow = ds.Tables[1].Select("IDD=" + tt);
					// A source detail with no target row sharing its IDD gets a new row linked to
					// fiId.
					if (tRow.Length == 0)
					{
						Row = ds.Tables[1].NewRow();
						ds.Tables[1].Rows.Add(Row);
						Row["ID"] = Op.GetTableId("t_financial_detail");
						Row["FinancialID"] = fiId;
						Row["IDD"] = revBillID;
						Row["OptMark"] = "1";
						Row["exchange"] = "1";
						Row["description"] = "对冲根";
						Row["MakeTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
						Row["number"] = 1;
					}
					else
						Row = tRow[0];

					// Existing and new target rows both take their IDD, name, quantity, price,
					// amount and OptMark from the source detail.
					Row["IDD"] = Row1["IDD"];
					Row["ServiceItemName"] = Row1["ServiceItemName"];
					Row["Number"] = Row1["Number"];
					Row["Price"] = Row1["Price"];
					Row["Amount"] = Row1["Amount"];
					Row["OptMark"] = Row1["OptMark"];
				}
				catch (Exception)
				{
				}
			}

			SaveFeeData(ds);
		}
		/// <summary>
		/// 费用-获取税单表头值
		/// </summary>
		/// <param name="arg_customid"></param>
		/// <param name="arg_feetype"></param>
		/// <returns></returns>
		public DataSet TabRetrieveRow(long arg_customid, string arg_feetype)
		{
			StringBuilder sql = new StringBuilder();
			// Returns Tables[0] as the T_financial_tab headers and Tables[1] as their details plus
			// FeeType, leaving out rows marked OptMark '3' in either table.
			sql.Append(" Select T.*  From T_financial_tab T  where T.OptMark<>'3' and customsId=" + arg_customid.ToString()
				+ " and feetype='" + SqlText(arg_feetype) + "'");
			sql.Append(" Select D.*,T.FeeType  From T_financial_TabDetail D,T_financial_tab T"
				+ "  where T.id=D.FinancialID and T.OptMark<>'3' and customsId=" + arg_customid.ToString()
				+ " and feetype='" + SqlText(arg_feetype) + "' and D.OptMark<>'3'");

			return Op.GetDs(sql.ToString());

		}
		/// <summary>
		/// 生成代采代付--获取被代理人代采代付
		/// </summary>
		/// <param name="arg_customid"></param>
		/// <param name="arg_feetype"></param>
		/// <returns></returns>
		public DataSet OwnerRetrieveRow(long arg_customid, string arg_feetype)
		{
			string sql, sql1;

			// Selects bills whose clientno equals the current user's Username, skipping rows
			// marked OptMark '3'.
			sql = "Select * From T_financial"
			+ " as T where T.OptMark<>'3' and T.CustomsID=" + arg_customid.ToString()
			+ " and feetype='" + SqlText(arg_feetype) + "' and t.clientno='" + SqlText(GlobaVariable.Var.Username) + "'";


			// Details are joined on FinancialID and filtered the same way.
			sql1 = "Select D.* From T_financial_detail"
				+ " as D,T_financial as T"
				+ " where T.FinancialID=D.FinancialID and T.OptMark<>'3' and D.OptMark<>'3' and T.CustomsID=" + arg_customid.ToString()
				+ " and feetype='" + SqlText(arg_feetype) + "' and T.clientno='" + SqlText(GlobaVariable.Var.Username) + "'";

			DataSet set = new DataSet();
			DataTable table1 = Op.GetDt(sql).Copy();
			DataTable table2 = Op.GetDt(sql1).Copy();
			// The tables are named like FeeRetrieveRow's output so callers can treat both results
			// the same way.
			table1.TableName = "t_financial_fee";
			table2.TableName = "t_financial_detail";
			set.Tables.Add(table1);
			set.Tables.Add(table2);

			return set;

		}
		/// <summary>
		/// 生成委托代收
		/// </summary>
		/// <param name="clientno"></param>
		/// <param name="arg_fee"></param>
		/// <param name="arg_feetype"></param>
		/// <param name="csfeetype"></param>
		/// <param name="arg_fee_mid"></param>
		public void GetCsFee(string clientno, DataTable arg_fee, string arg_feetype, string csfeetype, long arg_fee_mid)
		{
			DataRow Row = null;
			// CommissionedTradeNo on t_customs is a comma-separated list, and the four tests match
			// clientno as the whole list or as a middle, first or last entry. Example: "A1,B2,C3"
			// matches B2 through '%,B2,%', A1 through 'A1,%' and C3 through '%,C3'.
			string sql = "select o.* from t_bs_commissionedcollection o,t_customs m where o.DeclarationNo=m.DeclarationNo and o.feetype='{0}' and o.CommissionedTradeNo='{1}' "
				+ "and o.declarationno<>'' and Case When m.isstatistics='1' then 1 Else 0 End=1 "
				 + "and (m.commissionedtradeno='{2}' or m.CommissionedTradeNo Like '%,{2},%' or m.CommissionedTradeNo Like '{2},%' or m.CommissionedTradeNo Like '%,{2}')";
			sql = string.Format(sql, SqlText(arg_feetype), SqlText(csfeetype), SqlText(clientno));
			DataTable csTable = Op.GetDt(sql);
			// Every existing row is marked "3", so the collection rows replace the current
			// contents instead of being merged with them.
			foreach (DataRow crow in arg_fee.Rows)
			{
				crow["optMark"] = "3";
			}
			// The filter hides the marked rows from the default view, but they stay in the table
			// so a save can still see them.
			arg_fee.DefaultView.RowFilter = "optmark<>'3'";
			foreach (DataRow drow in csTable.Rows)
			{
				Row = arg_fee.NewRow();
				Row["Id"] = Op.GetTableId("t_financial_fee");
				// FinancialID is taken from the t_financial_detail ID sequence, not the
				// t_financial_fee one.
				Row["FinancialID"] = Op.GetTableId("t_financial_detail");
				Row["CustomsId"] = arg_fee_mid;
				Row["ObjectCode"] = drow["ObjectCode"];
				Row["ServiceItemName"] = drow["ServiceItemName"];
				Row["ChargeObject"] = drow["ChargeObject"];
				Row["UnitPrice"] = drow["UnitPrice"];
				Row["Price"] = drow["Price"];
				Row["Number"] = 1;
				// Amount is set to the collection's Price, with Number 1.
				Row["Amount"] = drow["Price"];
				Row["description"] = "代收";
				Row["OptMark"] = "1";
				Row["exchange"] = "1";
				arg_fee.Rows.Add(Row);

			}

		}

		/// <summary>
		/// 获取报关单应付费用
		/// </summary>
		/// <param name="arg_customsid"></param>
		/// <returns></returns>
		public DataTable GetCustomPayFee(long arg_customsid)
		{
			// Returns one row per live payable detail (FeeType '2'), with its fee-row columns
			// repeated, ordered by detail ID.
			DataTable dt = Op.GetDt("Select F.*,D.ServiceItemCode,D.ServiceItemName,D.Price,D.Amount From t_financial_fee F,t_financial_detail D Where F.FinancialId=D.FinancialId and F.CustomsId=" + arg_customsid.ToString() + " and F.FeeType='2' and D.OptMark<>'3' Order By D.ID");
			return dt;
		}

		/// <summary>
		/// 获取报关单应付费用名称
		/// </summary>
		/// <param name="arg_customsid"></param>
		/// <returns></returns>
		public DataTable GetPayFeeName(long arg_customsid)
		{
			// Returns each payable service-item name once, skipping details marked OptMark '3'.
			DataTable dt = Op.GetDt("Select Distinct D.ServiceItemName From t_financial_fee F,t_financial_detail D Where F.FinancialId=D.FinancialId and F.CustomsId=" + arg_customsid.ToString() + " and F.FeeType='2' and D.OptMark<>'3'");
			return dt;
		}

		/// <summary>
		/// 根据选择的费用生成明细
		/// </summary>
		/// <param name="arg_fee"></param>
		/// <param name="arg_selectrow"></param>
		/// <param name="arg_fee_mid"></param>
		public void SetRetrieveFee(DataTable arg_fee, DataRow[] arg_selectrow, long arg_fee_mid)
		{
			DataRow Row = null;
			string feename;
			DataRow[] selectrow;
			string[] feecode;
			foreach (DataRow drow in arg_selectrow)
			{
				// Selected rows with an empty name are skipped. A name that is already in arg_fee
				// is not added again.
				feename = drow["ServiceItemName"].ToString();
				if (feename != "")
				{
					// Single quotes are doubled so the name can sit inside the DataTable.Select
					// string literal.
					selectrow = arg_fee.Select("ServiceItemName='" + feename.Replace("'", "''") + "'");
					if (selectrow.Length == 0)
					{
						Row = arg_fee.NewRow();
						Row["Id"] = Op.GetTableId("t_financial_fee");
						Row["FinancialID"] = Op.GetTableId("t_financial_detail");
						Row["CustomsId"] = arg_fee_mid;
						Row["ServiceItemName"] = feename;
						Row["Number"] = 1;
						Row["OptMark"] = "1";
						Row["exchange"] = "1";
						Row["description"] = "对冲根";
						// GetFeeCode returns "code,rate" or "-1". Example: "S01,0.06" gives
						// ObjectCode "S01" and UnitPrice "0.06", while "-1" gives ObjectCode "-1"
						// and UnitPrice DBNull.
						string code = GetFeeCode(feename, "1");
						feecode = code.Split(',');
						Row["ObjectCode"] = feecode[0];
						Row["UnitPrice"] = feecode.Length > 1 ? (object)feecode[1] : DBNull.Value;
						// Price and Amount both take the selected row's Amount.
						Row["Price"] = drow["Amount"];
						Row["Amount"] = drow["Amount"];
						arg_fee.Rows.Add(Row);
					}
				}
			}
		}

		/// <summary>
		/// 获取费用的行
		/// </summary>
		/// <param name="arg_feename"></param>
		/// <param name="feetype"></param>
		/// <returns></returns>
		public string GetFeeCode(string arg_feename, string feetype)
		{
			string feename = arg_feename.Replace("'", "''");
			DataTable dt = GlobaVariable.Var.Feetable;
			// Searches the cached GlobaVariable.Var.Feetable instead of the database, and uses the
			// first row that matches both name and isCS.
			DataRow[] Row = dt.Select("ServiceItemName='" + feename + "' and isCS='" + feetype + "'");
			if (Row.Length == 0)
			{
				return "-1";
			}
			// A DBNull value turns into "" through ToString, so a missing rate gives a result like
			// "S01,".
			string servicecode = Row[0]["ServiceItemCode"] == null ? "" : Row[0]["ServiceItemCode"].ToString();
			string accountingrate = Row[0]["accountingrate"] == null ? "" : Row[0]["accountingrate"].ToString();
			return servicecode + "," + accountingrate;
		}
		/// <summary>
		/// 根据编码取得价格
		/// </summary>
		public double GetFeeAmt(string arg_feename, string feetype)
		{
			// Returns the Price of the first matching Feetable row. No match, or a price that
			// cannot be parsed, gives 0.
			string feename = arg_feename.Replace("'", "''");
			double price = 0;
			try
			{
				
				DataTable dt = GlobaVariable.Var.Feetable;
				DataRow[] Row = dt.Select("ServiceItemName='" + feename + "' and isCS='" + feetype + "'");
				if (Row.Length == 0)
				{
					price = 0;
				}
				else
				{
					price = Double.Parse(Row[0]["Price"].ToString());
				}
			}
			catch (Exception)
			{
				price = 0;
				
			}
				
			
			
			return price;
		}
		/// <summary>
		/// 柜号记录
		/// </summary>
		/// <returns></returns>
		public DataTable RetrieveList()
		{
			// Service items with isCS=2, with Cname built as trimmed code plus "-" plus charge
			// object. A null charge object gives "code-".
			string sql = "Select *,RTrim(ServiceItemCode)+'-'+RTrim(Case When ChargeObject Is Null Then '' Else ChargeObject End) as Cname from t_bs_SysService where isCS=2";

			return Op.GetDt(sql);


		}
		/// <summary>
		/// 查询状态是否已经选择账单
		/// </summary>
		/// <param name="arg_fee_mid"></param>
		/// <returns></returns>
		public int isTab(string arg_fee_mid)
		{
			int iRet = 0;
			// Counts T_financial_tab rows for the declaration; the ID is compared as quoted text.
			string sql = "Select Count(*) From T_financial_tab Where customsId='" + SqlText(arg_fee_mid) + "'";
			iRet = int.Parse(Op.GetDt(sql).Rows[0][0].ToString());
			return iRet;
		}
		public int isFinancial(string arg_fee_mid)
		{
			int iRet = 0;
			// Counts t_financial_Fee rows for the declaration in the same way as isTab.
			string sql = "Select Count(*) From t_financial_Fee Where customsId='" + SqlText(arg_fee_mid) + "'";
			iRet = int.Parse(Op.GetDt(sql).Rows[0][0].ToString());
			return iRet;
		}
		/// <summary>
		/// 获取审核状态
		/// </summary>
		/// <param name="arg_ID"></param>
		/// <returns></returns>
		public string isAuditing(string arg_ID)
		{
			// Returns the AuditStatus of the bill with this ID, as text.
			return Op.GetValue("Select AuditStatus From t_financial Where ID='" + SqlText(arg_ID) + "' Order By ID Desc");
		}
		/// <summary>
		/// 设置审核状态
		/// </summary>
		/// <param name="arg_ID"></param>
		/// <param name="arg_status"></param>
		/// <returns></returns>
		public int SetAuditing(string arg_ID, string arg_status)
		{
			// {0} is the bill ID and {1} the new status; the result is whatever ExcStr returns for
			// the update.
			string sql = "Update t_financial Set AuditStatus='{1}' Where ID='{0}'";
			sql = string.Format(sql, SqlText(arg_ID), SqlText(arg_status));
			return Op.ExcStr(sql);
		}
		/// <summary>
		/// 根据柜号获取柜子类型
		/// </summary>
		/// <param name="Customsid"></param>
		/// <returns></returns>
		public DataTable GetTruckNO(string Customsid)
			
		{
			// Lists truck modes with IsUsing=0, exposing TypeId as both testid and FeeCode and
			// TypeName as Cname. The format string has no placeholder, so Customsid leaves the
			// query unchanged.
			String sql = "Select TypeId as testid,TypeId  as FeeCode,TypeName as Cname From t_bs_TruckMode where IsUsing=0";
			sql = string.Format(sql, Customsid);
			return Op.GetDt(sql);
		}

		/// <summary>
		/// Doubles single quotes so the value can sit inside a '...' SQL literal, and turns null
		/// into "". Example: O'Hara becomes O''Hara.
		/// </summary>
		private static string SqlText(string value)
		{
			return value == null ? "" : value.Replace("'", "''");
		}
	}
}
