// Stand-in for the outside services that GetWebData and GetWebData2 (002) read, which can't be had:
// the company's HS-code service (hsquery, JSON), the customs tariff query page (HTML) and the
// commodity search (a POST answered in JSON). The customservice stand-in's listener serves them on
// the paths OrderP.ini [WebData] names, from a small HS table of their own, hs_code
// (database/customs.sql), in the forms the client's parsers read.
using System;
using System.Collections.Specialized;
using System.Data;
using System.Net;
using System.Text;
using System.Web;
using Newtonsoft.Json;

namespace CustomsServer
{
    public static class HsService
    {
        // The tariff page's label/value cells, a column of hs_code each (null: an empty value). A POST
        // fills the columns DataContent2/GetDeclareItem2 read in order (cells 2, 4, ... 30); a GET the
        // layout of the _Bak forms, whose parser drops the first row of a tbody and reads cells 4, 6,
        // 12, 16 (price 位 total), 18, 20, 28, 30, 36 ... 44.
        static readonly string[] postCells = { "HSCode", "ProdName", "ProdUnits", "Price", "Qty_Requirement",
            "ReciprocalTaxRate", "GeneralTaxRate", "MfnTaxRate", "LdcTaxRate", "ImTaxRate", "VatRate",
            "SuperviseCondition", "OriginEdgtTypeCode", "OriginEdgtType", null };
        static readonly string[] getCells = { "HSCode", "HSCode", "ProdName", null, null, "ProdUnits", null, "PriceTotal",
            "OriginEdgtTypeCode", "OriginEdgtType", null, null, null, "VatRate", "ImTaxRate", null, null,
            "ReciprocalTaxRate", "GeneralTaxRate", "MfnTaxRate", "LdcTaxRate", "SuperviseCondition" };

        const string Info = "HSCode, ProdName, ProdUnits, Price, Qty_Requirement, OriginEdgtTypeCode, OriginEdgtType,"
            + " VatRate, ImTaxRate, ReciprocalTaxRate, GeneralTaxRate, MfnTaxRate, LdcTaxRate, SuperviseCondition";

        // Answers the request when its path is one of these services'; false when it is not.
        public static bool Answer(HttpListenerRequest rq, HttpListenerResponse rs, byte[] body)
        {
            string path = rq.Url.AbsolutePath, text, type = "application/json; charset=utf-8";
            NameValueCollection form = rq.HttpMethod == "POST" ? HttpUtility.ParseQueryString(Encoding.UTF8.GetString(body)) : rq.QueryString;
            if (path == "/hsquery/services/dyn")
                text = Dyn(rq.QueryString["method"], rq.QueryString["hscode"]);
            else if (path == "/hscxWAction.do")
            {
                text = Tariff(form["hsCode"], rq.HttpMethod == "POST" ? postCells : getCells);
                type = "text/html; charset=utf-8";
            }
            else if (path == "/bsk_commodity_search/customs_comm.action")
                text = Commodity(form["hsCode"]);
            else
                return false;
            byte[] data = Encoding.UTF8.GetBytes(text);
            rs.ContentType = type;
            rs.ContentLength64 = data.Length;
            rs.OutputStream.Write(data, 0, data.Length);
            return true;
        }

        static DataTable Rows(string sql, params object[] values)
        {
            return Database.Use(c => Database.Fill(Database.Command(c, sql, values), "Table")).Tables[0];
        }

        // queryHsInfo: the code's row (an empty array for an unknown code); selectPdCode: every CIQ
        // code (HS code and CIQ suffix); getHscodes: every HS code.
        static string Dyn(string method, string hscode)
        {
            if (method == "queryHsInfo")
                return JsonConvert.SerializeObject(Rows("select " + Info + " from hs_code where HSCode = @p0", hscode));
            if (method == "selectPdCode")
                return JsonConvert.SerializeObject(Rows("select HSCode || CiqCode as HSCode, ProdName from hs_code where CiqCode is not null order by 1"));
            if (method == "getHscodes")
                return JsonConvert.SerializeObject(Rows("select HSCode, ProdName from hs_code order by HSCode"));
            throw new ArgumentException("unknown method " + method);
        }

        // The code's tariff table, nested in the page as the parsers look for it: its first cell
        // "清单编号", each value after its label; no table for an unknown code.
        static string Tariff(string hsCode, string[] cells)
        {
            StringBuilder page = new StringBuilder("<html><body><table><tr><td><table><tbody><tr><td>税率</td></tr>\n");
            foreach (DataRow row in Rows("select *, Price || '位' || Qty_Requirement as PriceTotal from hs_code where HSCode = @p0", hsCode).Rows)
                for (int i = 0; i < cells.Length; i++)
                    page.AppendFormat("<tr><td>{0}</td><td>{1}</td></tr>\n", i == 0 ? "清单编号" : cells[i],
                        cells[i] == null ? "" : row[cells[i]]);
            return page.Append("</tbody></table></td></tr></table></body></html>").ToString();
        }

        // The codes that begin with hsCode, as GetWebData2 reads them: rows before "combinedResultMap",
        // each between an id and the code asked (its parser loses the first key and the last value).
        static string Commodity(string hsCode)
        {
            DataTable rows = Rows("select cast(rowid as text) as id, HSCode as ExHSCode, ProdName as ProdNameC, MfnTaxRate as TaxRate,"
                + " GeneralTaxRate as AllTaxRate, ReciprocalTaxRate as PrefTaxRate, VatRate as VatItemTaxRate, @p0 as query"
                + " from hs_code where HSCode like @p0 || '%' order by HSCode", hsCode);
            return "{\"rows\":" + JsonConvert.SerializeObject(rows) + ",\"combinedResultMap\":{}}";
        }
    }
}
