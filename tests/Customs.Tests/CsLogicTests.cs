/*
 * Drives CsLogic through the whole life of an export document. The test creates and numbers a
 * document, hangs a contract, a goods line, a label and a container code under it through the
 * Public* table helpers, checks every list query, moves the document through audit and use, and
 * deletes it. Other tests check the rules-text round trip, the number prefixes and defaults that
 * InsertRow fills, where PublicInsertRow places a new goods line, that audit and use reject
 * non-numeric ids, and which people isExeistFullname accepts. Every test depends on the
 * constructor's login, because Var.Userid must hold the session user.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using customs_bll;
using GlobaVariable;
using Xunit;
using static Customs.Tests.UiSupport;

namespace Customs.Tests
{
    // CsLogic (export documents and their contracts) as FrmContract would call it, behind the
    // licence check, on documents and contracts made here.
    [Collection("server")]
    public class CsLogicTests
    {
        public CsLogicTests(ServerFixture server)
        {
            // Runs before every test. CsLogic's calls sit behind the licence check, and the
            // creator that InsertRow fills comes from Var.Userid.
            LoggedIn();
        }

        [Fact]
        public void ExportDocumentWithContractIsListedAuditedUsedAndDeleted()
        {
            CsLogic cs = new CsLogic();
            // With no filter this list must start empty, so an export document left by another
            // test on the shared server fails here.
            Assert.Empty(cs.RetrieveRowList().Rows);
            DataSet doc = cs.InsertRow("出口");
            DataRow d = doc.Tables[0].Rows[0];
            string id = d["expcsid"].ToString(), no = cs.GetCsNo("出口");
            d["expcsno"] = no;
            d["csstatus"] = 2;
            d["departurestaffid"] = Var.Userid;
            // The status and departure staff are set before the first save, and the save must
            // report exactly one row written.
            Assert.Equal(1, cs.SaveData(doc));

            // a contract under it, one goods line with its label, through the Public* table calls
            DataTable contracts = cs.PublicRetrieve("select * from comcontract where expcsid=" + id).Tables[0];
            // PublicAddRow appends a row to the contracts table with a new comtitainid key, which
            // the goods line below copies as its parent key.
            DataRow c = cs.PublicAddRow(new DataGridView(), contracts, "comcontract", "comtitainid", true);
            c["expcsid"] = id;
            c["ComContractno"] = "CST-" + id;
            c["comsendprosynccode"] = "SYNC-" + id;
            c["containertype"] = "CST";
            c["update_time"] = DateTime.Now;
            Assert.Equal(1, cs.PublicSaveData(contracts, "comcontract", "comtitainid"));
            // The condition 1=2 returns no rows but all of the table's columns, which gives an
            // empty typed table to insert into.
            DataTable goods = cs.PublicRetrieve("select * from CommodityItem where 1=2").Tables[0];
            // The new line gets its itemid before it is saved, which the label insert below relies
            // on when it reads goods.Rows[0]["itemid"].
            cs.PublicInsertRow(goods, "CommodityItem", "itemid", 0, 0);
            goods.Rows[0]["comtitainid"] = c["comtitainid"];
            goods.Rows[0]["commoditycname"] = "咖啡";
            Assert.Equal(1, cs.PublicSaveData(goods, "CommodityItem", "itemid"));
            cs.PublicExecuteSql("insert into comlabel (itemid, label, code) values (" + goods.Rows[0]["itemid"] + ",'CST label','L1')");
            cs.PublicExecuteSql("insert into com_containercode (code, cnname) values ('CST','CST 20尺')");
            // Renames the contract number, so the contract list further down must show the "-B"
            // number rather than the one saved.
            cs.UpdateCs("CST-" + id, "CST-" + id + "-B");

            Assert.Equal(new[] { no }, cs.RetrieveRowList("出口", "expcsid=" + id).Rows.Cast<DataRow>().Select(r => r["expcsno"]));
            Assert.Single(cs.AuditRowList("expcsid=" + id).Rows);
            Assert.Single(cs.ValidRowList("expcs.expcsid=" + id).Rows);
            Assert.Equal(1, cs.IfUsedcs(no));
            Assert.Equal(1, cs.PublicIfUsedcs("select count(*) from comcontract where expcsid=" + id));
            // The contract list joins contract, goods line, label and container code. Each checked
            // field of the single row comes from a different one of the rows inserted above.
            DataRow listed = cs.RetrieveCsContractList("com1.expcsid=" + id).Rows.Cast<DataRow>().Single();
            Assert.Equal(new object[] { "CST-" + id + "-B", "咖啡", "CST label", "CST 20尺" },
                new[] { listed["ComContractno"], listed["commoditycname"], listed["label"], listed["containercnname"] });
            // The datediff condition keeps contracts updated today, which the update_time set to
            // DateTime.Now above satisfies.
            Assert.Single(cs.RemindContractList("expcsid=" + id + " and datediff(day,update_time,getdate())=0").Rows);

            // audited: out of the audit list; in use: dump1, and the contract's sync code
            Assert.Equal("1", cs.isAuditing(id));
            Assert.Equal(1, cs.SetAuditing(id, "3"));
            Assert.Equal("3", cs.isAuditing(id));
            Assert.Empty(cs.AuditRowList("expcsid=" + id).Rows);
            Assert.Equal(1, cs.SetUse(id, "1"));
            // SetUse stores its flag in the dump1 column, read back here from the full row.
            Assert.Equal("1", cs.RetrieveRow(long.Parse(id)).Tables[0].Rows[0]["dump1"]);
            // isUse answers with the sync code of the document's contract, so this only holds
            // while a contract exists under it.
            Assert.Equal("SYNC-" + id, cs.isUse(id));

            // Deletion runs from the bottom up: goods lines first, then contracts, then the
            // document. Afterwards neither the document nor any contract pointing to it remains.
            Assert.Equal(1, cs.PublicDeleteRow("CommodityItem", "comtitainid", (long)c["comtitainid"]));
            cs.DelCsContract(id);
            cs.DeleRowList(long.Parse(id));
            Assert.Empty(cs.RetrieveRow(long.Parse(id)).Tables[0].Rows);
            Assert.Equal(0, cs.PublicIfUsedcs("select count(*) from comcontract where expcsid=" + id));
        }

        [Fact]
        public void RulesTextSavedBySaveZhiDuComesBackFromGetZhiDu()
        {
            CsLogic cs = new CsLogic();
            // The single quotes inside the text must come back unchanged from GetZhiDu.
            cs.SaveZhiDu("检查制度 'A'");
            Assert.Equal("检查制度 'A'", cs.GetZhiDu());
        }

        [Fact]
        public void NumbersStartValuesAndNewGoodsLinePositions()
        {
            CsLogic cs = new CsLogic();
            // An export number is a prefix for the type followed by today's date as yyyyMMdd. An
            // import number only has its prefix checked.
            Assert.StartsWith("EXPCS" + DateTime.Now.ToString("yyyyMMdd"), cs.GetCsNo("出口"));
            Assert.StartsWith("IMPCS", cs.GetCsNo("进口"));
            DataRow d = cs.InsertRow("进口").Tables[0].Rows[0];
            // A new import document starts with these values. serverstatus is compared through
            // ToString, so the type of its column does not matter.
            Assert.Equal(new object[] { "新单", "0", "无", "待定", "1", Var.Userid },
                new[] { d["expcsno"], d["dump1"], d["dump2"], d["expdate"], d["serverstatus"].ToString(), d["creater"] });
            // the creation time holds the time, not the creator's name
            Assert.True((DateTime.Now - DateTime.Parse(d["createtime"].ToString())).TotalMinutes < 1);

            // the first line goes first, any other after the current one
            DataTable goods = cs.PublicRetrieve("select * from CommodityItem where 1=2").Tables[0];
            // The third argument is the current row and the fourth is the row count. In an empty
            // table (count 0) the line goes to index 0 even though the current row is 5.
            Assert.Equal(0, cs.PublicInsertRow(goods, "CommodityItem", "itemid", 5, 0));
            goods.Rows.Add(goods.NewRow());
            // With two rows and current row 0, the new line goes right after it, at index 1, and
            // pushes the hand-added blank row to index 2.
            Assert.Equal(1, cs.PublicInsertRow(goods, "CommodityItem", "itemid", 0, 2));
            // Only the blank row added by hand lacks an itemid, which shows that each
            // PublicInsertRow call fills the key.
            Assert.Equal(new[] { false, false, true }, goods.Rows.Cast<DataRow>().Select(r => r.IsNull("itemid")));
            Assert.Equal("1", goods.Rows[1]["serverstatus"].ToString());
        }

        [Fact]
        public void ApprovalAndUseTakeOnlyNumericIds()
        {
            CsLogic cs = new CsLogic();
            // Ids and the use flag are parsed as numbers before they are used. Text that is not a
            // number therefore fails with FormatException before any SQL runs.
            Assert.Throws<FormatException>(() => cs.SetAuditing("1 or 1=1", "3"));
            Assert.Throws<FormatException>(() => cs.SetUse("1", "x"));
            Assert.Throws<FormatException>(() => cs.isUse("1;delete from expcs"));
        }

        [Fact]
        public void OnlyValidConfirmedPeopleCountAsExistingFullNames()
        {
            CsLogic cs = new CsLogic();
            // Three people are inserted: one valid and at serverstatus 3, one not valid, and one
            // at serverstatus 1. Only the first counts as an existing full name.
            cs.PublicExecuteSql("insert into sysperson (personname, isvalid, serverstatus) values ('CST 甲',1,3),('CST 乙',0,3),('CST 丙',1,1)");
            Assert.True(cs.isExeistFullname("CST 甲"));
            Assert.False(cs.isExeistFullname("CST 乙"));
            Assert.False(cs.isExeistFullname("CST 丙"));
            // RetrieveUsers lists all three people regardless of isvalid or serverstatus. The
            // second set must be contained in the first.
            Assert.Subset(cs.RetrieveUsers().Rows.Cast<DataRow>().Select(r => (string)r["personname"]).ToHashSet(),
                new[] { "CST 甲", "CST 乙", "CST 丙" }.ToHashSet());
        }
    }
}
