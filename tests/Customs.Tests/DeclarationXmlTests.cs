/*
 * Exercises CustomsLogic, OparateXML and FileZip against seeded data. Rows go in through raw SQL
 * on the logged-in CallService, and UseIni swaps in a temporary OrderP.ini that each test restores
 * in finally. The tests then call the readying, writing and receipt methods and check the tables
 * with SQL. Produced zips are opened with FileZip.UnZip and read with LINQ to XML, and Unzipped
 * keeps its folder in a field so a test can reach the other files extracted. Each test works on
 * its own id range (9100, 9150, 9200...) so its rows never meet another test's in the shared
 * database.
 */
using System;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using customs_bll;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;
using static Customs.Tests.UiSupport;

namespace Customs.Tests
{
    // CustomsLogic's Oracle side (issue 19): declaration XML (DeclarationXml), receipts and statuses
    // (ReceiptStatus, BondedInventory), the checks (ManifestCheck, EndorsementAndManifests), manifests
    // (EndorsementAndManifests), OparateXML and FileZip, against the server stand-in.
    [Collection("server")]
    public class DeclarationXmlTests
    {
        readonly CallService cs;
        /// <summary>
        /// A fresh CustomsLogic per test, since xUnit builds a new instance for each one.
        /// </summary>
        readonly CustomsLogic logic = new CustomsLogic();
        /// <summary>
        /// Kept for its Port, which the ini points HsQuery at.
        /// </summary>
        readonly ServerFixture server;

        public DeclarationXmlTests(ServerFixture server)
        {
            cs = LoggedIn();
            this.server = server;
        }

        static string NewFolder()
        {
            // The "N" format gives 32 hex digits without dashes, so each call gets a new, empty
            // folder under the temp path.
            string folder = Path.Combine(Path.GetTempPath(), "decl-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// Set by Unzipped; the road manifest test builds the path of the extracted .cu file from
        /// it.
        /// </summary>
        string unzipped;

        // The XML file inside a zip the writers made, unzipped into a folder of its own.
        XDocument Unzipped(string zip, string entry)
        {
            unzipped = NewFolder();
            Assert.Equal(1, new FileZip().UnZip(zip, unzipped));
            return XDocument.Load(Path.Combine(unzipped, entry));
        }

        static string[] Values(XDocument doc, string name)
        {
            // Descendants(string) matches elements with that name and no namespace, in document
            // order, which is the order the assertions compare.
            return doc.Descendants(name).Select(e => e.Value).ToArray();
        }

        // A declaration (cu_customsid = customsid = id) with its truck; head fields all given unless blank.
        void Declaration(long id, string scecp, bool blank = false)
        {
            // v is an SQL literal: 'v<id>' in quotes (9100 gives 'v9100'), or the bare word null
            // when blank, which empties the seven head name columns and eight vehicle columns.
            string v = blank ? "null" : "'v" + id + "'";
            // cu_id is id + 1 while cu_customsid and customsid are id, so goods entries must point
            // at id + 1 (9101 for 9100).
            Assert.Equal(1, cs.ExcStr("insert into customs (cu_id, cu_customsid, customsid, cu_billno, cu_scecp, cu_customscode, agent_ent_code,"
                + " note, notepack, inwardgzinfo, dclare_type, send_ent_name, send_city_ent_id, receive_ent_name, receive_city_ent_id,"
                + " agent_ent_name, decl_pd_name, op_op_name) values (" + (id + 1) + ", " + id + ", " + id + ", 'BILL" + id + "', '" + scecp
                + "', 'C" + id + "', 'A" + id + "', 'N', 'P" + id + "', 'G" + id + "', '1', " + string.Join(", ", Enumerable.Repeat(v, 7)) + ")"));
            // vehicle_model is always set, even for a blank declaration, so the check failure
            // lists only the other vehicle fields.
            Assert.Equal(1, cs.ExcStr("insert into customstransport (customstransportid, customsid, frame_no, engine_no, vehicle_no, register_no,"
                + " wrap_type, cus_vehicle_size, cylinder, manufacturer, vehicle_model) values (" + id + ", " + id + ", "
                + string.Join(", ", Enumerable.Repeat(v, 8)) + ", 'VM" + id + "')"));
        }

        [Fact]
        public void ReadyXml_ReadiesTheDeclarationAndCreateReportXmlZipsItsSingleWindowFile()
        {
            // Kind A0 is the one the writing-nothing test sets against Z9.
            Declaration(9100, "A0");
            // cen_cu_id 9101 is the declaration's cu_id, not its customsid.
            cs.ExcStr("insert into customsentry (cen_id, cen_cu_id, cen_gno, cen_codets, cen_gname, cen_qty, cen_unit) values"
                + " (1, 9101, 1, '8703', 'Truck', 2, 'PCS'), (2, 9101, 2, '8708', 'Brake', 10, 'KG')");
            // The lines EndorsementVerification checks, each looked up by its English name (unknown to the HS service).
            cs.ExcStr("insert into CUSTOMSGOODS (CUSTOMSID, LINE_NO, ITEM_NO, ENGLISH_NAME, TRADE_CURR, GUNIT, USD_TOTAL, DUTY_AMT, FOB, FREIGHT, INSUR,"
                + " OTHER_CHARGES, DECL_TOTAL) values (9100, 1, '8703', 'Truck', 'USD', 'PCS', '9', 1, '9', 1, '1', '1', '9'), (9100, 2, '8708', 'Brake', 'USD', 'KG', '9', 1, '9', 1, '1', '1', '9')");
            // Agent code A9100 and customs code C9100 are how InCustomsXmlList finds the
            // rsaorgname and orgname it returns.
            cs.ExcStr("insert into rsaorginfo values ('A9100', 'Agent 9100'); insert into verifyorginfo values ('C9100', 'Office 9100')");
            string folder = NewFolder();
            string ini = Path.Combine(folder, "OrderP.ini");
            // HGPath is the root the report files go under. HsQuery sends the name lookups to the
            // test server's port.
            File.WriteAllText(ini, "[IniFile]\nHGPath=" + folder + "\n[WebData]\nHsQuery=http://127.0.0.1:" + server.Port + "/hsquery/services/dyn\n");
            // UseIni returns the path in use before, so the finally block can put it back and
            // later tests do not read this file.
            string old = UseIni(ini);
            try
            {
                // The id is passed as text; a positive count means a message was readied.
                Assert.True(logic.ReadyXml("9100") > 0);
                DataTable list = logic.InCustomsXmlList("x.customsxml_customsid = 9100");
                Assert.Equal(new object[] { "待申报", "Agent 9100", "Office 9100", "BILL9100" },
                    new[] { list.Rows[0]["opname"], list.Rows[0]["rsaorgname"], list.Rows[0]["orgname"], list.Rows[0]["customsxml_sn"] });

                // The file lands in HGPath/<bill number>, and "smark" must be the only file there:
                // a zip holding the XML entry "mark".
                Assert.True(logic.CreateReportXml(9100, "null", ""));
                string bill = Path.Combine(folder, "BILL9100");
                Assert.Equal(new[] { "smark" }, Directory.GetFiles(bill).Select(Path.GetFileName));
                XDocument xml = Unzipped(Path.Combine(bill, "smark"), "mark");
                Assert.Equal("BILL9100", xml.Descendants("CEB603Master").Single().Element("CUSTOMSXML_SN").Value);
                Assert.Equal(new[] { "Truck", "Brake" }, Values(xml, "GNAME"));
                Assert.Equal(new[] { "VM9100" }, Values(xml, "VEHICLE_MODEL"));
                // cu_putfiles is marked only once a file has been written.
                Assert.Equal("是", cs.GetValue("select cu_putfiles from customs where cu_customsid = 9100"));

                // ReReadyXml withdraws the readied message, so the list no longer shows it.
                Assert.True(logic.ReReadyXml("9100") > 0);
                Assert.Equal(0, logic.InCustomsXmlList("x.customsxml_customsid = 9100").Rows.Count);
            }
            finally
            {
                UseIni(old);
            }
        }

        [Fact]
        public void CreateReportXml_RefusesADeclarationMissingItsHeadFields()
        {
            Declaration(9150, "A0", blank: true);
            // A status row (99) lets the refusal be seen moving it to Q00.
            cs.ExcStr("insert into RL_DECLAREBASE (r_declareid, r_roadbillid, r_opstatus) values (9150, 9150, '99')");
            Assert.False(logic.CreateReportXml(9150, "null", ""));
            // Run twice, yet the stored fail_xml below names each field once, so a run replaces
            // the message instead of appending to it.
            Assert.False(logic.CreateReportXml(9150, "null", ""));
            // every missing field of the last check, each once
            Assert.Equal("发货人中文企业名称为空!，发货人地区代码为空!，收货人中文企业名称为空!，收货人地区代码为空!，报关单位中文企业名称为空!，车架号！，发动机号。，车牌号！，"
                + "备案编号。，车辆类别！，车辆尺码！，气缸容量。，生产厂商！，报关产品名称。，物流企业中文名称。，", cs.GetValue("select fail_xml from customs where customsid = 9150"));
            // The refusal records Q00 on the declaration's status row.
            Assert.Equal("Q00", cs.GetValue("select r_opstatus from RL_DECLAREBASE where r_declareid = 9150"));
            // Not marked as filed.
            Assert.Equal("", cs.GetValue("select cu_putfiles from customs where customsid = 9150"));
        }

        // No file written (the kind's folder missing, a kind no folder serves, no message readied): false, not marked filed.
        [Fact]
        public void CreateReportXml_WritingNothingIsNoSuccess()
        {
            // 9160 is readied but its folder will be missing, 9170 has kind Z9, and 9180 is never
            // readied.
            Declaration(9160, "A0");
            Declaration(9170, "Z9");
            Declaration(9180, "A0");
            logic.ReadyXml("9160");
            logic.ReadyXml("9170");
            string folder = NewFolder(), ini = Path.Combine(folder, "OrderP.ini");
            // HGPath names a subfolder that is never created.
            File.WriteAllText(ini, "[IniFile]\nHGPath=" + Path.Combine(folder, "missing") + "\n");
            string old = UseIni(ini);
            try
            {
                // Select is lazy; Assert.Equal enumerates it, which runs the three calls in order.
                Assert.Equal(new[] { false, false, false }, new long[] { 9160, 9170, 9180 }.Select(id => logic.CreateReportXml(id, "null", "")));
                // Counted as text, the way GetValue returns it.
                Assert.Equal("0", cs.GetValue("select count(*) from customs where cu_customsid in (9160, 9170, 9180) and cu_putfiles = '是'"));
            }
            finally
            {
                UseIni(old);
            }
        }

        // A road declaration released (99) on road bill id + 1, with one goods line, its goods and mark.
        void RoadDeclaration(long id)
        {
            // r_roadbillid is id + 1, so the manifest is asked for with 9201. customsmaster Wuhan
            // is turned into a code through t_cod_codes.
            cs.ExcStr("insert into RL_DECLAREBASE (r_declareid, r_roadbillid, r_customsbillid, r_cadid, r_customstype, r_opstatus, r_declareseqno,"
                + " messagesender, customsmaster, decltime, custombilltype, custombillpcno, agenthscode, tradename, tradecountry, agentname,"
                + " containouterstotal, curr, ownercode, ownername) values (" + id + ", " + (id + 1) + ", 'CB" + id + "', 'CB" + id + "', '501', '99',"
                + " 'SEQ" + id + "', 'SND" + id + "', 'Wuhan', '2024-05-18 10:20:30', 'B', 'PC" + id + "', 'AH', 'Trade " + id + "', 'CN', 'Agent',"
                + " 3, 'CNY', 'OW" + id + "', 'Owner " + id + "')");
            // Maps Wuhan to 4700, which opens RecordStatus in the manifest.
            cs.ExcStr("insert into t_cod_codes values ('CUSTOMSCODE', 'Wuhan', '4700', '1')");
            // customsdetailid is id with the digit 1 appended as text (9200 gives 92001), and the
            // same value keys tb_decdata and tb_markdata.
            cs.ExcStr("insert into tb_decmaindata (customsid, customsdetailid, gdseqno, codets, purposeorgcn, count, gqty, brand) values"
                + " (" + (id + 1) + ", " + id + "1, 1, '8703', 'Hankou', 1, 2, 'BR" + id + "')");
            cs.ExcStr("insert into tb_decdata (customsdetailid, gdseqno, subgdseqno, price, curr, qty, unit) values (" + id + "1, 1, 1, 10, 'CNY', 2, 'PCS')");
            cs.ExcStr("insert into tb_markdata (customsid, customsdetailid, markcnname) values (" + (id + 1) + ", " + id + "1, 'USE" + id + "')");
        }

        [Fact]
        public void CreateRoadXml_WritesTheManifestAndAReceiptMovesTheDeclarationsStatus()
        {
            RoadDeclaration(9200);
            string folder = NewFolder();
            // CreateRoadXml writes into send_cu, which has to exist beforehand.
            Directory.CreateDirectory(Path.Combine(folder, "send_cu"));
            Assert.True(logic.CreateRoadXml(9201, folder));
            // The file name is stored in r_customsindate and starts with the customs bill number
            // and an underscore.
            string no = cs.GetValue("select r_customsindate from RL_DECLAREBASE where r_declareid = 9200");
            Assert.StartsWith("CB9200_", no);
            // Written as <name>.bak, a zip whose single entry is <name>.cu.
            XDocument road = Unzipped(Path.Combine(folder, "send_cu", no + ".bak"), no + ".cu");
            string cu = Path.Combine(unzipped, no + ".cu");
            // RecordStatus is 4700, then the date part of decltime, then fixed text and 01.
            Assert.Equal(new[] { no, "47002024-05-18购汇转入01" }, new[] { Values(road, "Sequence")[0], Values(road, "RecordStatus")[0] });
            // Brand comes from tb_decmaindata and Use from tb_markdata.
            Assert.Equal(new[] { "BR9200", "USE9200" }, road.Descendants("Brand").Concat(road.Descendants("Use")).Select(e => e.Value));
            // Messages collects what the call shows, and XmlFromXmlFile reads the .cu back and
            // shows its Sequence.
            Assert.Contains("Sequence: " + no, Messages(() => new OparateXML().XmlFromXmlFile(cu)));

            // The receipt: the pre-entry number, the business number, the inventories' entry types.
            cs.ExcStr("insert into RL_LISTBOND (r_listid, r_declareid) values (9200, 9200)");
            // Two inventories for the InvList entries to give entry types to.
            cs.ExcStr("insert into t_billinvt (customsid, invtno) values ('9200', 'INV1'), ('9200', 'INV2')");
            string receipt = Path.Combine(folder, "receipt.xml");
            File.WriteAllText(receipt, "<Receipt><Head><invPreentNo>SEQ9200</invPreentNo><businessId>BIZ9200</businessId>"
                + "<invtDclTime>2024-05-18 11:00:00</invtDclTime></Head><InvList><invtno>INV1</invtno><entryType>1</entryType></InvList>"
                + "<InvList><invtno>INV2</invtno><entryType>2</entryType></InvList></Receipt>");
            XmlDocument doc = new XmlDocument();
            doc.Load(receipt);
            // Each child of Head becomes a column, so the receipt's numbers are read by tag name.
            DataRow head = logic.ConvertXmlNodeListToDataTable(doc.GetElementsByTagName("Head")).Rows[0];
            // invPreentNo SEQ9200 matches the declaration's r_declareseqno, and one declaration is
            // updated.
            Assert.Equal(1, logic.UpdateBondinvtNo(doc, doc.OuterXml, head["invPreentNo"].ToString(), head["businessId"].ToString(), head["invtDclTime"].ToString()));
            // One update per InvList in the receipt.
            Assert.Equal(2, logic.ReadBondInvtDt(doc, "9200"));
            Assert.True(logic.UpdateBondinvtStatus(head["invPreentNo"].ToString(), "已申报", "2024-05-18 11:00:00") > 0);
            // Expected: the business id in both r_ecliststatus and r_eventwinid, T_BUSINESSCODE
            // mapping it to customsid 9200, entry types 1 and 2, and status 150.
            Assert.Equal("BIZ9200|BIZ9200|9200|1,2|150", string.Join("|", cs.GetValue("select r_ecliststatus from RL_DECLAREBASE where r_declareid = 9200"),
                cs.GetValue("select r_eventwinid from RL_LISTBOND where r_declareid = 9200"),
                cs.GetValue("select customsid from T_BUSINESSCODE where businessId = 'BIZ9200'"),
                cs.GetValue("select group_concat(CusEtry_Typ) from t_billinvt where customsid = '9200'"),
                cs.GetValue("select r_opstatus from RL_DECLAREBASE where r_declareid = 9200")));
            // the entries related to inventories: each gets its own entry type, entry number and logistics number
            cs.ExcStr("insert into t_billinvt (customsid, invtno) values ('9200', 'INV3'), ('9200', 'INV4')");
            doc.LoadXml("<Receipt><InvRltEtry><invtno>INV3</invtno><entryType>1</entryType><customsEntryId>E3</customsEntryId><logisticsNo>L3</logisticsNo></InvRltEtry>"
                + "<InvRltEtry><invtno>INV4</invtno><entryType>2</entryType><customsEntryId>E4</customsEntryId><logisticsNo>L4</logisticsNo></InvRltEtry></Receipt>");
            // Each InvRltEtry fills its own inventory, so two rows change.
            Assert.Equal(2, logic.ReadBondInvtDt2(doc, "9200"));
            // The inner order by invtno fixes group_concat's order, INV3 then INV4.
            Assert.Equal("1:E3:L3,2:E4:L4", cs.GetValue("select group_concat(r) from (select CusEtry_Typ||':'||CusEtry_ID||':'||comb_link_no as r from t_billinvt where invtno in ('INV3','INV4') order by invtno)"));
        }

        // A pre-entry receipt passes its entry number on (SL_DECLARESTATUS 30010220, by cadid); channel 9000 sets 99 and that row's 00.
        [Fact]
        public void UpdateCusSta_ReceiptChannelSetsTheStatusAndEntryNumber()
        {
            // Both declarations start at 99 so the channels' effects can be told apart.
            cs.ExcStr("insert into RL_DECLAREBASE (r_declareid, r_declareseqno, r_cadid, r_opstatus) values (9250, 'SEQ9250', 'CAD9250', '99'), (9251, 'SEQ9251', 'CAD9251', '99')");
            // Channel 9800 sets status 6, stores the entry number and note, and keeps only the
            // time part of the second timestamp.
            Assert.True(logic.UpdateCusSta("SEQ9250", "9800", "2024-05-18 09:00:00", "ENTRY9250", "2024-05-18 10:00:00", "released") > 0);
            DataTable row = cs.GetDt("select r_opstatus, r_entrybillid, r_momo, r_updatetime from RL_DECLAREBASE where r_declareid = 9250");
            Assert.Equal(new object[] { "6", "ENTRY9250", "released", "10:00:00" }, row.Rows[0].ItemArray);
            // Channel 9000 leaves the status at 99.
            Assert.True(logic.UpdateCusSta("SEQ9251", "9000", "2024-05-18 09:00:00", "ENTRY9251", "2024-05-18 10:00:00", "checked") > 0);
            Assert.Equal("99", cs.GetValue("select r_opstatus from RL_DECLAREBASE where r_declareid = 9251"));
            // ifnull turns the missing status of the 9800 row into an empty field, so only the
            // 9000 row ends in 00.
            Assert.Equal("CAD9250 ENTRY9250 |CAD9251 ENTRY9251 00", cs.GetValue("select group_concat(r_declareseqno || ' ' || r_appcode || ' ' || ifnull(r_opstatus, ''), '|')"
                + " from (select * from SL_DECLARESTATUS where r_baseid = '30010220' and r_declareseqno like 'CAD925%' order by r_declareseqno)"));
        }

        [Fact]
        public void Truck_SavedThroughSaveTruckDataIsListedAndReadBack()
        {
            // The newly added row is the table's last.
            DataTable trucks = logic.TruckInsertRow();
            DataRow truck = trucks.Rows[trucks.Rows.Count - 1];
            long id = cs.GetTableId("CUSTOMSTRANSPORT");
            truck["CUSTOMSTRANSPORTID"] = id;
            truck["VEHICLE_TYPE"] = "TRK9300";
            truck["CONSIGN_NO"] = "CN9300";
            Assert.True(logic.SaveTruckData(trucks) > 0);
            DataTable listed = logic.TruckList("", " and vehicle_type = 'TRK9300'");
            // Exactly one truck matches the vehicle_type filter.
            Assert.Equal(new object[] { "TRK9300", 0m, 0m, "X" }, listed.Rows.Cast<DataRow>().Single().ItemArray);
            // DataRow column lookup ignores case, so "consign_no" reaches CONSIGN_NO.
            Assert.Equal("CN9300", logic.TruckRetrieveRow(id).Rows[0]["consign_no"]);
            Assert.Contains("CN9300", logic.GetConsigno2("").Rows.Cast<DataRow>().Select(r => r["CONSIGN_NO"]));
        }

        static byte[] Gzip(byte[] data)
        {
            MemoryStream ms = new MemoryStream();
            // Disposing the GZipStream writes the final block and footer, and leaveOpen keeps ms
            // readable for ToArray.
            using (GZipStream zip = new GZipStream(ms, CompressionMode.Compress, true)) zip.Write(data, 0, data.Length);
            return ms.ToArray();
        }

        [Fact]
        public void WriteToSwXml_ZipsTheMergedDeclarationWithItsAttachmentAndStoredLob()
        {
            Declaration(9400, "A0");
            logic.ReadyXml("9400");
            // Only logdecale 94 belongs to 9400, so the 9401 row must not appear. Its trade name
            // holds & and < to test escaping.
            cs.ExcStr("insert into tb_decmaindata (customsid, customsdetailid, gdseqno) values (9400, 9400, 1);"
                + " insert into tb_decdata (customsdetailid, gname) values (9400, 'G9400');"
                + " insert into tb_attach values (9400, 'att9400.txt');"
                + " insert into tb_logdecaleheaddata values (94, 9400), (95, 9401);"
                + " insert into tb_logdecaledata (logdecale_id, relationcode, relationname, tradename) values (94, '16', 'R9400', 'T&B <9400>'), (95, '16', 'R9401', null)");
            // Stores the gzipped bytes "AB" as the attachment att9400.txt, and the unzipped file
            // must read "AB".
            cs.Decompress(Gzip(new byte[] { 65, 66 }), "ATTACHFILE", "att9400.txt");
            // 0xFF and 0x00 are not text, so LOBDATA has to carry them as base64.
            byte[] lob = { 0xFF, 0x00, 0x80, 0x41 };
            cs.InsertDecMarkLob("9400", "lob.bin", lob);

            string folder = NewFolder(), zip = Path.Combine(folder, "9400.zip");
            // Writes SEQ9400.xml from the declaration XML and puts it with the attachment into the
            // given zip.
            Assert.True(new OparateXML().WriteToSwXml(9400, cs.CustomsXML(9400), folder, "SEQ9400", zip));
            string back = NewFolder();
            Assert.Equal(1, new FileZip().UnZip(zip, back));
            Assert.Equal("AB", File.ReadAllText(Path.Combine(back, "att9400.txt")));
            XDocument xml = XDocument.Load(Path.Combine(back, "SEQ9400.xml"));
            Assert.Equal(new[] { "G9400", "R9400", "T&B <9400>", Convert.ToBase64String(lob) },
                new[] { Values(xml, "GNAME").Single(), Values(xml, "RELATIONNAME").Single(), Values(xml, "TRADENAME").Single(), Values(xml, "LOBDATA").Single() });
        }

        [Fact]
        public void ConvertDataTableToXml_KeepsATradeNameWithAnAmpersandAsText()
        {
            DataTable t = new DataTable();
            t.Columns.Add("TRADENAME");
            t.Rows.Add("T&B <1>");
            // The value reading back unchanged shows that & and < were escaped when written.
            Assert.Equal("T&B <1>", XDocument.Parse(new OparateXML().ConvertDataTableToXml(t)).Root.Element("Data_Row").Element("TRADENAME").Value);
        }

        [Fact]
        public void FileZip_ZipsAFolderAndAFileThatUnzipBack()
        {
            string folder = NewFolder(), zips = NewFolder(), back = NewFolder();
            File.WriteAllText(Path.Combine(folder, "a.txt"), "first");
            File.WriteAllBytes(Path.Combine(folder, "b.bin"), new byte[] { 1, 2, 3 });
            FileZip zip = new FileZip();
            // ZipFold returns 1 after zipping every file in the folder.
            Assert.Equal(1, zip.ZipFold(folder, Path.Combine(zips, "fold.zip")));
            zip.zip(Path.Combine(folder, "a.txt"), Path.Combine(zips, "one.zip"));
            Assert.Equal(1, zip.UnZip(Path.Combine(zips, "fold.zip"), back));
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(Path.Combine(back, "b.bin")));
            // Deleted so the second unzip has to recreate a.txt.
            File.Delete(Path.Combine(back, "a.txt"));
            Assert.Equal(1, zip.UnZip(Path.Combine(zips, "one.zip"), back));
            Assert.Equal("first", File.ReadAllText(Path.Combine(back, "a.txt")));

            // A file in a folder with no entry of its own for the folder, as many zip tools write it.
            string nested = Path.Combine(zips, "nested.zip");
            // Disposing the stream finishes the archive and closes the file before UnZip opens it.
            using (ZipOutputStream z = new ZipOutputStream(File.Create(nested)))
            {
                z.PutNextEntry(new ZipEntry("sub/c.txt"));
                z.Write(new byte[] { 67 }, 0, 1);
            }
            // UnZip has to create the sub folder itself, since no entry names it.
            Assert.Equal(1, zip.UnZip(nested, back));
            Assert.Equal("C", File.ReadAllText(Path.Combine(back, "sub", "c.txt")));
        }
    }
}
