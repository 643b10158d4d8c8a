/*
 * Supplies the prompt messages, existence counts, goods lookups and amount totals of CustomsLogic.
 * The count methods build a COUNT query, parse its single value, and either return the number or
 * turn a positive count into message text. The goods lookups use GET_PT_KP_SAMPLE_M, filtered by
 * pd04, when is_history is set, and PT_KP_GOODINFO_M, filtered by a valid_ind code, otherwise.
 * SelectGoodsFromPdno and SelectGoodsFromPdname pass the first match on to CopyRows. Text is
 * spliced in through SqlText and column names through SqlName, while ComputAmt works only on the
 * first row of a DataTable.
 */
using System;
using System.Linq;
using System.Data;

namespace customs_bll
{
    public partial class CustomsLogic
    {

        /// <summary>
        /// Only when GlobaVariable.Var.ifaudit equals 70130 does it count all_kh rows whose
        /// valid_ind is 80170 and whose serial also appears among all_kp rows with that same
        /// valid_ind. A NULL valid_ind is read as '0' and never matches. Any other ifaudit, or a
        /// zero count, returns an empty string.
        /// </summary>
        public string showtip() {
            string showmes="";
            int khsh_count = 0;

            if (GlobaVariable.Var.ifaudit == "70130") {
                //待初审客户信息
                string monsql;
                monsql = "select count(1) as cou from all_kh where isnull(valid_ind,'0')='80170' and serial in (select cke01 from all_kp where isnull(valid_ind,'0')='80170')";//待审核客户信息
                khsh_count = int.Parse(Op.GetDt(monsql).Rows[0][0].ToString());               
                if (khsh_count > 0) {
                    // A positive count is added followed by two newlines; for example, 3 gives a
                    // line naming 3 and then a blank line.
                    showmes = showmes + "    有  " + khsh_count.ToString() + "  未提交客户信息等首审";
                    showmes = showmes + System.Environment.NewLine + System.Environment.NewLine;
                }
            }

            return showmes;
        }

        /// <summary>
        /// Counts all_remark rows with is_read '0' addressed to the current Userid, skipping
        /// valid_ind 80360 but keeping rows whose valid_ind is NULL. Zero yields an empty string;
        /// otherwise one line gives the count.
        /// </summary>
        public string systrendcount() {
            string showmes = "";
            int sum_count = 0;
            string sql = "Select count(*) cou From all_remark where is_read='0' and REMARK_PERSON='" + GlobaVariable.Var.Userid.ToString() + "' and ISNULL(valid_ind,'')<>'80360' ";
            sum_count = int.Parse(Op.GetDt(sql).Rows[0][0].ToString());            
            if (sum_count > 0)
            {
                showmes = "! 收到与操作相关消息：" + sum_count.ToString() + " 条， 请到待办事项进行管控！";                
            }
            return showmes;
        }

        #region 获取tip
        
        /// <summary>
        /// Every arg_type, PCUSATTCTRL included, gets the same one-row table with empty iTem_Code
        /// and iTem_Name columns.
        /// </summary>
        public DataTable showtip(string arg_type)
        {
            string sql;                                    
            if (arg_type == "PCUSATTCTRL")
            {
                sql = "SELECT '' iTem_Code,'' iTem_Name ";
            }
            else {
                sql = "SELECT '' iTem_Code,'' iTem_Name ";
            }
            return Op.GetDt(sql);            
        }
        #endregion


        #region 查询合同号是否已存在
        /// <summary>
        /// Returns the number of pt_Customs_h rows with this consignno, counting rows of every
        /// valid_ind; int.Parse throws if Op.GetValue returns text that is not an integer.
        /// </summary>
        public int isExistConsigno(string arg_consigno) {
            string sql,temp_str;
            sql = "select count(1)as cou from pt_Customs_h where consignno='" + SqlText(arg_consigno) + "'";
            temp_str = Op.GetValue(sql);
            return int.Parse(temp_str);
        }

        /// <summary>
        /// Unlike isExistConsigno, this count leaves out rows whose valid_ind is 80360, and the
        /// document number must match together with is_in_out.
        /// </summary>
        public int isExistCustomsNo(string arg_customsno,string arg_is_in_out) {
            string sql, temp_str;
            sql = "select count(1) cou from pt_Customs_h  where documentno='{0}' and isnull(valid_ind,'')<>'80360' and is_in_out='{1}'";
            sql = string.Format(sql, SqlText(arg_customsno), SqlText(arg_is_in_out));
            temp_str = Op.GetValue(sql);
            return int.Parse(temp_str);
        }

        #endregion


        #region 是否返仓补料
        /// <summary>
        /// Counts OUT_CUSTOMS_RETRIEVE rows for this customs id other than those with valid_ind
        /// 80360; any result above 0 means at least one such row exists.
        /// </summary>
        public int Isretrieve(long arg_customsid)
        {
            int temp=0;
            string sql = "SELECT COUNT(*) FROM OUT_CUSTOMS_RETRIEVE WHERE Pt_Customsid="+arg_customsid.ToString()+" and isnull(valid_ind,'')<>'80360' ";
            temp = int.Parse(Op.GetDt(sql).Rows[0][0].ToString());
            return temp;
        }
        #endregion

        #region 获取列表
        /// <summary>
        /// arg_where is appended after the chargedtype condition and must be empty or begin with
        /// AND; rows are ordered by Invoice_no.
        /// </summary>
        public DataTable RetrieveFeeList(string arg_type, string arg_where) {
            string str;
            str = "select * from " + "BASE_CUSTOMS_COST_RECORD a where chargedtype='" + SqlText(arg_type) + "' " + arg_where + " order by a.Invoice_no";
            return Op.GetDt(str);
        }

        #endregion

        #region 计算金额
        /// <summary>
        /// Reads and writes only Rows[0], which must exist along with columns amt1 to amt13 and the
        /// five output columns; a DBNull amount counts as 0.
        /// </summary>
        public void ComputAmt(DataTable arg_table)
        {
            decimal amt1 = 0, amt2 = 0, amt3 = 0, amt4 = 0, amt5 = 0;
            decimal amt6 = 0, amt7 = 0, amt8 = 0, amt9 = 0, amt10 = 0;
            decimal total_amt1, total_amt2;

            decimal amt11 = 0;
            decimal amt12 = 0;
            decimal amt13 = 0;

            decimal TOTAL_AMT;


            if (arg_table.Rows[0]["amt1"] != System.DBNull.Value)
            {
                amt1 = decimal.Parse(arg_table.Rows[0]["amt1"].ToString());
            }
            if (arg_table.Rows[0]["amt2"] != System.DBNull.Value)
            {
                amt2 = decimal.Parse(arg_table.Rows[0]["amt2"].ToString());
            }
            if (arg_table.Rows[0]["amt3"] != System.DBNull.Value)
            {
                amt3 = decimal.Parse(arg_table.Rows[0]["amt3"].ToString());
            }
            if (arg_table.Rows[0]["amt4"] != System.DBNull.Value)
            {
                amt4 = decimal.Parse(arg_table.Rows[0]["amt4"].ToString());
            }
            if (arg_table.Rows[0]["amt5"] != System.DBNull.Value)
            {
                amt5 = decimal.Parse(arg_table.Rows[0]["amt5"].ToString());
            }
            // SUB_TOTAL_AMT is the sum of amt1 through amt5.
            total_amt1 = amt1 + amt2 + amt3 + amt4 + amt5;
            arg_table.Rows[0]["SUB_TOTAL_AMT"] = total_amt1;


            if (arg_table.Rows[0]["amt6"] != System.DBNull.Value)
            {
                amt6 = decimal.Parse(arg_table.Rows[0]["amt6"].ToString());
            }
            if (arg_table.Rows[0]["amt7"] != System.DBNull.Value)
            {
                amt7 = decimal.Parse(arg_table.Rows[0]["amt7"].ToString());
            }
            if (arg_table.Rows[0]["amt8"] != System.DBNull.Value)
            {
                amt8 = decimal.Parse(arg_table.Rows[0]["amt8"].ToString());
            }
            if (arg_table.Rows[0]["amt9"] != System.DBNull.Value)
            {
                amt9 = decimal.Parse(arg_table.Rows[0]["amt9"].ToString());
            }
            if (arg_table.Rows[0]["amt10"] != System.DBNull.Value)
            {
                amt10 = decimal.Parse(arg_table.Rows[0]["amt10"].ToString());
            }
            if (arg_table.Rows[0]["amt11"] != System.DBNull.Value)
            {
                amt11 = decimal.Parse(arg_table.Rows[0]["amt11"].ToString());
            }
            // SUB_TOTAL_AMT2 is the sum of amt7 through amt11; amt6 is left out here and paired
            // with amt12 below.
            total_amt2 = amt7 + amt8 + amt9 + amt10 + amt11;
            arg_table.Rows[0]["SUB_TOTAL_AMT2"] = total_amt2;


            if (arg_table.Rows[0]["amt12"] != System.DBNull.Value)
            {
                amt12 = decimal.Parse(arg_table.Rows[0]["amt12"].ToString());
            }

            if (arg_table.Rows[0]["amt13"] != System.DBNull.Value)
            {
                amt13 = decimal.Parse(arg_table.Rows[0]["amt13"].ToString());
            }

            // For example, amt1 to amt5 at 10 each give 50 and amt7 to amt11 at 2 each give 10, so
            // an amt13 of 5 makes TOTAL_AMT 65. With amt6 at 100 and amt12 at 20, Total_amt2 is
            // 120 and AMT90 is 120 − 65 = 55.
            TOTAL_AMT = total_amt1 + total_amt2 + amt13;

            arg_table.Rows[0]["TOTAL_AMT"] = TOTAL_AMT;

            // Total_amt2 is a separate column from SUB_TOTAL_AMT2 and holds amt6 + amt12.
            arg_table.Rows[0]["Total_amt2"] = (amt6 + amt12);

            arg_table.Rows[0]["AMT90"] = (amt6 + amt12) - total_amt1 - total_amt2 - amt13;

           
        }
        #endregion  

        #region 返回客户信息
        /// <summary>
        /// Joins all_kh to all_kp on serial = cke01 for one serial and one MULCURRENCY, with
        /// cost_company_type always '6'. When all_kh.valid_ind is '9', its MULCURRENCY must also
        /// equal all_kp's; for any other valid_ind the CASE compares the column with itself.
        /// Select("") returns all rows as an array, which is empty if nothing matched.
        /// </summary>
        public DataRow[] Returnclientinfo(string arg_supper_type,string arg_no)
        {
            string sql = "";
            DataRow[] rows;


            sql = "select isnull(all_kh.billto,'') as payment_by,isnull(all_kh.billtoname,'') as  payment_byname,'6' as cost_company_type"
            +" ,Undertake_by_name =isnull(all_kp.cke51,'') ,tax_id=isnull(all_kp.cke52,'')"
            +" ,contact =isnull(all_kp.SALER1,'') ,Fax_cust = isnull(all_kp.custfax1,'') ,tel_cust = isnull(all_kp.custtel1,'')"
            + " from ALL_KH, all_kp where all_kh.serial = all_kp.cke01 and all_kh.serial = '" + SqlText(arg_no) + "'"
            + " and all_kh.MULCURRENCY =case when all_kh.valid_ind='9' then all_kp.mulcurrency else  all_kh.MULCURRENCY end and all_kh.MULCURRENCY = '" + SqlText(arg_supper_type) + "'";
            rows = Op.GetDt(sql).Select("");
            return rows;
        }
        #endregion

        #region 获取产品数量
        /// <summary>
        /// Blank or whitespace-only input returns 0 without a query, and a null Arg_Goodsno throws
        /// on Trim. With is_history, it counts GET_PT_KP_SAMPLE_M rows of type Arg_type whose pd01
        /// contains the text. Otherwise it counts PT_KP_GOODINFO_M rows containing it, excluding
        /// valid_ind 80360.
        /// </summary>
        public int GoodsNoCount(string Arg_Goodsno,string Arg_type,bool is_history)
        {
            int sum = 0;
            if (Arg_Goodsno.Trim() == "") {
                return 0;
            }
            string sql;            
            if (is_history) {
                sql = "Select count(*)cou From GET_PT_KP_SAMPLE_M where pd04='" + SqlText(Arg_type) + "' and pd01 like'%" + SqlText(Arg_Goodsno) + "%'";
            }
            else
            {
                sql = "Select count(*) cou From PT_KP_GOODINFO_M where pd01 like '%" + SqlText(Arg_Goodsno) + "%' and ISNULL(Valid_Ind,'')<>'80360'";
            }
            sum = int.Parse(Op.GetDt(sql).Rows[0][0].ToString());

            return sum;
        }
        /// <summary>
        /// Same rules as GoodsNoCount, but matched on pd02 instead of pd01.
        /// </summary>
        public int GoodsNameCount(string Arg_goodname, string Arg_type, bool is_history) {
            int sum = 0;
            if (Arg_goodname.Trim() == "")
            {
                return 0;
            }
            string sql;
            if (is_history)
            {
                sql = "Select count(*)cou From GET_PT_KP_SAMPLE_M where pd04='"+SqlText(Arg_type)+"' and pd02 like '%" + SqlText(Arg_goodname) + "%'";
            }
            else
            {
                sql ="Select count(*) cou From PT_KP_GOODINFO_M where pd02 like '%" + SqlText(Arg_goodname) + "%' and ISNULL(Valid_Ind,'')<>'80360'";
            }
            sum = int.Parse(Op.GetDt(sql).Rows[0][0].ToString());

            return sum;        
        }
        #endregion

        #region 查询产品
        /// <summary>
        /// With is_history, it unions all matching sample rows with up to 100 current goods rows
        /// plus cpb07 from pt_kp_gys. GET_PT_KP_SAMPLE_M must therefore have one more column than
        /// PT_KP_GOODINFO_M. Without is_history, only the capped current rows are returned.
        /// </summary>
        public DataTable SelectGoods(string Arg_Goodsno, string Arg_type, bool is_history)
        {
            string strSql;            
            if (is_history)
            {
                strSql = "Select * From GET_PT_KP_SAMPLE_M where pd04='" + SqlText(Arg_type) + "' and pd01 like'%" + SqlText(Arg_Goodsno) + "%' union all select top 100 a.*,b.cpb07 from PT_KP_GOODINFO_M a left outer join pt_kp_gys b on a.pd01=b.cpb01 Where a.pd01 like'%" + SqlText(Arg_Goodsno) + "%' and ISNULL(a.Valid_Ind,'')<>'80360'";
            }
            else
            {
                strSql = "Select top 100 a.* ,b.cpb07 From PT_KP_GOODINFO_M a left outer join pt_kp_gys b on a.pd01=b.cpb01 Where a.pd01 like'%" + SqlText(Arg_Goodsno) + "%' and ISNULL(a.Valid_Ind,'')<>'80360'";
            }
            return Op.GetDt(strSql);
        }
        /// <summary>
        /// Passes the first row of a substring match on pd01 to CopyRows and returns its result,
        /// always 0. No ORDER BY is given, so with several matches the row taken is whichever comes
        /// first; no match throws on Rows[0].
        /// </summary>
        public int SelectGoodsFromPdno(DataTable Arg_table, string Arg_Goodsno, DataRow Arg_row, string Arg_type, bool is_history)
        {
            int k;
            string sql;
            if (is_history)
            {
                sql = "Select * From GET_PT_KP_SAMPLE_M where pd04='" + SqlText(Arg_type) + "' and pd01 like'%" + SqlText(Arg_Goodsno) + "%'";
            }
            else {
                sql = "Select * From PT_KP_GOODINFO_M Where pd01 like'%" + SqlText(Arg_Goodsno) + "%' and ISNULL(Valid_Ind,'')<>'80360'";
            }
            k = CopyRows(Arg_table, Op.GetDt(sql).Rows[0], Arg_row, Arg_type, is_history);
            return k;
        }
        /// <summary>
        /// Same as SelectGoodsFromPdno, with the match on pd02.
        /// </summary>
        public int SelectGoodsFromPdname(DataTable Arg_table,string Arg_goodname,DataRow Arg_row,string Arg_type,bool is_history)
        {
            int k;
            string sql;
            if (is_history) {
                sql = "Select * From GET_PT_KP_SAMPLE_M where pd04='" + SqlText(Arg_type) + "' and pd02 like '%" + SqlText(Arg_goodname) + "%'";
            }
            else{
                sql = "Select * From PT_KP_GOODINFO_M where pd02 like '%" + SqlText(Arg_goodname) + "%' and ISNULL(Valid_Ind,'')<>'80360'";
            }
            k=CopyRows(Arg_table, Op.GetDt(sql).Rows[0], Arg_row,Arg_type, is_history);
            return k;
        }
        #endregion

      


        public DataTable SelectRows(string arg_colname, string Arg_value, string Arg_type, bool is_history) {
            string sql;
            if (is_history) {  
                string date;
                // With is_history, the search looks back twelve months from now, formatted
                // yyyy-MM-dd; a call on the 15th of a month compares billdate with the 15th of
                // that month a year earlier.
                DateTime select_date = DateTime.Now;
                date = select_date.AddMonths(-12).ToString("yyyy-MM-dd");
                // For each pd04/pd05/pd07/pd41 group with a recent matching row, a keeps the
                // highest billid, pd01 and pd02, each taken separately. b counts every row of that
                // group regardless of date or match, with NULL and empty treated as equal, so cou
                // is the group's total count. At most 20 rows are returned, ordered by pd01.
                sql = "select top 20 a.*,b.cou from ( select max(billid) billid,max(pd01)pd01,max(pd02)pd02,pd04,pd05,pd07,pd41 from get_pt_kp_sample_m where billdate>'{0}'   and pd04='{1}'  and {2} like '%{3}%' group by pd04,pd05,pd07,pd41) a   left outer join (select pd04,pd05,pd07,pd41,count(1)cou from get_pt_kp_sample_m where pd04='{1}' group by pd04,pd05,pd07,pd41 ) b on a.pd04=b.pd04 and ((a.pd05=b.pd05) or (ISNULL(a.pd05,'')='' and ISNULL(b.pd05,'')='')) and ((a.pd07=b.pd07) or (ISNULL(a.pd07,'')='' and ISNULL(b.pd07,'')='')) and ((a.pd41=b.pd41) or (ISNULL(a.pd41,'')='' and ISNULL(b.pd41,'')='')) where a.billid in (select MAX(billid) from get_pt_kp_sample_m where billdate>'{0}'  and pd04='{1}' and {2} like '%{3}%' GROUP BY pd04,pd05,pd07,pd41) order by a.pd01";
                sql = string.Format(sql, date,SqlText(Arg_type),SqlName(arg_colname),SqlText(Arg_value));
            }
            else{
                // Without is_history, returns up to 20 current goods whose named column contains
                // the value, excluding valid_ind 80360.
                sql = "Select top 20 a.* ,b.cpb07 From PT_KP_GOODINFO_M a left outer join pt_kp_gys b on a.pd01=b.cpb01 Where {0} like'%{1}%'  and ISNULL(a.Valid_Ind,'')<>'80360'";
                sql = string.Format(sql,SqlName(arg_colname), SqlText(Arg_value));
           }           
            return Op.GetDt(sql);
        }

        /// <summary>
        /// Doubles single quotes, the same rule as EscapeSqlText.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Brackets each dot-separated part after trimming it and doubles any ]. For example,
        /// a.pd01 gives [a].[pd01] and pd]1 gives [pd]]1]; null or empty gives [].
        /// </summary>
        private static string SqlName(string name)
        {
            return string.Join(".", (name ?? "").Split('.').Select(p => "[" + p.Trim().Replace("]", "]]") + "]").ToArray());
        }
    }
}
