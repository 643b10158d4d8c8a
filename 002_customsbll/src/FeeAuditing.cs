/*
 * Builds Oracle SQL text for a fee-auditing screen and runs it through a CallService instance.
 * RetrieveRow reads rows from a view chosen by name, and Approve writes an approval value and the
 * current user name into one of several tables. Every statement is built by string concatenation,
 * with user names and approval values passed through SqlText to double their single quotes. Most
 * read queries share two filters: a customs-code permission check for Var.Username, and a
 * sampling-year window taken from ID_SAMPLERATE_YEAR. The CallService object is created once in
 * the constructor and reused by every call.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using GlobaVariable;

namespace customs_bll
{
	public class FeeAuditing
	{
		/// <summary>
		/// The only link to the data layer. It is set in the constructor and used by RetrieveRow
		/// through GetDs and by Approve through ExcStr.
		/// </summary>
		private CallService op;
		#region WhereFunction
		/// <summary>
		/// Appends a per-user filter to the caller's where fragment. The fragment is glued directly
		/// after the base condition, so it must be empty or begin with its own AND. Example: when
		/// Var.UserCs has rows and Var.Userid is 7, an empty arg_where becomes " AND S512AUSR=7 AND
		/// FSTATUS&lt;&gt;'A'". When Var.UserCs has no rows, arg_where is returned unchanged.
		/// </summary>
		private string CreateWhere(string arg_where)
		{
			string str_add = "";
			if (Var.UserCs.Rows.Count > 0)
			{
				str_add = str_add + " AND S512AUSR=" + Var.Userid.ToString() + " AND FSTATUS<>'A'";
			}
			return arg_where + str_add;	
		}

		/// <summary>
		/// Prepares a value for a single-quoted SQL literal by doubling each quote, so a'b becomes
		/// a''b. Null is returned as null, and string concatenation then puts nothing between the
		/// quotes.
		/// </summary>
		private static string SqlText(string arg_value)
		{
			if (arg_value == null)
			{
				return null;
			}
			return arg_value.Replace("'", "''");
		}
		
		/// <summary>
		/// Default read with no caller filter: VW_C_FEEAUDITING rows with positive seid, narrowed
		/// by CreateWhere and by the permission and sampling-year checks below.
		/// </summary>
		public DataSet RetrieveRow()
		{
			string sql = "";
			sql = sql + "select VW_C_FEEAUDITING.* from VW_C_FEEAUDITING where seid>0 " + CreateWhere("");
			// Permission check: the matching s221a row's s221a13f1 code must be listed for the
			// current user in VW_COMPLIANCE_PERMISSION.
			sql += " and exists(select 1 from s221a where s221a.s221asq=VW_C_FEEAUDITING.s221asq and ";
			sql += "s221a.seid=VW_C_FEEAUDITING.seid and exists(select* from VW_COMPLIANCE_PERMISSION where ";
			sql += "CUSTOM_CODE=s221a.s221a13f1 and USERNAME='" + SqlText(Var.Username.ToString()) + "'))";
			// Sampling-year check: the user needs an ID_SAMPLERATE_YEAR row for this row's customs
			// sign, looked up through s151s. That row must have state 4, or state 1 or 2 with
			// today inside the window below.
			sql += " and exists(select 1 from ID_SAMPLERATE_YEAR where CUSTOMSCODE=";
			sql += "(select CUSTSIGN from s151s where s151s.s151sid=VW_C_FEEAUDITING.S151SID) ";
			sql += "and USERMSG='" + SqlText(Var.Username.ToString()) + "' and ((state in (1,2) and " ;
			// The window starts at the date built from yearno, month and DAYS, minus 1 plus 15,
			// which is 14 days later. It ends one day before the last day of yearno's December.
			// Both sides are compared as yyyy-mm-dd text, which sorts in date order, and between
			// includes both ends.
			sql += "to_char(sysdate,'yyyy-mm-dd') between to_char(trunc(to_date(to_char(yearno||'-'||month||'-'||DAYS),'yyyy-mm-dd')-1+15),'yyyy-mm-dd') " ;
			sql += "and to_char(trunc(to_date(to_char(yearno||'-12-31'),'yyyy-mm-dd')-1),'yyyy-mm-dd')) or state=4) ";
			sql += "and to_char(sysdate,'yyyy-mm')||yearno>=(select max(yearno) ";
			sql += "from ID_SAMPLERATE_YEAR where usermsg='" + SqlText(Var.Username.ToString()) + "')) ";
			DataSet ds = new DataSet();
			// The empty DataSet made above is replaced by whatever GetDs returns.
			ds = op.GetDs(sql);
			return ds;
		}

		/// <summary>
		/// Picks the query by view name. Names not listed fall to the default case, which matches
		/// the parameterless RetrieveRow but passes arg_where through CreateWhere.
		/// </summary>
		public DataSet RetrieveRow(string arg_tabname, string arg_where)
		{
			string sql = "";
			switch (arg_tabname)
			{
				case "VW_C_EXPRESSWH":
					// Same filters as the default case, plus cpmsign restricted to Global.PortId.
					sql = "select VW_C_FEEAUDITING.* from VW_C_FEEAUDITING where seid>0 " + CreateWhere(arg_where) + " and cpmsign="+ Global.PortId + "";
					sql += " and exists(select 1 from s221a where s221a.s221asq=VW_C_FEEAUDITING.s221asq and ";
					sql += "s221a.seid=VW_C_FEEAUDITING.seid and exists(select* from VW_COMPLIANCE_PERMISSION where ";
					sql += "CUSTOM_CODE=s221a.s221a13f1 and USERNAME='" + SqlText(Var.Username.ToString()) + "'))";
					sql += " and exists(select 1 from ID_SAMPLERATE_YEAR where CUSTOMSCODE=";
					sql += "(select CUSTSIGN from s151s where s151s.s151sid=VW_C_FEEAUDITING.S151SID) ";
					sql += "and USERMSG='" + SqlText(Var.Username.ToString()) + "' and ((state in (1,2) and ";
					sql += "to_char(sysdate,'yyyy-mm-dd') between to_char(to_date(to_char(yearno||'-'||month||'-'||DAYS),'yyyy-mm-dd')-1+15,'yyyy-mm-dd') and to_char(trunc(to_date(to_char(yearno||'-12-31'),'yyyy-mm-dd')-1),'yyyy-mm-dd')";
					sql += ") or state=4) and to_char(sysdate,'yyyy-mm')||yearno>=(select max(yearno) from ID_SAMPLERATE_YEAR ";
					sql += "where usermsg='" + SqlText(Var.Username.ToString()) + "')) ";
					break;
				case "VW_COMPLIANCE_EXPRESSMAIL":
                    // Reads vw_complance_expressmail for the port, with arg_where added unchanged
                    // and without CreateWhere's per-user filter. Each row needs a matching
                    // S221M_COMPLIANCE record with Processflag 'A' and conversionflag 9. That
                    // record must be tied to the user's s512a account and to the S511m entry for
                    // page feeauditing.aspx.
                    sql = "select vw_complance_expressmail.* from  vw_complance_expressmail where cpmsign = "+ Global.PortId + " " + arg_where + "";
					sql += " and exists(select 1 from S221M_COMPLIANCE t1,s512a t2,S511m t3 ";
				    sql += "where t1.Processflag = 'A' and t1.MKSIGN = t3.id and t2.S512AUSR = t3.S221MUSR";
				    sql += " AND t2.s512ausr = '"+ SqlText(Var.Userid.ToString()) +"'";
				    sql += " AND t1.loginno = t2.s512aaccount AND t3.S221MPN = 'feeauditing.aspx' AND t1.conversionflag = 9 ";
				    sql += "and vw_complance_expressmail.loginno = t1.loginno and vw_complance_expressmail.itemno = t1.itemno ";
				    sql += "and vw_complance_expressmail.conversionflag = t1.conversionflag and to_char(sysdate,'yyyy-mm')||yearno>=(select max(yearno) from ID_SAMPLERATE_YEAR  where usermsg='" + SqlText(Var.Username.ToString()) + "')";
				    sql += "and exists (select 1 from ID_SAMPLERATE_YEAR where CUSTOMSCODE=(select CUSTSIGN from s151s where s151s.s151sid=vw_complance_expressmail.S151SID) ";
				    sql += "and USERMSG='" + SqlText(Var.Username.ToString()) + "' and ((state in (1,2) and to_char(to_date(to_char(yearno||'-'||month||'-'||DAYS)";
				    // Unlike the other cases, this window uses strict < at both ends, so the start
				    // day and the end day are excluded.
				    sql += ",'yyyy-mm-dd') - 1+15,'yyyy-mm-dd') < to_char(sysdate,'yyyy-mm-dd')";
				    sql += "and to_char(sysdate,'yyyy-mm-dd') < to_char(trunc(to_date(to_char(yearno||'-12-31'),'yyyy-mm-dd')-1),'yyyy-mm-dd'))";
				    sql += " or state = 4)))";
					break;
				case "VW_C_MAIL":
					// Mail rows use SEID<0 and have no s221a permission check. Instead they need
					// an S221M_COMPLIANCE record whose CPMNO equals H2004SQ for Global.PortId and
					// Global.OsicId. The user is matched through S511m by Var.Userid.
					sql = "SELECT VW_C_FEEAUDITING.* FROM VW_C_FEEAUDITING WHERE SEID<0 " + CreateWhere(arg_where) + " AND (exists (SELECT S221MFEE,S221MPFEE,RELATEFEE FROM S221M_COMPLIANCE A WHERE A.CPMNO=VW_C_FEEAUDITING.H2004SQ AND A.CPMSIGN=" + Global.PortId + " AND A.CMRSIGN=" + Global.OsicId + " AND NOT EXISTS (SELECT S221MFEE,S221MPFEE,RELATEFEE FROM S221M_COMPLIANCE WHERE LOGINNO=A.LOGINNO AND ITEMNO=A.ITEMNO AND CONVERSIONFLAG=9 and relateflag is null and exists (select 1 from S221m TB1 where V221MSWC=1 and exists (select 1 from S511m where S221MUSR=" + Var.Userid.ToString() + " and TB1.S221MPN=S511m.S221MPN and A.mksign=S511m.id)))) or exists(SELECT S221MFEE,S221MPFEE,RELATEFEE FROM S221M_COMPLIANCE A WHERE A.CPMNO=VW_C_FEEAUDITING.H2004SQ AND A.CPMSIGN=" + Global.PortId + " AND A.CMRSIGN=" + Global.OsicId + " AND EXISTS (SELECT S221MFEE,S221MPFEE,RELATEFEE FROM S221M_COMPLIANCE WHERE LOGINNO=A.LOGINNO AND ITEMNO=A.ITEMNO AND CONVERSIONFLAG=9 and relateflag is null and exists (select 1 from s221m TB1 where V221MSWC=1 and exists (select 1 from S511m where S221MUSR=" + Var.Userid.ToString() + " and TB1.S221MPN=S511m.S221MPN and A.mksign=S511m.id))))) ";
                sql += " and exists(select 1 from ID_SAMPLERATE_YEAR where CUSTOMSCODE=";
                sql += "(select CUSTSIGN from s151s where s151s.s151sid=vw_c_feeauditing.S151SID) ";
                sql += "and USERMSG='" + SqlText(Var.Username.ToString()) + "' and ((state in (1,2) and to_char(sysdate,'yyyy-mm-dd') between to_char(to_date(";
                sql += "to_char(yearno||'-'||month||'-'||DAYS),'yyyy-mm-dd')-1+15,'yyyy-mm-dd') and to_char(trunc(to_date(to_char(yearno||'-12-31') ";
                sql += ",'yyyy-mm-dd')-1),'yyyy-mm-dd')) or state=4) ";
                sql += "and to_char(sysdate,'yyyy-mm')||yearno>=(select max(yearno) from ID_SAMPLERATE_YEAR where usermsg='" + SqlText(Var.Username.ToString()) + "'))";
                break;
				case "VW_DFEECHECK_LIST":
					sql = "SELECT VW_C_FEEAUDITING.* FROM VW_C_FEEAUDITING WHERE SEID>0 " + CreateWhere(arg_where);
					sql += " and exists(select 1 from s221a where s221a.s221asq=VW_C_FEEAUDITING.s221asq and ";
					sql += "s221a.seid=VW_C_FEEAUDITING.seid and exists(select* from VW_COMPLIANCE_PERMISSION where ";
					sql += "CUSTOM_CODE=s221a.s221a13f1 and USERNAME='" + SqlText(Var.Username.ToString()) + "'))";
					sql += " and exists(select 1 from ID_SAMPLERATE_YEAR where CUSTOMSCODE=";
					sql += "(select CUSTSIGN from s151s where s151s.s151sid=vw_c_feeauditing.S151SID) ";
					sql += "and USERMSG='" + SqlText(Var.Username.ToString()) + "' and ((state in (1,2) and to_char(sysdate,'yyyy-mm-dd') between to_char(to_date(";
					sql += "to_char(yearno||'-'||month||'-'||DAYS),'yyyy-mm-dd')-1+15,'yyyy-mm-dd') and to_char(trunc(to_date(to_char(yearno||'-12-31') ";
					sql += ",'yyyy-mm-dd')-1),'yyyy-mm-dd')) or state=4) ";
					sql += "and to_char(sysdate,'yyyy-mm')||yearno>=(select max(yearno) from ID_SAMPLERATE_YEAR where usermsg='" + SqlText(Var.Username.ToString()) + "'))";
					break;
				case "VW_DEXPRESS_LIST":
					// Base condition ID=-1, with arg_where appended directly and no CreateWhere
					// filter. The permission and sampling-year checks still follow.
					sql = "SELECT VW_DEXPRESS_LIST.* FROM VW_DEXPRESS_LIST WHERE ID=-1 " + arg_where + "";
					sql += " and exists(select 1 from s221a where s221a.s221asq=VW_DEXPRESS_LIST.s221asq and ";
					sql += "s221a.seid=VW_DEXPRESS_LIST.seid and exists(select* from VW_COMPLIANCE_PERMISSION where ";
					sql += "CUSTOM_CODE=s221a.s221a13f1 and USERNAME='" + SqlText(Var.Username.ToString()) + "')";
					sql += ")";
					sql += " and exists(select 1 from ID_SAMPLERATE_YEAR where CUSTOMSCODE=";
					sql += "(select CUSTSIGN from s151s where s151s.s151sid=VW_DEXPRESS_LIST.S151SID) ";
					sql += "and USERMSG='" + SqlText(Var.Username.ToString()) + "' and ((state in (1,2) and to_char(sysdate,'yyyy-mm-dd') between to_char(to_date(";
					sql += "to_char(yearno||'-'||month||'-'||DAYS),'yyyy-mm-dd')-1+15,'yyyy-mm-dd') and to_char(trunc(to_date(to_char(yearno||'-12-31') ";
					sql += ",'yyyy-mm-dd')-1),'yyyy-mm-dd')) or state=4)";
					sql += "and to_char(sysdate,'yyyy-mm')||yearno>=(select max(yearno) from ID_SAMPLERATE_YEAR where usermsg='" + SqlText(Var.Username.ToString()) + "'))";
					break;
				default:
					sql = "select VW_C_FEEAUDITING.* from VW_C_FEEAUDITING where seid>0 " + CreateWhere(arg_where) + "";
					sql += " and exists(select 1 from s221a where s221a.s221asq=vw_c_feeauditing.s221asq and ";
					sql += "s221a.seid=vw_c_feeauditing.seid and exists(select* from VW_COMPLIANCE_PERMISSION where ";
					sql += "CUSTOM_CODE=s221a.s221a13f1 and USERNAME='" + SqlText(Var.Username.ToString()) + "')";
					sql += ")";
					sql += " and exists(select 1 from ID_SAMPLERATE_YEAR where CUSTOMSCODE=";
					sql += "(select CUSTSIGN from s151s where s151s.s151sid=vw_c_feeauditing.S151SID) ";
					sql += "and USERMSG='" + SqlText(Var.Username.ToString()) + "' and ((state in (1,2) and to_char(sysdate,'yyyy-mm-dd') between to_char(to_date(";
					sql += "to_char(yearno||'-'||month||'-'||DAYS),'yyyy-mm-dd')-1+15,'yyyy-mm-dd') and to_char(trunc(to_date(to_char(yearno||'-12-31') ";
					sql += ",'yyyy-mm-dd')-1),'yyyy-mm-dd')) or state=4) ";
					sql += "and to_char(sysdate,'yyyy-mm')||yearno>=(select max(yearno) from ID_SAMPLERATE_YEAR where usermsg='" + SqlText(Var.Username.ToString()) + "'))";
					break;
			}
			
			DataSet ds = new DataSet();
			ds = op.GetDs(sql);
			return ds;
		}
		#endregion

		#region 应收费用审核审批
		/// <summary>
		/// Writes arg_approve and Var.Username into the table that arg_tabname selects, keying the
		/// row by arg_tableid. It returns whatever op.ExcStr returns.
		/// </summary>
		public int Approve(string arg_tabname, long arg_tableid, string arg_approve)
		{
			string sql = "";
			string vkind = "";
			// vkind is used only by the S221M_COMPLIANCE_99 case. It is Var.S211KHX when
			// arg_approve equals Var.S211KSPZ, and Var.S211KSH otherwise.
			if (arg_approve == Var.S211KSPZ)
			{
				vkind = Var.S211KHX;
			}
			else
			{
				vkind = Var.S211KSH;
			}
			switch (arg_tabname)
			{ 
				case "E2004":
					sql = "update E2004 set S211KSP='" + SqlText(arg_approve) + "',S211KSPOPER='" + SqlText(Var.Username) + "' where S211KSPID='" + arg_tableid.ToString() + "'";
					break;
				case "D2004":
					sql = "update D2004 set S211KSP='" + SqlText(arg_approve) + "',S211KSPOPER='" + SqlText(Var.Username) + "' where S211KSPID='" + arg_tableid.ToString() + "'";
					break;
				case "S221M_COMPLIANCE":
					// Updates every row with this itemno whose conversionflag is 9, and stamps
					// RELATEFEEAPPTIME with the database time. The _99 and _0 cases below add no
					// conversionflag condition, so they update all rows with the itemno.
					sql = "Update S221M_COMPLIANCE set relateFlag='" + SqlText(arg_approve) + "',relatefeeoper='" + SqlText(Var.Username) + "',RELATEFEEAPPTIME=SYSDATE where itemno='" + arg_tableid + "' and conversionflag=9";
					break;
				case "S221M_COMPLIANCE_99":
					// Sets S221MFEE to the approval value and token21mfee to vkind in the same
					// update.
					sql = "Update S221M_COMPLIANCE set S221MFEE='" + SqlText(arg_approve) + "',token21mfee='" + SqlText(vkind) + "',relatefeeoper='" + SqlText(Var.Username) + "',RELATEFEEAPPTIME=SYSDATE where itemno='" + arg_tableid + "'";
					break;
				case "S221M_COMPLIANCE_0":
					// Sets only S221MPFEE, along with the operator and time stamp.
					sql = "Update S221M_COMPLIANCE set S221MPFEE='" + SqlText(arg_approve) + "',relatefeeoper='" + SqlText(Var.Username) + "',RELATEFEEAPPTIME=SYSDATE where itemno='" + arg_tableid + "'";
					break;
				case "V221R1":
					// Stores the approver in V211RSPRNAME and keys the row on V211RNO.
					sql = "update V221R1 set V211RSPR='" + SqlText(arg_approve) + "',V211RSPRNAME='" + SqlText(Var.Username) + "' where V211RNO = '" + arg_tableid + "'";
					break;
			}
			// A name that matches no case leaves sql as built at the start, and it is still passed
			// to ExcStr.
			return op.ExcStr(sql);
		}
		#endregion

		/// <summary>
		/// Creates the CallService used by every query and update method.
		/// </summary>
		public FeeAuditing()
		{
			op = new CallService();
		}
	}
}
