/*
 * Copies default values into a caller's DataRow, taken from a defaults table chosen by document
 * type. Both public methods first call IniData, which maps the type code C, A, H or D to a table
 * prefix and reloads CusDef through CallService.GetDt. They then copy chosen columns of the first
 * result row into the caller's row. A column is copied only when its default is non-empty, so
 * fields with no default keep whatever the row already held. CusDef is shared state that each call
 * replaces, and both methods read only the latest query's result.
 */
using System.Data;
//工具类
//获取归类默认的classmet_code，origin等信息
namespace customs_bll
{
    public class GetDefaultData
    {
        /// <summary>
        /// Holds the result of the last IniData call. It starts as an empty table with no rows.
        /// </summary>
        DataTable CusDef;

        public GetDefaultData()
        {
            CusDef = new DataTable();
        }

        /// <summary>
        /// 获取基本信息的默认值
        /// </summary>
        /// <param name="arg_row">基本信息行</param>
        public void GetMainData(string stype, DataRow arg_row)
        {
            // The defaults are queried again on every call, which means one query for each row
            // filled.
            IniData(stype);
            // With no defaults row, the caller's row is left untouched. When several rows come
            // back, only row 0 is used.
            if (CusDef.Rows.Count == 0) { return; }
            // DBNull turns into an empty string through ToString, so both null and empty defaults
            // are skipped instead of overwriting the row. The target row needs a column with each
            // name used here, or the DataRow indexer throws. I_EDOC_CODE is the query's alias for
            // classmark_code.
            if (CusDef.Rows[0]["I_EDOC_CODE"].ToString().Length > 0)
            {
                arg_row["I_EDOC_CODE"] = CusDef.Rows[0]["I_EDOC_CODE"];
            }
            // D_DATE is the query's alias for KD_DATE, and PCCARD_TYPE, copied next, is the alias
            // for ORIGIN, so these target names differ from the source table's columns.
            if (CusDef.Rows[0]["D_DATE"].ToString().Length > 0)
            {
                arg_row["D_DATE"] = CusDef.Rows[0]["D_DATE"];
            }
            if (CusDef.Rows[0]["PCCARD_TYPE"].ToString().Length > 0)
            {
                arg_row["PCCARD_TYPE"] = CusDef.Rows[0]["PCCARD_TYPE"];
            }
            if (CusDef.Rows[0]["I_PASS_NO"].ToString().Length > 0)
            {
                arg_row["I_PASS_NO"] = CusDef.Rows[0]["I_PASS_NO"];
            }
            if (CusDef.Rows[0]["PRNOTES_SBH"].ToString().Length > 0)
            {
                arg_row["PRNOTES_SBH"] = CusDef.Rows[0]["PRNOTES_SBH"];
            }
            if (CusDef.Rows[0]["I_VOYAGE_NO"].ToString().Length > 0)
            {
                arg_row["I_VOYAGE_NO"] = CusDef.Rows[0]["I_VOYAGE_NO"];
            }
            if (CusDef.Rows[0]["FLAG"].ToString().Length > 0)
            {
                arg_row["FLAG"] = CusDef.Rows[0]["FLAG"];
            }
            if (CusDef.Rows[0]["I_PRNOTES_CATEGORY"].ToString().Length > 0)
            {
                arg_row["I_PRNOTES_CATEGORY"] = CusDef.Rows[0]["I_PRNOTES_CATEGORY"];
            }
            if (CusDef.Rows[0]["I_TRADE_NAME"].ToString().Length > 0)
            {
                arg_row["I_TRADE_NAME"] = CusDef.Rows[0]["I_TRADE_NAME"];
            }
            if (CusDef.Rows[0]["I_TRADE_COUNTRY"].ToString().Length > 0)
            {
                arg_row["I_TRADE_COUNTRY"] = CusDef.Rows[0]["I_TRADE_COUNTRY"];
            }
            if (CusDef.Rows[0]["I_TRADE_CODE"].ToString().Length > 0)
            {
                arg_row["I_TRADE_CODE"] = CusDef.Rows[0]["I_TRADE_CODE"];
            }
            if (CusDef.Rows[0]["I_OWNER_NAME"].ToString().Length > 0)
            {
                arg_row["I_OWNER_NAME"] = CusDef.Rows[0]["I_OWNER_NAME"];
            }
            if (CusDef.Rows[0]["OWNER_CODE"].ToString().Length > 0)
            {
                arg_row["OWNER_CODE"] = CusDef.Rows[0]["OWNER_CODE"];
            }
            if (CusDef.Rows[0]["I_AGENT_FLAG"].ToString().Length > 0)
            {
                arg_row["I_AGENT_FLAG"] = CusDef.Rows[0]["I_AGENT_FLAG"];
            }
            if (CusDef.Rows[0]["I_AGENT_NAME"].ToString().Length > 0)
            {
                arg_row["I_AGENT_NAME"] = CusDef.Rows[0]["I_AGENT_NAME"];
            }
            if (CusDef.Rows[0]["AGENTS_CODE"].ToString().Length > 0)
            {
                arg_row["AGENTS_CODE"] = CusDef.Rows[0]["AGENTS_CODE"];
            }
            if (CusDef.Rows[0]["I_BLADING_NO"].ToString().Length > 0)
            {
                arg_row["I_BLADING_NO"] = CusDef.Rows[0]["I_BLADING_NO"];
            }
            if (CusDef.Rows[0]["I_SHIP_NAME"].ToString().Length > 0)
            {
                arg_row["I_SHIP_NAME"] = CusDef.Rows[0]["I_SHIP_NAME"];
            }
            if (CusDef.Rows[0]["I_SHIP_COUNTRY"].ToString().Length > 0)
            {
                arg_row["I_SHIP_COUNTRY"] = CusDef.Rows[0]["I_SHIP_COUNTRY"];
            }
            if (CusDef.Rows[0]["CARRIER_AGENT_CODE"].ToString().Length > 0)
            {
                arg_row["CARRIER_AGENT_CODE"] = CusDef.Rows[0]["CARRIER_AGENT_CODE"];
            }
            if (CusDef.Rows[0]["I_OWNER_ADDR"].ToString().Length > 0)
            {
                arg_row["I_OWNER_ADDR"] = CusDef.Rows[0]["I_OWNER_ADDR"];
            }
            if (CusDef.Rows[0]["I_OWNER_MAN"].ToString().Length > 0)
            {
                arg_row["I_OWNER_MAN"] = CusDef.Rows[0]["I_OWNER_MAN"];
            }
            if (CusDef.Rows[0]["I_TURN_COUNTRY"].ToString().Length > 0)
            {
                arg_row["I_TURN_COUNTRY"] = CusDef.Rows[0]["I_TURN_COUNTRY"];
            }
            if (CusDef.Rows[0]["I_MONEY"].ToString().Length > 0)
            {
                arg_row["I_MONEY"] = CusDef.Rows[0]["I_MONEY"];
            }
            if (CusDef.Rows[0]["I_STSJG"].ToString().Length > 0)
            {
                arg_row["I_STSJG"] = CusDef.Rows[0]["I_STSJG"];
            }
            if (CusDef.Rows[0]["I_SH_TRADE_MODE"].ToString().Length > 0)
            {
                arg_row["I_SH_TRADE_MODE"] = CusDef.Rows[0]["I_SH_TRADE_MODE"];
            }
            // USCI is the last column copied. Columns the query selects but this method leaves
            // out, such as I_SAIL_TIME, TRADE_MODE or OVERSEAS_CODE, never reach the row.
            if (CusDef.Rows[0]["USCI"].ToString().Length > 0)
            {
                arg_row["USCI"] = CusDef.Rows[0]["USCI"];
            }
        }



        /// <summary>
        /// 获取表头默认值
        /// </summary>
        /// <param name="arg_row"></param>
        public void GetDetailData(string stype, DataRow arg_row)
        {
            // Reads the same defaults table as GetMainData for the same type code, but copies only
            // the seven detail columns, such as I_GOODS_NAME, under the same non-empty rule.
            IniData(stype);
            if (CusDef.Rows.Count == 0) { return; }
            if (CusDef.Rows[0]["I_EDOC_CODE_D"].ToString().Length > 0)
            {
                arg_row["I_EDOC_CODE_D"] = CusDef.Rows[0]["I_EDOC_CODE_D"];
            }
            if (CusDef.Rows[0]["ACCENDENCE_ID"].ToString().Length > 0)
            {
                arg_row["ACCENDENCE_ID"] = CusDef.Rows[0]["ACCENDENCE_ID"];
            }
            if (CusDef.Rows[0]["I_GOODS_NO"].ToString().Length > 0)
            {
                arg_row["I_GOODS_NO"] = CusDef.Rows[0]["I_GOODS_NO"];
            }
            if (CusDef.Rows[0]["I_GOODS_NAME"].ToString().Length > 0)
            {
                arg_row["I_GOODS_NAME"] = CusDef.Rows[0]["I_GOODS_NAME"];
            }
            if (CusDef.Rows[0]["I_GOODS_SPEC"].ToString().Length > 0)
            {
                arg_row["I_GOODS_SPEC"] = CusDef.Rows[0]["I_GOODS_SPEC"];
            }
            if (CusDef.Rows[0]["I_SOURCE_CODE"].ToString().Length > 0)
            {
                arg_row["I_SOURCE_CODE"] = CusDef.Rows[0]["I_SOURCE_CODE"];
            }
            if (CusDef.Rows[0]["I_SOURCE_NAME"].ToString().Length > 0)
            {
                arg_row["I_SOURCE_NAME"] = CusDef.Rows[0]["I_SOURCE_NAME"];
            }
        }

        /// <summary>
        /// Turns the type code into a table prefix by adding D to the letter: "H" gives HD and the
        /// table HD_R_DEFAULT. Any other code, null included, leaves who empty, and the query then
        /// names a table called _R_DEFAULT.
        /// </summary>
        private void IniData(string stype)
        {
            // A new CallService is created for each call. Whatever GetDt returns replaces CusDef
            // in full.
            CallService MyCallSev = new CallService();
            string who = "";
            switch (stype)
            {
                /////申请单
                case "C":
                    who = "CD";
                    break;
                /////发书单
                case "A":                   
                    who = "AD";
                    break;
                /////核销单
                case "H":                   
                    who = "HD";
                    break;
                /////报关单
                case "D":
                    who = "DD"; 
                    break;
            }
            // Only the table name changes between calls, and it is built from one of the four
            // fixed prefixes or an empty string, not from caller text. The aliases in this select
            // list decide the column names that both copy methods read.
            CusDef = MyCallSev.GetDt(@"select classmark_code as I_EDOC_CODE,ORIGIN as PCCARD_TYPE,
                    I_PASS_NO,
                    PRNOTES_SBH,I_VOYAGE_NO,flag,
                    I_PRNOTES_CATEGORY,
                    I_TRADE_NAME,
                    I_TRADE_COUNTRY,
                    I_TRADE_CODE,I_OWNER_NAME,OWNER_CODE,I_AGENT_FLAG,
                    I_AGENT_NAME,AGENTS_CODE,I_BLADING_NO,
                       I_SHIP_NAME,I_SHIP_COUNTRY,CARRIER_AGENT_CODE,
                       I_OWNER_ADDR,I_OWNER_MAN,I_TURN_COUNTRY,
                       I_MONEY,I_STSJG,KD_DATE as D_DATE,
                       I_SH_TRADE_MODE,USCI,I_SAIL_TIME,
                      CBDZ_PORT_CODE,TRAFF_TYPE,I_TRAF_NAME,
                       TRADE_MODE,overseas_CODE as OVERSEAS_CODE,overseas_NAME as OVERSEAS_NAME ,
                       I_GOODS_PLACE,I_TRADE_CO,I_OWNER_CO,
                       I_AGENT_CO,I_CARRIER_CO,I_TRADE_ADDR,
                       I_TRADE_CUTMODE,I_OWNER_ADDR,I_TRADE_CONTRY,
                       I_DEPART_CODE,I_EDOC_CODE_D,ACCENDENCE_ID,I_GOODS_NO,I_GOODS_NAME,
                       I_GOODS_SPEC,I_SOURCE_CODE,I_SOURCE_NAME from " + who + "_R_DEFAULT");
        }

    }
}
