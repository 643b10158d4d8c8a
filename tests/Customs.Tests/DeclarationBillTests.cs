/*
 * Drives the three bill classes from end to end, the way a form would. Each test builds the head
 * and detail tables, fills rows with column and value pairs, and saves them through SaveData. It
 * then reads them back through RetrieveRow and RetrieveList and runs the default, clear, approve
 * or queue calls before DelBill removes everything. The logged-in CallService issues every new key
 * through GetTableId and seeds or reads joined tables with raw SQL. The order of steps matters: a
 * bill must be saved before it is retrieved or changed, and deletion comes last so the final
 * read-back can show that nothing is left.
 */
using System;
using System.Data;
using System.Linq;
using customs_bll;
using GlobaVariable;
using Xunit;
using static Customs.Tests.UiSupport;

namespace Customs.Tests
{
    // OparateImport, OparateExport and OparateRoadBill against the server stand-in, as a form would
    // call them. Their AddRows first ask for the server's date through the hidden GetServerDate, so
    // the documents are made in the shape AddRow or RetrieveRow gives and saved through SaveData.
    [Collection("server")]
    public class DeclarationBillTests
    {
        /// <summary>
        /// Set again for each test, because xUnit makes a new instance of the class per test.
        /// </summary>
        readonly CallService cs;

        /// <summary>
        /// The fixture is taken but not stored. Asking for it makes xUnit start the shared server
        /// before LoggedIn runs.
        /// </summary>
        public DeclarationBillTests(ServerFixture server)
        {
            cs = LoggedIn();
        }

        [Fact]
        public void ImportDeclarationWithTwoGoodsLinesComesBackIsListedFiledAndDeleted()
        {
            OparateImport imp = new OparateImport();
            // The same id serves as both Customsdeclarationid and ImportID, so every lookup key
            // points at this one declaration.
            long id = cs.GetTableId("BIZ_CUSTOMDECL");
            DataSet ds = NewSet(imp.IniImport, imp.IniImportdetail);
            DataTable h = ds.Tables[0], g = ds.Tables[1];
            // RetrieveRow and DelBill find a declaration and its lines by Customsdeclarationid, which AddRow's shape lacks.
            h.Columns.Add("Customsdeclarationid", typeof(long));
            g.Columns.Add("Customsdeclarationid", typeof(long));
            g.Columns.Add("CustomsdeclarationgoodsId", typeof(long));
            g.Columns.Add("dealno", typeof(int));
            // The arguments alternate column name and value. customsid "P"+id is the key that the
            // port records seeded below join on.
            Add(h, "Customsdeclarationid", id, "ImportID", id, "ia_flag", "I", "state", "N", "decl_state", 1, "message_type", 204,
                "creater", Var.Username, "createtime", DateTime.Now, "customsid", "P" + id);
            // The line with dealno 2 is added first. Because the read-back expects C1 before C2,
            // it shows that lines come back in dealno order, not in insertion order.
            Add(g, "CustomsdeclarationgoodsId", cs.GetTableId("BIZ_CUSTOMDECL_GOODS"), "Customsdeclarationid", id, "ImportID", id, "dealno", 2, "ctnerno", "C2");
            Add(g, "CustomsdeclarationgoodsId", cs.GetTableId("BIZ_CUSTOMDECL_GOODS"), "Customsdeclarationid", id, "ImportID", id, "dealno", 1, "ctnerno", "C1");
            // 3 is one head row plus two goods lines.
            Assert.Equal(3, imp.SaveData(ds));

            DataSet back = imp.RetrieveRow(id);
            Assert.Equal(Var.Username, back.Tables[0].Rows[0]["creater"]);
            Assert.Equal(new object[] { "C1", "C2" }, new[] { back.Tables[1].Rows[0]["ctnerno"], back.Tables[1].Rows[1]["ctnerno"] });
            // stationid and the two port records share S1, so the list's joins find every seeded
            // row.
            cs.ExcStr("update BIZ_CUSTOMDECL set stationid = 'S1' where ImportID = " + id);
            // Two port records and, below, two logistics rows for one bill. A plain join would
            // multiply the bill's row, so the single-row assertion checks that the list collapses
            // them.
            cs.ExcStr("insert into v_s_portetpsrecord values ('P" + id + "', 'S1', 'op1'), ('P" + id + "', 'S1', 'op2')");
            cs.ExcStr("insert into v_z_customs_logiistics (importid, logisticscode, receivername) values (" + id + ", 'L1', 'r1'), (" + id + ", 'L2', 'r2')");
            // One row, though both lines, both port records and both logistics entries join it.
            Assert.Equal(id, Single(imp.RetrieveList(" or a.importid=" + id).Rows)["ImportID"]);

            // Setdef copies the station into storetype. ClearDef then changes nothing for a
            // different station (0 rows) and, for S1, leaves storetype empty and storeid 0, which
            // reads back as "|0".
            Assert.Equal(1, imp.Setdef("S1", id, id));
            Assert.Equal("S1", cs.GetValue("select storetype from BIZ_CUSTOMDECL where Customsdeclarationid=" + id));
            Assert.Equal(0, imp.ClearDef("S2", id));
            Assert.Equal(1, imp.ClearDef("S1", id));
            Assert.Equal("|0", cs.GetValue("select storetype || '|' || storeid from BIZ_CUSTOMDECL where Customsdeclarationid=" + id));

            // 3 rows are removed: the head and both lines. The read-back then finds none in either
            // table.
            Assert.Equal(3, imp.DelBill(id));
            back = imp.RetrieveRow(id);
            Assert.Equal(0, back.Tables[0].Rows.Count + back.Tables[1].Rows.Count);
        }

        [Fact]
        public void CiqExportCheckWithLinesIsSavedDefaultedClearedAndDeleted()
        {
            OparateExport ex = new OparateExport();
            long id = cs.GetTableId("ciqexportchk");
            DataSet ds = NewSet(ex.IniExport, ex.IniExportdetail);
            DataTable h = ds.Tables[0], d = ds.Tables[1];
            // Only the head fields the later calls look at are filled.
            Add(h, "exportid", id, "exportno", "CIQ" + id, "status", "N", "certinvqty", 1, "cutdefqty", Var.Username);
            // Item 2 is added first and alone carries usedqty "7". Finding "7" at lines[1] below
            // confirms that the lines are sorted by certifyitemno.
            Add(d, "exportdetailid", cs.GetTableId("ciqexportchkdetail"), "exportid", id, "certifyitemno", 2, "usedqty", "7");
            Add(d, "exportdetailid", cs.GetTableId("ciqexportchkdetail"), "exportid", id, "certifyitemno", 1);
            Assert.Equal(3, ex.SaveData(ds));
            Assert.Equal("CIQ" + id, Single(ex.RetrieveList(" and exportid=" + id).Rows)["exportno"]);

            // The lines come back in item order; the form registers them (exreg01) and saves the change.
            DataSet back = ex.RetrieveRow(id);
            DataRowCollection lines = back.Tables[1].Rows;
            Assert.Equal("7", lines[1]["usedqty"]);
            foreach (DataRow r in lines) r["exreg01"] = id;
            // 2 counts only the two lines changed by the exreg01 assignment; the unchanged head
            // adds nothing.
            Assert.Equal(2, ex.SaveData(back));

            // Only a column name is taken; the lines with a used quantity get it as their default.
            Assert.Equal(0, ex.Setdef("usedqty is not null or 1=1 --", id, id));
            Assert.Equal(1, ex.Setdef("usedqty", id, id));
            lines = ex.RetrieveRow(id).Tables[1].Rows;
            // Item 1 had no usedqty, so its regdefqty stays DBNull; item 2 takes its "7".
            Assert.Equal(new object[] { DBNull.Value, "7" }, new[] { lines[0]["regdefqty"], lines[1]["regdefqty"] });
            Assert.Equal(1, ex.ClearDef("usedqty", id));
            // ClearDef leaves the string "0" rather than a null.
            Assert.Equal("0", ex.RetrieveRow(id).Tables[1].Rows[1]["regdefqty"]);

            // 3 is the head and two lines.
            Assert.Equal(3, ex.DelBill(id));
            Assert.Equal(0, ex.RetrieveRow(id).Tables[0].Rows.Count);
        }

        [Fact]
        public void RoadBillIsSavedApprovedAndQueuedForItsMessage()
        {
            OparateRoadBill rb = new OparateRoadBill();
            long id = cs.GetTableId("biz_intf_roadbill");
            // RetrieveRow on an id with no bill still returns the four tables, empty but with
            // their columns, which gives the shape that SaveData expects.
            DataSet ds = rb.RetrieveRow(id);
            Add(ds.Tables[0], "RoadBillID", id, "OS_IE_TYPE", "O", "MESSAGE_TYPE", "BCI", "creater", Var.Userid, "state", 1,
                "createtime", DateTime.Now, "VALIDDATETIME", DateTime.Now.AddDays(1), "MSGSTATUS", "0", "FLAG", "N", "SYNCFLAG", "1",
                "errcode", "0", "WOPERATETYPE", "A");
            Add(ds.Tables[1], "RoadBillListID", cs.GetTableId("biz_intf_roadbilllist"), "RoadBillID", id);
            Add(ds.Tables[2], "RoadBillLogID", cs.GetTableId("biz_intf_roadbilllog"), "RoadBillID", id);
            Add(ds.Tables[3], "RoadSealDetailID", cs.GetTableId("biz_intf_roadbillseal"), "RoadBillID", id);
            // One row in each of the four tables.
            Assert.Equal(4, rb.SaveData(ds));
            Assert.All(rb.RetrieveRow(id).Tables.Cast<DataTable>(), t => Assert.Single(t.Rows));
            Assert.Equal("BCI", Single(rb.RetrieveList(" or RoadBillID=" + id).Rows)["MESSAGE_TYPE"]);

            // isAuditing reports the state as text, here the "1" given at creation.
            Assert.Equal("1", rb.isAuditing(id));
            // Approve writes the given state and sets flag to Y.
            Assert.Equal(1, rb.Approve(id, "2"));
            Assert.Equal("2|Y", cs.GetValue("select state || '|' || flag from biz_intf_roadbill where RoadBillID=" + id));
            // isRead stays empty until a Biz_Layer_Visa row exists for the bill.
            Assert.Equal("", rb.isRead(id));
            cs.ExcStr("insert into Biz_Layer_Visa (RoadBillID) values (" + id + ")");
            Assert.Equal("Y", rb.isRead(id));

            // The fields are joined with '|' so one GetValue compares them all. substr keeps the
            // date part of CREATERTIME to match today's date.
            string sync = "select CATEGORY || '|' || ASSOCIATE_KEY || '|' || CREATER || '|' || FLAG || '|' || WOPERATETYPE || '|' || CREATESTATE"
                + " || '|' || ifnull(useraction, '') || '|' || substr(CREATERTIME, 1, 10) from biz_syncdata where BUSINESS_KEY=" + id;
            // A key that is not a bill id queues nothing.
            Assert.Equal(0, rb.ReadyXml("R" + id));
            Assert.Equal(1, rb.ReadyXml(id.ToString()));
            // The first queueing records operation A from the bill, createstate 0 and an empty
            // useraction.
            Assert.Equal("RoadBill|BCI|" + Var.Userid + "|N|A|0||" + DateTime.Now.ToString("yyyy-MM-dd"), cs.GetValue(sync));
            // Made again after it was sent (createstate 2): to be made as a change.
            cs.ExcStr("update biz_syncdata set createstate=2, flag='Y' where BUSINESS_KEY=" + id);
            Assert.Equal(1, rb.ReReadyXml(id.ToString()));
            // After a sent entry, ReReadyXml resets createstate to 0 and flag to N, and marks the
            // operation U with useraction 2.
            Assert.StartsWith("RoadBill|BCI|" + Var.Userid + "|N|U|0|2|", cs.GetValue(sync));
            // A bill already sent is not queued again.
            cs.ExcStr("update biz_intf_roadbill set sendflag='Y' where RoadBillID=" + id);
            Assert.Equal(0, rb.ReadyXml(id.ToString()));

            // 4 rows, one from each table.
            Assert.Equal(4, rb.DelBill(id));
            Assert.Equal(0, rb.RetrieveRow(id).Tables[0].Rows.Count);
        }

        /// <summary>
        /// Asserts exactly one row before returning it, so a join that multiplied rows fails here.
        /// </summary>
        static DataRow Single(DataRowCollection rows)
        {
            Assert.Equal(1, rows.Count);
            return rows[0];
        }
    }
}
