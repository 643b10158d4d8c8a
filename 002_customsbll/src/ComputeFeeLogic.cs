/*
 * Reads and saves the unit price types, unit prices and charge combinations as one three-table
 * set, plus the protocol customers as a separate one-table set, through a shared CallService.
 * RetrieveRow returns the tables in the same order that SaveData later reads them by index.
 */
using System.Data;
using GlobaVariable;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace customs_bll
{
	/// <summary>
	/// 计费算法
	/// </summary>
	public class ComputeFeeLogic
	{
		private CallService op;

		public ComputeFeeLogic()
		{
			op = new CallService();
		}

		public DataSet RetrieveRow()
		{
			// The three selects go out as one batch, so their order (price types, then prices,
			// then combinations) must match the indexes 0, 1 and 2 that SaveData uses.
			StringBuilder strSql=new StringBuilder(@"select * from BS_Unitpricetype_f ");
			strSql.Append(@" where 1=1");
			strSql.Append(@" order by indate");
			strSql.Append(@" select * from BS_Unitprice_f");
			strSql.Append(@" select * from BS_Charge_combi_f");
			return op.GetDs(strSql.ToString());
		}

		public int SaveData(DataSet arg_set)
		{
			int rt = 0;

			StringBuilder strSql=new StringBuilder();
            strSql.Append(op.SaveSql(arg_set.Tables[0], "BS_Unitpricetype_f", "unitpricetypeid"));
			// Prices and combinations are keyed on the pair Unitpricetypeid and feeid, not on a
			// single id.
			strSql.Append(op.SaveSql(arg_set.Tables[1], "BS_Unitprice_f", "Unitpricetypeid,feeid"));
			strSql.Append(op.SaveSql(arg_set.Tables[2], "BS_Charge_combi_f", "Unitpricetypeid,feeid"));
			// If SaveSql produced nothing, nothing is run and 0 is returned.
			if(strSql.Length > 0)
			{
				rt = op.ExcStr(strSql.ToString());
			}
			return rt;
		}

		public DataSet RetrieveRow2()
		{
			StringBuilder strSql=new StringBuilder(@"select * from BS_Protocolcustomer_f ");
			strSql.Append(@" order by indate");
			return op.GetDs(strSql.ToString());
		}

		public int SaveData2(DataSet arg_set)
		{
			int rt = 0;
			StringBuilder strSql=new StringBuilder();
            // Protocol customers are keyed on protocolid alone.
            strSql.Append(op.SaveSql(arg_set.Tables[0], "BS_Protocolcustomer_f", "protocolid"));
			if(strSql.Length > 0)
			{
				rt = op.ExcStr(strSql.ToString());
			}
			return rt;
		}
		
	}
}
