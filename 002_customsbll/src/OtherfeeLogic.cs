/*
 * Manages "other fee" bills as a master row in MT_OTHERFEE with item rows in MT_OTHERFEE_ITEM
 * linked by billid, all through one CallService. InsertRow builds a new in-memory set with the
 * master at index 0 and the items at index 1. RetrieveRow loads an existing bill in that same
 * order. SaveData then writes both tables back. The other methods search bills, soft-delete them
 * and read or set billstatus directly by billid.
 */
using System;
using System.Data;
using GlobaVariable;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
namespace customs_bll
{
	public class OtherfeeLogic
	{
		
		private CallService Op;

		public OtherfeeLogic()
		{
			Op = new CallService();
		}

        /// <summary>
		/// 初始化表结构
		/// </summary>
		/// <param name="arg_table"></param>
		public void IniOtherfee_m(DataTable arg_table)
		{
			// These columns are the ones InsertRow fills for a new bill. SaveData later writes
			// this table with billid as its key.
			arg_table.Columns.Add("billid", System.Type.GetType("System.Int64"));
			arg_table.Columns.Add("billstatus", System.Type.GetType("System.String"));
			arg_table.Columns.Add("indate", System.Type.GetType("System.String"));
			arg_table.Columns.Add("outdate", System.Type.GetType("System.String"));
			arg_table.Columns.Add("checkflag", System.Type.GetType("System.Int32"));
			arg_table.Columns.Add("deleted", System.Type.GetType("System.Int32"));
			arg_table.Columns.Add("userid", System.Type.GetType("System.String"));
			arg_table.Columns.Add("customno", System.Type.GetType("System.String"));
			arg_table.Columns.Add("shipname", System.Type.GetType("System.String"));
			arg_table.Columns.Add("customid", System.Type.GetType("System.String"));
			arg_table.Columns.Add("phone", System.Type.GetType("System.String"));
			arg_table.Columns.Add("shipid", System.Type.GetType("System.String"));
			arg_table.Columns.Add("feeid", System.Type.GetType("System.String"));
			arg_table.Columns.Add("billno", System.Type.GetType("System.String"));
			arg_table.Columns.Add("Port", System.Type.GetType("System.String"));
			arg_table.Columns.Add("linkman", System.Type.GetType("System.String"));
			arg_table.Columns.Add("email", System.Type.GetType("System.String"));
			arg_table.Columns.Add("operatorid", System.Type.GetType("System.Int64"));
		}

		/// <summary>
		/// 初始化表结构
		/// </summary>
		/// <param name="arg_table"></param>
		public void IniOtherfee_d(DataTable arg_table)
		{
			// Items point to their master through billid, and SaveData uses billitemid as their
			// key.
			arg_table.Columns.Add("billitemid", System.Type.GetType("System.Int64"));
			arg_table.Columns.Add("billid", System.Type.GetType("System.Int64"));
			arg_table.Columns.Add("billstatus", System.Type.GetType("System.String"));
			arg_table.Columns.Add("deleted", System.Type.GetType("System.Int32"));
			arg_table.Columns.Add("remark", System.Type.GetType("System.String"));
		}
		
		
		/// <summary>
		/// 生成一行记录
		/// </summary>
		/// <returns></returns>
		public DataSet InsertRow()
		{
			//生成billid
			long billid;
			// Server time is used, not local time, and the same string fills both indate and
			// outdate.
			string indate = Op.GetServerDate().ToString("yyyy-MM-dd HH:mm:ss");
			
			//生成DataSet
			DataSet dataSet = new DataSet();
			
			DataTable m_dTable = new DataTable();
			DataTable d_dTable = new DataTable();
						
			IniOtherfee_m(m_dTable);
			IniOtherfee_d(d_dTable);
			
			// Master first, then items, because SaveData reads Tables[0] and Tables[1] by
			// position.
			dataSet.Tables.Add(m_dTable);
			dataSet.Tables.Add(d_dTable);
			
			DataRow drNew = m_dTable.NewRow();
            // The id is taken from GetTableId before the row is saved, so items can reference it
            // at once.
            billid = Op.GetTableId("MT_OTHERFEE");
			drNew["billid"] = billid;
			// A new bill starts with status "N" and checkflag 1. Port, phone and email start as
			// empty strings instead of DBNull.
			drNew["billstatus"] = "N";
			drNew["userid"] = Var.Username;
			drNew["operatorid"] = Var.Userid;
			drNew["indate"] = indate;
            drNew["outdate"] = indate;
            drNew["Port"] = "";
			drNew["phone"] = "";
			drNew["checkflag"] = 1;
			drNew["email"] = "";
			m_dTable.Rows.Add(drNew);

			return dataSet;
		}

		/// <summary>
		///  条件检索表
		/// </summary>
		/// <param name="arg_where"> 外柜单条件</param>
		/// <returns></returns>
		public DataTable RetrieveRowList(string arg_where)
		{
			// arg_where is appended as-is after "WHERE 1=1", so it has to start with AND. The
			// userid column is replaced by the operator's shortname and realname joined together,
			// and customid is always returned as null.
			string strBase = " SELECT m.* ,c.billno as customno ,s.name as shipname,(u.shortname||u.realname) as userid, null customid "
				           + " FROM MT_OTHERFEE m left join mt_custom c on c.billid=m.customid left join mt_ship s on s.shipid=m.shipid left join user_info u on u.userid=m.operatorid " 
				           + " WHERE 1=1 "
				           + arg_where
						   + " ORDER BY m.billid DESC";
			return Op.GetDt(strBase);
		}
        /// <summary>
		///  审核用条件检索表
		/// </summary>
		/// <param name="arg_where"> 外柜单条件</param>
		/// <returns></returns>
		public DataTable AuditRowList(string arg_where)
		{
			// The inner query keeps only bills in status D, and a null status counts as D through
			// isnull. The outer join then repeats a bill once per confirmed BS_Otherfee row, or
			// returns it once with null fee columns if it has none.
			string strBase = @" SELECT m.billno , customno ,shipname, indate , m.customid 
                               ,b.feename ,b.amount,b.currency 
                         FROM(
                              SELECT m.* ,c.billno as customno ,s.name as shipname,0 accuracy
                                     FROM MT_OTHERFEE m left join mt_custom c on c.billid=m.customid left join mt_ship s on s.shipid=m.shipid 	
                                            WHERE 1=1  
                                                AND isnull(m.billstatus,'D')  in ('D' )                      
                                       {0} 
                               ) m  left join BS_Otherfee b on b.billid = m.billid  and b.confirmflag = '1'
                           WHERE 1 = 1
                     	ORDER BY m.billid DESC";

            // The template has only the {0} placeholder, which receives arg_where.
            strBase = string.Format(strBase, arg_where, Var.Userid);
            return Op.GetDt(strBase);
		}

		/// <summary>
		///条件检索明细
		/// </summary>
		/// <param name="arg_customid">提单id</param>
		/// <returns></returns>
		public DataSet RetrieveRow(long arg_customid)
		{
            // arg_customid is a long, so only digits are concatenated into both queries.
            string strBase = @"SELECT * FROM MT_OTHERFEE where billid="+ arg_customid;
            string Sql = @"SELECT * FROM MT_OTHERFEE_ITEM where billid=" + arg_customid.ToString() + " ";
		 	DataSet ds = new DataSet();
		 	// Copies are taken because a DataTable that already belongs to a DataSet cannot be
		 	// added to another one.
		 	DataTable m_dTable = Op.GetDt(strBase).Copy();
		 	DataTable d_dTable = Op.GetDt(Sql).Copy();

		 	m_dTable.TableName = "MT_OTHERFEE";
			d_dTable.TableName="MT_OTHERFEE_ITEM";

			ds.Tables.Add(m_dTable);
			ds.Tables.Add(d_dTable);

		 	return ds;
		}	

		
		
		/// <summary>
		/// 根据条件删除列表
		/// </summary>
		/// <returns></returns>
		public void DeleRowList(long arg_feeid)
		{
			string strSql="";
			// Both the master and its items are flagged deleted=1 rather than removed, and the two
			// updates run as one batch joined by GS_CRLF.
			string delM = "update  MT_OTHERFEE set deleted=1 where billid=" + arg_feeid.ToString();
			string delD = "update  MT_OTHERFEE_ITEM set deleted=1 where billid=" + arg_feeid.ToString()+" ";
			strSql=delM+Var.GS_CRLF+delD;
			Op.ExecuteSql(strSql);
		}
		

		/// <summary>
		/// 提交修改数据
		/// </summary>
		/// <param name="arg_set"> 数据集</param>
		/// <returns></returns>
		public int SaveData(DataSet arg_set)
		{
            int rt = 0;
			string strSql="";

			// Only Rows[0] is checked, so table 0 must hold at least one row. A DBNull or empty
			// billno gets a temporary number from GetBillNo before the SQL is built, so that
			// number is saved with the row.
			string strbillno=arg_set.Tables[0].Rows[0]["billno"]!=DBNull.Value?arg_set.Tables[0].Rows[0]["billno"].ToString():"";

			if(strbillno==""){
				arg_set.Tables[0].Rows[0]["billno"]=Op.GetBillNo("TEMP_OTHERFEE_ID");   
			}

            // The master SQL comes before the item SQL in the batch.
            strSql = Op.SaveSql(arg_set.Tables[0], "MT_OTHERFEE", "billid");
			
			strSql+=Op.SaveSql(arg_set.Tables[1],"MT_OTHERFEE_ITEM", "billitemid");
						
			// Returns 0 without executing if neither table produced any SQL.
			if(strSql.Length>0)
			{
				rt= Op.ExcStr(strSql);
			}
			return rt;
		}

 		/// <summary>
		/// 判断货物编号不存在
		/// </summary>
		/// <param name="arg_Otherfee_no">货物编号</param>
		/// <returns></returns>
		public int Ifexist(string arg_Otherfee_no)
		{
			int can=0;   
			// A null argument is treated as empty, and single quotes are doubled, so A'1 becomes
			// 'A''1'. A result of 0 means no bill has that billno.
			string Sql=@"SELECT count(*) FROM MT_OTHERFEE where billno ='"+(arg_Otherfee_no ?? "").Replace("'", "''")+"' ";
			can=int.Parse( Op.GetDt(Sql).Rows[0][0].ToString());
			return can;
		}

        /// <summary>
		/// 判断审核状态
		/// </summary>
		/// <param name="arg_ID">发票ID</param>
		/// <returns></returns>
        public string isAuditing(string arg_ID)
        {
            long id;
            // Any text that does not parse as a long becomes the literal null. "billid = null"
            // matches no row.
            string safeId = long.TryParse(arg_ID, out id) ? id.ToString() : "null";
            string Sql = @"SELECT billstatus FROM MT_OTHERFEE where billid =" + safeId + " ";
            return Op.GetValue(Sql);
        }

        public int SetAuditing(string arg_ID, string arg_status)
        {
            string Sql = @" update  MT_OTHERFEE 
                                  set billstatus = '{1}'
                                where billid = {0}  
                             ";
            long id;
            string safeId = long.TryParse(arg_ID, out id) ? id.ToString() : "null";
            // {0} receives the parsed id and {1} the status with its quotes doubled. The return
            // value is whatever ExcStr reports.
            Sql = string.Format(Sql, safeId, (arg_status ?? "").Replace("'", "''"));
            return Op.ExcStr(Sql);
        }
    }
}
