/*
 * Builds and runs SQL for customs declarations stored in CS_Customs and its child tables. It
 * covers creating a blank header row with defaults, adding blank child rows to tables the caller
 * already holds, loading a declaration with all its children, listing declarations under different
 * filters, deleting, and saving. A typical edit starts with InsertRow/InsertRow2 or RetrieveRow,
 * adds children through the InsertCustoms* methods, and ends with SaveData, which writes tables
 * 0–8 in the same order RetrieveRow reads them. Text values built into SQL pass through
 * QuoteSqlText, while arg_where fragments are appended exactly as given. Code lookups filter the
 * in-memory GlobaVariable.Var.SysCodeTable rather than querying.
 */
using System;
using System.Text;
using GlobaVariable;

namespace customs_bll
{
    public partial class CustomsLogic
    {
        //查询空记录
        ///<summary>
        ///查询空记录
        ///</summary>
        public System.Data.DataSet InsertRow(string arg_type)
        {
            // Receives the new header key from Op.GetTableId further down.
            long vvSn;
            // The server's date, formatted as yyyy-MM-dd, is used for every default date column so
            // that all of them hold the same day.
            string vServerDate = Op.GetServerDate().ToString("yyyy-MM-dd");

            // The column list is the layout the caller edits, with IsNull turning absent text into
            // '' so bound fields never see DBNull for those columns.
            StringBuilder v_sql = new StringBuilder();
            v_sql.Append("SELECT");
            v_sql.Append(" CS_Customs.sId, CS_Customs.sDocType,");
            v_sql.Append(" CS_Customs.sCoId,CS_Company.sCoName as sCoName,");
            v_sql.Append(" IsNull(CS_Customs.sIvDoc,'') as sIvDoc,IsNull(CS_Customs.sCarDocNo,'') as sCarDocNo,");
            // sOilMonth joins the truck's sOilYear and sOilMonth as year-month; when no CS_Truck
            // row matches, the concatenation is null and IsNull turns it into ''.
            v_sql.Append(" CS_Customs.sTruckNo,CS_Customs.sTrailerNo,isnull(CS_Truck.sOilYear+'-'+sOilMonth,'') as sOilMonth,");
            v_sql.Append(" IsNull(CS_Customs.sDrvName,'') as sDrvName,IsNull(CS_Customs.sDrvID,'') as sDrvID,IsNull(CS_Customs.sDrvCellPhone,'') as sDrvCellPhone,CS_Customs.sDueDate,");
            v_sql.Append(" CS_Customs.sCustomNo,CS_Customs.sCustomPlace,CS_Customs.iPortType,");
            v_sql.Append(" IsNull(CS_Customs.sCiqEntryId,'') as sCiqEntryId,CS_Customs.iCiqEntryIdUnion,CS_Customs.iDeclType,");
            v_sql.Append(" IsNull(CS_Customs.sCustomFileNo,'') as sCusFileNo,IsNull(CS_Customs.sCiqFileNo,'') as sCiqFileNo,IsNull(CS_Customs.sKindFileNo,'') as sKindFileNo,");
            v_sql.Append(" IsNull(CS_Customs.sPortCode,'') as sPortCode,IsNull(CS_Customs.sAgencyName,'') as sAgencyName,");
            v_sql.Append(" IsNull(CS_Customs.sEmsNo,'') as sEmsNo,IsNull(CS_Customs.sContrNoMachine,'') as sContrNoMachine,");
            v_sql.Append(" IsNull(CS_Customs.sOwnEmsNo,'') as sOwnEmsNo,IsNull(CS_Customs.sOwnContrNo,'') as sOwnContrNo,");
            v_sql.Append(" IsNull(CS_Customs.sBillNo,'') as sBillNo,IsNull(CS_Customs.sTranCorp,'') as sTranCorp,IsNull(CS_Customs.sTranName,'') as sTranName,");
            v_sql.Append(" CS_Customs.dValueRmb,CS_Customs.dValueUsd,");
            v_sql.Append(" CS_Customs.sBondAured,isnull(CS_Customs.sMabd,'') as sMabd,");
            v_sql.Append(" IsNull(CS_Customs.sAuditMan,'') as sAuditMan,IsNull(CS_Customs.sAuditDate,'') as sAuditDate,");
            v_sql.Append(" CS_Customs.dDutyRmb,CS_Customs.dTaxRmb,CS_Customs.dClearingCharge,CS_Customs.dPaidAnyDutyCharge,");
            v_sql.Append(" CS_Customs.dTariffRewrite,IsNull(CS_Customs.sTariffRewriteCurr,'USD') as sTariffRewriteCurr,IsNull(CS_Customs.dScExRate,0) as dScExRate,");
            v_sql.Append(" CS_Customs.sCostHouse,CS_Customs.sPlaceTrade,IsNull(CS_Customs.sGoodsGroup,'') as sGoodsGroup,");
            v_sql.Append(" IsNull(CS_Customs.sGoodsBrand,'') as sGoodsBrand,IsNull(CS_Customs.sGoodsSpecifi,'') as sGoodsSpecifi,");
            v_sql.Append(" IsNull(CS_Customs.sGoodsWeight,'') as sGoodsWeight,IsNull(CS_Customs.sBondArea,'') as sBondArea,");
            v_sql.Append(" IsNull(CS_Customs.sGoodTrademark,'') as sGoodTrademark,IsNull(CS_Customs.sGoodsModel,'') as sGoodsModel,");
            v_sql.Append(" CS_Customs.sTaxrebateType,CS_Customs.sClearanceType,IsNull(CS_Customs.sPortTran,'') as sPortTran,");
            v_sql.Append(" IsNull(CS_Customs.sCusTran,'') as sCusTran,IsNull(CS_Customs.sCiqTran,'') as sCiqTran,CS_Customs.dLimitDate,");
            v_sql.Append(" CS_Customs.sCheckCustoms,CS_Customs.sCheckStorage,");
            v_sql.Append(" CS_Customs.sCiqCheckAll,CS_Customs.sCusCheckAll,CS_Customs.sCreatedBy,CS_Customs.dCreated,");
            v_sql.Append(" CS_Customs.sUpdatedBy,CS_Customs.dUpdated,CS_Customs.sMark,");
            v_sql.Append(" CS_Customs.iStatus,CS_Customs.iIfGear,CS_Customs.iIfOnBill,CS_Customs.sCreatedName,CS_Customs.sDelFlag,CS_Customs.dInputDate,CS_Customs.dActDate,");
            v_sql.Append(" CS_Customs.iSzType,CS_Customs.dGearFee,CS_Customs.sGearCoId,CS_Customs.dOtherFee,CS_Customs.sOtherCoId,CS_Customs.dCoFee,CS_Customs.sCoCoId,CS_Customs.dGeneralFee,CS_Customs.iSzFlag,CS_Customs.iSzFusType");
            v_sql.Append(" from CS_Customs");
            v_sql.Append(" left join CS_Company on CS_Customs.sCoId=CS_Company.sCoId");
            v_sql.Append(" left join CS_Truck on CS_Customs.sTruckNo=CS_Truck.sTruckNo");
            // 1=0 matches no rows, so the query returns only the column schema, and NewRow below
            // produces a row with exactly these columns.
            v_sql.Append(" where 1=0");

            System.Data.DataSet ds = Op.GetDs(v_sql.ToString());

            // The single SELECT yields a single result table.
            System.Data.DataTable dt = ds.Tables[0];
            System.Data.DataRow dr = dt.NewRow();

            // The key is assigned before the defaults and before GetMainData, so both the helper
            // and the caller see the final sId.
            vvSn = Op.GetTableId("CS_Customs");
            dr["sId"] = vvSn;

            dr["sDocType"] = arg_type;
            // Numeric flags are given as strings; the DataRow converts each one to its column's
            // type when it is assigned.
            dr["iStatus"] = "0";
            dr["iIfGear"] = "3";
            dr["iIfOnBill"] = "3";


            dr["dCreated"] = vServerDate;
            dr["dUpdated"] = vServerDate;
            dr["sCreatedBy"] = GlobaVariable.Var.Userid;
            dr["sCreatedName"] = GlobaVariable.Var.Username;
            dr["sDelFlag"] = "0"; 

            dr["dInputDate"] = vServerDate;
            dr["dActDate"] = vServerDate;
            dr["iSzType"] = "0";
            dr["dGearFee"] = "0";
            dr["sGearCoId"] = "";
            dr["dOtherFee"] = "0";
            dr["sOtherCoId"] = "";
            dr["dCoFee"] = "0";
            dr["sCoCoId"] = "";
            dr["dGeneralFee"] = "0";
            // Only doc types C1 and C4 set iSzFlag and iSzFusType (C1 gives 1/0, C4 gives 0/1);
            // any other type leaves both as DBNull.
            if (arg_type == "C1")
            {
                dr["iSzFlag"] = "1";
                dr["iSzFusType"] = "0";
            }
            if (arg_type == "C4")
            {
                dr["iSzFlag"] = "0";
                dr["iSzFusType"] = "1";
            }

            // The row is added to the table before GetMainData runs, and anything the helper
            // writes into dr replaces the hard-coded defaults above.
            dt.Rows.Add(dr);

            GetDefaultData vDefaultData = new GetDefaultData();
            vDefaultData.GetMainData(arg_type, dr);
            // The caller gets a one-table, one-row DataSet whose row is still in the Added state.
            return ds;
        }

        //查询空记录
        ///<summary>
        ///查询空记录
        ///</summary>
        public System.Data.DataSet InsertRow2(string arg_type)
        {

            // Same pattern as InsertRow, but this schema joins only CS_Company (aliased Customer)
            // and takes driver fields from it, with no truck join, no C1/C4 branch and no
            // GetDefaultData call.
            long vvSn;
            string vServerDate = Op.GetServerDate().ToString("yyyy-MM-dd");

            StringBuilder v_sql = new StringBuilder();
            v_sql.Append("SELECT");
            v_sql.Append(" CS_Customs.sId, CS_Customs.sDocType,");
            v_sql.Append(" CS_Customs.sCoId,Customer.sCoName as sCoName,");
            v_sql.Append(" IsNull(CS_Customs.sIvDoc,'') as sIvDoc,");
            v_sql.Append(" IsNull(CS_Customs.sTruckNo,'') as sTruckNo,IsNull(CS_Customs.sTrailerNo,'') as sTrailerNo,");
            // Absent dates come back as 1900-01-01 instead of null, so date-typed bindings always
            // get a value.
            v_sql.Append(" IsNull(Customer.sDrvName,'') as sDrvName,IsNull(Customer.sDrvID,'') as sDrvID,IsNull(Customer.sDrvCellPhone,'') as sDrvCellPhone,IsNull(CS_Customs.sDueDate,'1900-01-01') as sDueDate,");
            v_sql.Append(" CS_Customs.sCustomNo,CS_Customs.sCustomPlace,CS_Customs.iPortType,");
            v_sql.Append(" IsNull(CS_Customs.sCustomFileNo,'') as sCusFileNo,IsNull(CS_Customs.sCiqFileNo,'') as sCiqFileNo,IsNull(CS_Customs.sKindFileNo,'') as sKindFileNo,");
            v_sql.Append(" IsNull(CS_Customs.sPortCode,'') as sPortCode,IsNull(CS_Customs.sAgencyName,'') as sAgencyName,");
            v_sql.Append(" IsNull(CS_Customs.sEmsNo,'') as sEmsNo,IsNull(CS_Customs.sContrNoMachine,'') as sContrNoMachine,");
            v_sql.Append(" IsNull(CS_Customs.sOwnEmsNo,'') as sOwnEmsNo,IsNull(CS_Customs.sOwnContrNo,'') as sOwnContrNo,");
            v_sql.Append(" IsNull(CS_Customs.sBillNo,'') as sBillNo,IsNull(CS_Customs.sTranCorp,'') as  sTranCorp,IsNull(CS_Customs.sTranName,'') as sTranName,");
            v_sql.Append(" CS_Customs.dValueRmb,CS_Customs.dValueUsd,");
            v_sql.Append(" IsNull(CS_Customs.sBondAured,'') as sBondAured,IsNull(CS_Customs.sMabd,'') as sMabd,");
            v_sql.Append(" IsNull(CS_Customs.sAuditMan,'') as sAuditMan,IsNull(CS_Customs.sAuditDate,'') as sAuditDate,");
            v_sql.Append(" IsNull(CS_Customs.dDutyRmb,0) as dDutyRmb,IsNull(CS_Customs.dTaxRmb,0) as dTaxRmb,IsNull(CS_Customs.dClearingCharge,0) as dClearingCharge,IsNull(CS_Customs.dPaidAnyDutyCharge,0) as dPaidAnyDutyCharge,");
            v_sql.Append(" IsNull(CS_Customs.dTariffRewrite,0) as dTariffRewrite,IsNull(CS_Customs.sTariffRewriteCurr,'USD') as sTariffRewriteCurr,IsNull(CS_Customs.dScExRate,0) as dScExRate,");
            v_sql.Append(" IsNull(CS_Customs.sCostHouse,'') as sCostHouse,IsNull(CS_Customs.sPlaceTrade,'') as sPlaceTrade,IsNull(CS_Customs.sGoodsGroup,'') as sGoodsGroup,");
            v_sql.Append(" IsNull(CS_Customs.sGoodsBrand,'') as sGoodsBrand,IsNull(CS_Customs.sGoodsSpecifi,'') as sGoodsSpecifi,");
            v_sql.Append(" IsNull(CS_Customs.sGoodsWeight,'') as sGoodsWeight,IsNull(CS_Customs.sBondArea,'') as sBondArea,");
            v_sql.Append(" IsNull(CS_Customs.sGoodTrademark,'') as sGoodTrademark,IsNull(CS_Customs.sGoodsModel,'') as sGoodsModel,");
            v_sql.Append(" CS_Customs.sTaxrebateType,CS_Customs.sClearanceType,IsNull(CS_Customs.sPortTran,'') as sPortTran,");
            v_sql.Append(" IsNull(CS_Customs.sCusTran,'') as sCusTran,IsNull(CS_Customs.sCiqTran,'') as sCiqTran,IsNull(CS_Customs.dLimitDate,'1900-01-01') as dLimitDate,");
            v_sql.Append(" IsNull(CS_Customs.sCheckCustoms,'') as sCheckCustoms,IsNull(CS_Customs.sCheckStorage,'') as sCheckStorage,");
            v_sql.Append(" IsNull(CS_Customs.sCiqCheckAll,0) as sCiqCheckAll,IsNull(CS_Customs.sCusCheckAll,0) as sCusCheckAll,IsNull(CS_Customs.sCreatedBy,'') as sCreatedBy,IsNull(CS_Customs.dCreated,'1900-01-01') as dCreated,");
            v_sql.Append(" IsNull(CS_Customs.sUpdatedBy,'') as sUpdatedBy,IsNull(CS_Customs.dUpdated,'1900-01-01') as dUpdated,IsNull(CS_Customs.sMark,'') as sMark,");
            // sCustomFileName is included here because it is given a default below.
            v_sql.Append(" CS_Customs.iStatus,CS_Customs.iIfGear,CS_Customs.iIfOnBill,CS_Customs.sCreatedName,CS_Customs.sDelFlag,CS_Customs.dInputDate,CS_Customs.iSzType,CS_Customs.dCoFee,CS_Customs.dActDate,CS_Customs.sCustomFileName");
            v_sql.Append(" from CS_Customs ");
            v_sql.Append(" left join CS_Company Customer on CS_Customs.sCoId=Customer.sCoId");
            v_sql.Append(" where 1=0");

            System.Data.DataSet ds = Op.GetDs(v_sql.ToString());

            System.Data.DataTable dt = ds.Tables[0];
            System.Data.DataRow dr = dt.NewRow();

            vvSn = Op.GetTableId("CS_Customs");
            dr["sId"] = vvSn;

            dr["sDocType"] = arg_type;
            dr["iStatus"] = "0";
            dr["iIfGear"] = "3";
            dr["iIfOnBill"] = "3";

            dr["dCreated"] = vServerDate;
            dr["dUpdated"] = vServerDate;
            dr["sCreatedBy"] = GlobaVariable.Var.Userid;
            dr["sCreatedName"] = GlobaVariable.Var.Username;
            dr["sDelFlag"] = "0";

            dr["dInputDate"] = vServerDate;
            dr["iSzType"] = "0";
            dr["dCoFee"] = "0";
            dr["dActDate"] = vServerDate;
            // The file name defaults to the server date string, for example 2024-03-05.
            dr["sCustomFileName"] = vServerDate;

            dt.Rows.Add(dr);

            return ds;
        }




        //查询数据
        public System.Data.DataSet RetrieveRow(long arg_customid)
        {

            // Nine SELECTs are sent as one batch, producing nine DataSet tables in this fixed
            // order: header, detail, struck, bill, InputDate, ForPerm, Fee, Contrac, TruckSN.
            // SaveData depends on these indices.
            StringBuilder v_sql = new StringBuilder();
            // arg_customid is a long, so the concatenated text is always a plain number.
            v_sql.Append("Select * from CS_Customs where sId=" + arg_customid.ToString());
            v_sql.Append(" Select * from CS_Customsdetail where sCustomsId=" + arg_customid.ToString() + " Order By sId");
            v_sql.Append(" Select * from CS_Customsstruck where sCustomsId=" + arg_customid.ToString() + " Order By sId");
            v_sql.Append(" Select * from CS_Customsbill where sCustomsId=" + arg_customid.ToString() + " Order By sId");
            v_sql.Append(" Select * from CS_InputDate where sCustomsId=" + arg_customid.ToString() + " Order By sId");
            v_sql.Append(" Select * from CS_CustomsForPerm where sCustomsId=" + arg_customid.ToString() + " Order By sId");
            v_sql.Append(" Select * from CS_CustomsFee where sCustomsId=" + arg_customid.ToString() + " Order By sId");
            v_sql.Append(" Select * from Cs_Contrac where sCustomsId=" + arg_customid.ToString() + " Order By sId");
            v_sql.Append(" Select * from Cs_TruckSN where sCustomsId=" + arg_customid.ToString() + " Order By sId");


            System.Data.DataSet ds = Op.GetDs(v_sql.ToString());
            return ds;

        }

        //查询通用数据
        /// <summary>
        /// 通用查询列表
        ///</summary>
        public System.Data.DataTable RetrieveRowList(string arg_type, string arg_where)
        {
            //主表查询（不含子表查询条件）
            arg_where = CreateWhere(arg_where);

            // arg_where is appended right after "1=1 " and must therefore begin with "and"; the
            // doc type is quoted, and the newest updates come first.
            string MainSql;
            MainSql = "Select * FROM CS_Customs where 1=1 " + arg_where + " and sDocType='" + QuoteSqlText(arg_type) + "' Order By dUpdated desc";

            return Op.GetDt(MainSql);

        }


        //查询通用数据
        /// <summary>
        /// 通用查询列表 - 限制范围
        ///</summary>
        public System.Data.DataTable OtherRetrieveRowList(string arg_type, string arg_where)
        {

            // For the Sales role the list is narrowed to rows whose sCreatedBy equals the current
            // Username.
            if (GlobaVariable.Var.SalesRole == "Sales")
                arg_where = arg_where + " and sCreatedBy='" + QuoteSqlText(GlobaVariable.Var.Username) + "'";

            string MainSql;
            MainSql = "Select * FROM CS_Customs where 1=1 " + arg_where + " and sDocType='" + QuoteSqlText(arg_type) + "' Order By dUpdated desc";

            return Op.GetDt(MainSql);

        }

        //查询通用数据
        /// <summary>
        /// 通用查询列表 - 限制范围
        ///</summary>
        public System.Data.DataTable DownCustomsList(string arg_where)
        {

            if (GlobaVariable.Var.SalesRole == "Sales")
                arg_where = arg_where + " and sCreatedBy='" + QuoteSqlText(GlobaVariable.Var.Username) + "'";

            string MainSql;
            // There is no space after 1=1, so arg_where must begin with a space; the doc type is
            // fixed at CD11 and no ordering is applied.
            MainSql = "Select sId,sDocType,sIvDoc,sCustomNo,sCustomPlace,sTruckNo,sTrailerNo,iStatus,sCheckCustoms  FROM CS_Customs where 1=1" + arg_where + " And sDocType = 'CD11'";

            return Op.GetDt(MainSql);

        }

        //查询通用数据
        /// <summary>
        /// 通用查询列表 - 限制范围
        ///</summary>
        public System.Data.DataTable CustomsAuditList(string arg_where)
        {
            string MainSql;
            // Placeholder {0} is the outer filter and {1} the user id. The inner query keeps
            // status '1' declarations whose CS_CustomsForPerm company equals the user's company in
            // AppUserPower. A declaration with no permission row has a null sCoCoId and is
            // dropped. Alias A supplies the permission company: isCustomer is '1' when it exists,
            // and sCoCoId/sCoName fall back to the header's company otherwise. No DISTINCT is
            // applied, so several permission rows repeat a declaration. The AppUserPower subquery
            // must return at most one row.
            MainSql = "select * from" +
               "(select CS_Customs.*, Cast(case when A.sCoCoId Is Not Null Then '1' Else '2' end as varchar(1)) as isCustomer,Cast(case when A.sCoCoId Is Not Null Then  " +
               "A.sCoCoId Else CS_Customs.sCoId End as varchar(1000)) as sCoCoId, Cast(case when A.sCoName Is Not Null Then A.sCoName Else CS_Company.sCoName End as varchar(1000)) as sCoName  " +
               "from CS_Customs  left join CS_Company on CS_Customs.sCoId=CS_Company.sCoId  left join CS_CustomsForPerm on CS_Customs.sId=CS_CustomsForPerm.sCustomsId   " +
               "Left join (Select * from CS_CustomsForPerm,CS_Company where CS_CustomsForPerm.sCoCoId=CS_Company.sCoId) A on CS_Customs.sId=A.sCustomsId  " +
               "Where CS_Customs.iStatus ='1' " +
               " and  (CS_CustomsForPerm.sCoCoId=(select sCoId from AppUserPower where AppUserId='{1}'))" +
               " )t where 1=1 {0}";
            // arg_where is passed as a format argument, so braces inside it are not read as
            // placeholders.
            MainSql = string.Format(MainSql, arg_where, QuoteSqlText(GlobaVariable.Var.Userid.ToString()));

            return Op.GetDt(MainSql);
        }
        //查询通用数据
        /// <summary>
        /// 通用查询列表 - 限制范围
        ///</summary>
        public System.Data.DataTable RetrieveRowList(string arg_where)
        {

            // Same Sales restriction as OtherRetrieveRowList, but with no doc-type filter and with
            // arg_where placed directly after 1=1, so it needs a leading space.
            if (GlobaVariable.Var.SalesRole == "Sales")
                arg_where = arg_where + " and sCreatedBy='" + QuoteSqlText(GlobaVariable.Var.Username) + "'";

            string MainSql;
            MainSql = "Select * from CS_Customs where 1=1" + arg_where + " Order By dUpdated desc";

            return Op.GetDt(MainSql);

        }

        //查询通用数据
        /// <summary>
        /// 审核查询 
        ///</summary>
        public System.Data.DataTable CheckAuditList(string arg_where)
        {
            string MainSql;
            // The counterpart of CustomsAuditList: a declaration of any status is kept when a
            // permission row names a company other than the user's. DISTINCT removes repeats
            // produced by the two permission joins. The same isCustomer, sCoCoId and sCoName
            // fallbacks apply, and the newest created rows come first.
            MainSql = " Select distinct CS_Customs.*,Cast(case when A.sCoCoId Is Not Null Then '1' Else '2' end as varchar(1000)) as isCustomer,Cast(case when A.sCoCoId Is Not Null Then A.sCoCoId Else CS_Customs.sCoId End as varchar(1000)) as sCoCoId,Cast(case when A.sCoName Is Not Null Then A.sCoName Else CS_Company.sCoName End as varchar(1000)) as sCoName   FROM CS_Customs "+
            " left join CS_Company on CS_Customs.sCoId=CS_Company.sCoId"+
            " left join CS_CustomsForPerm on CS_Customs.sId=CS_CustomsForPerm.sCustomsId"+
            " Left join (Select * from CS_CustomsForPerm,CS_Company where CS_CustomsForPerm.sCoCoId=CS_Company.sCoId) A on CS_Customs.sId=A.sCustomsId"+
            " where (CS_CustomsForPerm.sCoCoId <> (select sCoId from AppUserPower where AppUserId='{1}') )" + "{0}" + "Order By CS_Customs.dCreated desc";
            MainSql = string.Format(MainSql, arg_where, QuoteSqlText(GlobaVariable.Var.Userid.ToString()));

            return Op.GetDt(MainSql);

        }

        /// <summary>
        /// Adds a blank detail row to the caller's table and returns its position so the caller can
        /// move to it.
        /// </summary>
        public int InsertCustomsdetail(string stype, System.Data.DataTable arg_table, long arg_customid, int index, int rowcount)
        {
            int v_return = 0;
            long v_id;
            v_id = Op.GetTableId("CS_Customsdetail");

            System.Data.DataRow dr = arg_table.NewRow();

            dr["sCustomsId"] = arg_customid;
            dr["sId"] = v_id;
            dr["sTruckNo"] = arg_customid;
            // Every new child row starts with iOperator "0".
            dr["iOperator"] = "0";
            dr["sId"] = v_id;

            GetDefaultData vDefaultData = new GetDefaultData();
            // The type-specific defaults in GetDetailData run after the fixed values, so any value
            // they write replaces those.
            vDefaultData.GetDetailData(stype, dr);


            // With an empty grid the row goes to position 0; otherwise it goes just below the
            // current row. For example, index 2 with rowcount 5 inserts at 3 and returns 3.
            if (rowcount == 0)
            { v_return = 0; }
            else
            { v_return = index + 1; }

            // InsertAt puts the row at the end of the collection when the position is past it.
            arg_table.Rows.InsertAt(dr, v_return);

            return v_return;
        }

        /// <summary>
        /// Same insertion rule as InsertCustomsdetail, for CS_Customsstruck rows, with no
        /// type-specific defaults.
        /// </summary>
        public int InsertCustomstruck(System.Data.DataTable arg_table, long arg_customid, int index, int rowcount)
        {
            int v_return = 0;
            long v_id;
            v_id = Op.GetTableId("CS_Customsstruck");

            System.Data.DataRow dr = arg_table.NewRow();

            dr["sCustomsId"] = arg_customid;
            dr["sId"] = v_id;
            dr["iOperator"] = "0";

            if (rowcount == 0)
            { v_return = 0; }
            else
            { v_return = index + 1; }

            arg_table.Rows.InsertAt(dr, v_return);

            return v_return;
        }

        /// <summary>
        /// Same insertion rule as InsertCustomsdetail, for CS_Customsbill rows, with no
        /// type-specific defaults.
        /// </summary>
        public int InsertCustomsbill(System.Data.DataTable arg_table, long arg_customid, int index, int rowcount)
        {
            int v_return = 0;
            long v_id;
            v_id = Op.GetTableId("CS_Customsbill");

            System.Data.DataRow dr = arg_table.NewRow();

            dr["sCustomsId"] = arg_customid;
            dr["sId"] = v_id;
            dr["iOperator"] = "0";

            if (rowcount == 0)
            { v_return = 0; }
            else
            { v_return = index + 1; }

            arg_table.Rows.InsertAt(dr, v_return);

            return v_return;
        }

        //查询报关单是否可删除
        public int isCanDel(long arg_customid)
        {
            System.Data.DataTable dt;
            // Counts the header only if its iStatus is 1 or 2. A missing id and any other status
            // both give 0.
            string vsql = "Select count(*) From CS_Customs Where sId=" + arg_customid.ToString() + " And iStatus IN (1,2)";
            dt = Op.GetDt(vsql);

            // The count has no alias, so ADO.NET names the column Column1.
            return int.Parse(dt.Rows[0]["Column1"].ToString());


        }

        //删除单据
        /// <summary>
        /// 删除单据
        ///</summary>
        public int DeleBill(long arg_customid)
        {
            string strSql;
            StringBuilder v_sql = new StringBuilder();
            // Child rows are deleted before the header, all inside one batch string.
            v_sql.Append("Delete from CS_Customsdetail where sCustomsId=" + arg_customid.ToString());
            v_sql.Append(" Delete from CS_Customsbill where sCustomsId=" + arg_customid.ToString());
            v_sql.Append(" Delete from CS_Customsstruck where sCustomsId=" + arg_customid.ToString());
            v_sql.Append(" Delete from CS_Customs where sId=" + arg_customid.ToString());
            strSql = v_sql.ToString();

            return Op.ExcStr(strSql);
        }

        //删除所有
        /// <summary>
        /// 删除所有
        ///</summary>
        public int DeleAll(long arg_customid)
        {
            string strSql;
            StringBuilder v_sql = new StringBuilder();
            // Same as DeleBill, and also deletes fee and permission rows.
            v_sql.Append("Delete from CS_Customsdetail where sCustomsId=" + arg_customid.ToString());
            v_sql.Append(" Delete from CS_Customsbill where sCustomsId=" + arg_customid.ToString());
            v_sql.Append(" Delete from CS_Customsstruck where sCustomsId=" + arg_customid.ToString());
            v_sql.Append(" Delete from CS_Customs where sId=" + arg_customid.ToString());
            v_sql.Append(" Delete from CS_Customsfee where sCustomsId=" + arg_customid.ToString());
            v_sql.Append(" Delete from CS_CustomsForPerm where sCustomsId=" + arg_customid.ToString());
            strSql = v_sql.ToString();

            return Op.ExcStr(strSql);
        }

        //保存通用数据
        /// <summary>
        /// 通用保存数据
        ///</summary>
        public int SaveData(System.Data.DataSet arg_set)
        {

            int resul = 0;

            StringBuilder sqa = new StringBuilder();
            // arg_set must hold at least nine tables in RetrieveRow's order; a DataSet with fewer
            // throws at the first missing index. Every table is keyed on sId.
            sqa.Append(Op.SaveSql(arg_set.Tables[0], "CS_Customs", "sId"));
            sqa.Append(Op.SaveSql(arg_set.Tables[1], "CS_Customsdetail", "sId"));
            sqa.Append(Op.SaveSql(arg_set.Tables[2], "CS_Customsstruck", "sId"));
            sqa.Append(Op.SaveSql(arg_set.Tables[3], "CS_Customsbill", "sId"));
            sqa.Append(Op.SaveSql(arg_set.Tables[4], "CS_InputDate", "sId"));
            sqa.Append(Op.SaveSql(arg_set.Tables[5], "CS_CustomsForPerm", "sId"));
            sqa.Append(Op.SaveSql(arg_set.Tables[6], "CS_CustomsFee", "sId"));
            sqa.Append(Op.SaveSql(arg_set.Tables[7], "Cs_Contrac", "sId"));
            sqa.Append(Op.SaveSql(arg_set.Tables[8], "Cs_TruckSN", "sId"));


            // If no table produced SQL, nothing runs and 0 is returned.
            if (sqa.Length > 0)
            {
                resul = Op.ExcStr(sqa.ToString());
                // Changes are accepted only when the batch reports a positive count, so a failed
                // save keeps rows marked dirty for another try.
                if (resul > 0)
                {
                    arg_set.AcceptChanges();

                    String vCustomsId;
                    // The header key comes from the first row of table 0, which must therefore
                    // exist.
                    vCustomsId = arg_set.Tables[0].Rows[0]["sId"].ToString();

                    UpdateFeeTruckno(vCustomsId);
                }
            }

            return resul;
        }


        #region 代码库
        //读取通用代码
        /// <summary>
        /// 读出代码
        /// </summary>
        public System.Data.DataView Codeview(string arg_type)
        {

            // The view filters the shared SysCodeTable directly, so later changes to that table
            // show through it.
            System.Data.DataView Code_view = new System.Data.DataView(GlobaVariable.Var.SysCodeTable);

            Code_view.RowFilter = "sType='" + arg_type + "'";

            return Code_view;

        }


        //读取单个代码
        /// <summary>
        /// 读出代码
        /// </summary>
        public string Codename(string arg_type)
        {

            String co;
            String res = "";
            System.Data.DataTable dtMax = null;


            // All codes whose sType matches are copied into a detached table before they are
            // joined.
            System.Data.DataView dw = new System.Data.DataView(GlobaVariable.Var.SysCodeTable);
            dw.RowFilter = "sType='" + arg_type + "'";
            dtMax = dw.ToTable();


            try
            {
                // Names are comma-joined with empty ones skipped; for example "A", "", "B" gives
                // "A,B," and then the trim below gives "A,B".
                foreach (System.Data.DataRow dr4 in dtMax.Rows)
                {

                    co = dr4["sCodeName"].ToString();
                    if (co.Length > 0)
                    {
                        res = res + co + ",";
                    }
                }
                if (res.Length > 0)
                {
                    res = res.Substring(0, res.Length - 1);

                }
                return res;
            }
            catch (Exception)
            {
                res = "";
                return res;
            }


        }


        #endregion 代码库

        /// <summary>
        /// Doubles single quotes so the value stays inside one SQL string literal, for example it's
        /// becomes it''s. A null value becomes an empty string.
        /// </summary>
        private static string QuoteSqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

    }
}
