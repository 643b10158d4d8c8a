// Part of the stand-in for the company's web service (customservice): the stored procedures of the
// company's database that the client calls, written from their callers and the tables they name.
// A batch "Declare @..;exec P_x @a='v',@b=@c output,..." runs the procedure with its quoted inputs;
// the batch reads none of the outputs, so they are not returned. An Oracle PL/SQL block
// "begin name(arg); end;" runs the procedure with its argument.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace CustomsServer
{
    public static class Procedures
    {
        static readonly Regex call = new Regex(@"^\s*(declare\s[^;]*;)?\s*exec(ute)?\s+(dbo\.)?(?<name>\w+)(?<args>.*)$",
            RegexOptions.IgnoreCase | RegexOptions.Singleline);
        static readonly Regex input = new Regex(@"@(?<name>\w+)\s*=\s*'(?<value>(?:[^']|'')*)'");

        // The approvals of OparateEmpCheck, OparateEmpMove and OparateEmpPayAdj.Audit (@p<Table>Id, the
        // record's key): an unapproved record (Sign '0', as InsertRow leaves it) becomes approved (Sign
        // '1'; Active stays 'checked'); a transfer moves the employee's EmpInfo row to its NewDeptId/
        // NewDeptNm, a pay change sets its two standards there (the outputs @PropertyAStandard/B); an
        // EmpTrans row (id: the output @pEmpTransId) records it under the label shown in the appraisal
        // list. The @EmpCheckId output of the transfer and pay change is left unset.
        // table, key, EmpInfo columns set from the record, TransLabel
        static readonly Dictionary<string, string[]> approvals = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase)
        {
            { "P_Emp_Check_approve", new[] { "EmpCheck", "EmpCheckId", null, "考核" } },
            { "P_Emp_Move_approve", new[] { "EmpMove", "EmpMoveId", "DeptId = r.NewDeptId, DeptNm = r.NewDeptNm", "调动" } },
            { "P_Emp_PayAdj_approve", new[] { "EmpPayAdj", "EmpPayAdjId",
                "PropertyAStandard = r.PropertyAStandard, PropertyBStandard = r.PropertyBStandard", "调薪" } },
        };

        static readonly Regex block = new Regex(@"^\s*begin\s+(?<name>\w+)\s*\((?<args>[^)]*)\)\s*;\s*end\s*;\s*$", RegexOptions.IgnoreCase);

        // prcproceduce_starttokenuptounload(cu_customsid) (CustomsLogic.ReadyXml) readies the
        // declaration's message to send, as ReReadyXml undoes it: a customsxml row in state 0 (to
        // declare, source 412000018242) from the declaration, and its goods in gcodexmlinfo.
        const string ReadyXml = "insert into customsxml (customsxml_id, customsxml_customsid, cu_customsid, customsxml_sn, customsxmltype,"
            + " actiontype, sourcecode, targetcode, serviceorg, rsaorgcode, operatordate, verify_flag, startupbillno)"
            + " select (select ifnull(max(customsxml_id), 0) + 1 from customsxml), cu_customsid, cu_customsid, cu_billno, '0', 'A',"
            + " '412000018242', cu_customscode, cu_customscode, agent_ent_code, datetime('now', 'localtime'), '0', cu_billno"
            + " from customs where cu_customsid = @p0;"
            + " insert into gcodexmlinfo (customsxml_customsid, gno, codets, gname, qty, unit)"
            + " select c.cu_customsid, e.cen_gno, e.cen_codets, e.cen_gname, e.cen_qty, e.cen_unit"
            + " from customsentry e join customs c on e.cen_cu_id = c.cu_id where c.cu_customsid = @p0 order by e.cen_gno";

        // The rows the procedure changed, as SQL Server counts them for the batch; null when the
        // batch calls no procedure.
        public static int? Run(SqliteConnection c, string sql)
        {
            Match b = block.Match(sql ?? "");
            if (b.Success && string.Equals(b.Groups["name"].Value, "prcproceduce_starttokenuptounload", StringComparison.OrdinalIgnoreCase))
                return Database.Command(c, ReadyXml, b.Groups["args"].Value.Trim().Trim('\'')).ExecuteNonQuery();
            Match m = call.Match(sql ?? "");
            if (!m.Success) return null;
            string[] p;
            if (!approvals.TryGetValue(m.Groups["name"].Value, out p)) throw new NotSupportedException("procedure " + m.Groups["name"].Value);
            string id = null;
            foreach (Match a in input.Matches(m.Groups["args"].Value))
                if (string.Equals(a.Groups["name"].Value, "p" + p[1], StringComparison.OrdinalIgnoreCase)) id = a.Groups["value"].Value.Replace("''", "'");

            using (SqliteTransaction t = c.BeginTransaction())
            {
                int n = Database.Command(c, "update " + p[0] + " set Sign = '1' where " + p[1] + " = @p0 and Sign = '0'", id).ExecuteNonQuery();
                if (n == 0) return 0;
                if (p[2] != null)
                    n += Database.Command(c, "update EmpInfo set " + p[2] + " from " + p[0] + " r where r." + p[1] + " = @p0 and EmpInfo.EmpId = r.EmpId", id).ExecuteNonQuery();
                n += Database.Command(c, "insert into EmpTrans (EmpTransId, EmpId, InsertDt, TransLabel) select @p1, EmpId, @p2, @p3 from " + p[0] + " where " + p[1] + " = @p0",
                    id, customservice.NextId(c, "EmpTrans"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture), p[3]).ExecuteNonQuery();
                t.Commit();
                return n;
            }
        }
    }
}
