using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using customs_bll;
using Customs_Bll;
using Xunit;
using static Customs.Tests.UiSupport;

namespace Customs.Tests
{
    // The HS-code and tariff lookups (GetWebData, GetWebData2) as their callers use them, with
    // OrderP.ini [WebData] pointing at the test's server stand-in; each test's HS codes are its own.
    [Collection("server")]
    public class WebDataTests : IDisposable
    {
        readonly string shippedIni;
        readonly CallService cs;
        readonly string here;

        public WebDataTests(ServerFixture server)
        {
            shippedIni = UseIni(ShippedIni());
            here = "http://127.0.0.1:" + server.Port;
            OparateIni.WriteIniData("WebData", "HsQuery", here + "/hsquery/services/dyn");
            OparateIni.WriteIniData("WebData", "Tariff", here + "/hscxWAction.do");
            OparateIni.WriteIniData("WebData", "Commodity", here + "/bsk_commodity_search/customs_comm.action");
            cs = LoggedIn();
        }

        public void Dispose()
        {
            UseIni(shippedIni);
        }

        // A code of the service's table: name, units, the import (ImTaxRate) and VAT rates, CIQ suffix.
        void Code(string hs, string name, string im, string vat)
        {
            Assert.Equal(1, cs.ExcStr("insert into hs_code (HSCode, CiqCode, ProdName, ProdUnits, Price, Qty_Requirement, OriginEdgtType,"
                + " VatRate, ImTaxRate, ReciprocalTaxRate, GeneralTaxRate, MfnTaxRate, LdcTaxRate, SuperviseCondition)"
                + " values ('" + hs + "', '101', '" + name + "', '1:千克', '5', 'AB', 'MADE IN JAPAN', '" + vat + "', '" + im + "', '1', '30', '" + im + "', '0', 'A')"));
        }

        static string[] Row(DataTable t, params string[] columns)
        {
            Assert.Single(t.Rows);
            return columns.Select(c => t.Rows[0][c].ToString()).ToArray();
        }

        static readonly string[] NameAndRates = { "DeclareItemHsCode", "DeclareItemGoodsNo", "DeclareItemTaxKind", "DeclareItemTaxQty" };

        [Fact]
        public void TwoCodesComeWithNameAndRates_ALookupAgainComesFromTheCache_AnUnknownCodeFromNothing()
        {
            Code("9920000011", "WD茶叶", "15", "9");
            Code("9920000012", "WD咖啡", "8", "13");
            Assert.Equal(new[] { "9920000011", "WD茶叶", "15", "9" }, Row(new GetWebData().DataContent("9920000011"), NameAndRates));
            Assert.Equal(new[] { "9920000012", "WD咖啡", "8", "13", "JAPAN" },
                Row(new GetWebData().DataContent("9920000012"), NameAndRates.Concat(new[] { "Declareitemtarifftype" }).ToArray()));

            cs.ExcStr("update hs_code set ProdName = 'WD新茶', ProdUnits = '1:千克;2:升' where HSCode = '9920000011'");
            Assert.Equal("WD茶叶", Row(new GetWebData().DataContent("9920000011"), "DeclareItemGoodsNo")[0]);
            // Each numbered unit's marker is rewritten once.
            Assert.Equal(new[] { "WD新茶", "<select></select>3:千克;</select>4:升</select>" },
                Row(new GetWebData().GetDeclareItem("9920000011"), "DeclareItemGoodsNo", "DeclareItemGoodsSpec"));
            Assert.Equal("1", cs.GetValue("select count(*) from DeclareItem where DeclareItemHsCode = '9920000011'"));

            Assert.Null(new GetWebData().GetHsCode("9920000019"));
            Assert.Null(new GetWebData().DataContent("9920000019"));
            Assert.Equal("0", cs.GetValue("select count(*) from DeclareItem where DeclareItemHsCode = '9920000019'"));
        }

        // CustomsLogic.AddGoods looks up each catalogue goods' name (CopyRows); names the service does
        // not know give null, and both goods are copied with their names cleared.
        [Fact]
        public void AddGoods_CopiesCatalogueGoodsWhoseNamesTheServiceDoesNotKnow()
        {
            cs.ExcStr("insert into PT_KP_GOODINFO_M (pd01, 商品料号, 中文名称, 单价, \"0\", 品牌, 规格型号) values ('WD-G1', 'WD-P1', 'WD绸', 3, 'FOB', 'WD牌', '10m'), ('WD-G2', 'WD-P2', 'WD缎', 4, 'CIF', 'WD记', '20m')");
            DataTable goods = cs.GetDt("select * from PT_KP_GOODINFO_M where pd01 like 'WD-G%' order by pd01");
            DataTable lines = goods.Clone();
            foreach (string c in new[] { "customs_id", "customs_detail_id", "object_id", "1ea02430_e363_4e21_9f69_0ce98e886c33", "qty", "申报币制", "申报单价", "申报数量", "标记" })
                lines.Columns.Add(c);
            lines.Rows.Add(lines.NewRow());
            Assert.Equal(2, new CustomsLogic().AddGoods(lines, lines.Rows[0], 925001, 0, goods.Select(), "decl", false));
            Assert.Equal(new[] { "WD-P1|3|FOB||WD牌|10m", "WD-P2|4|CIF||WD记|20m" }, lines.Rows.Cast<DataRow>().Select(r => string.Join("|", r["商品料号"], r["申报单价"], r["成交方式"], r["中文名称"], r["品牌"], r["规格型号"])));
        }

        // The 360-day rule: an older row is looked up anew (and kept again); a newer one answers.
        [Fact]
        public void ACachedRowOlderThan360DaysIsLookedUpAnew()
        {
            Code("9920000021", "WD大米", "10", "9");
            cs.ExcStr("insert into DeclareItem (DeclareItemid, AddDate, DeclareItemHsCode, DeclareItemGoodsNo)"
                + " values (-21, '" + DateTime.Now.AddDays(-361).ToString("yyyy-MM-dd HH:mm:ss") + "', '9920000021', 'WD旧米')");
            Assert.Equal("WD大米", Row(new GetWebData().DataContent2("9920000021"), "DeclareItemGoodsNo")[0]);
            cs.ExcStr("update hs_code set ProdName = 'WD新米' where HSCode = '9920000021'");
            Assert.Equal("WD大米", Row(new GetWebData().DataContent2_Bak("9920000021"), "DeclareItemGoodsNo")[0]);
        }

        // Lookups one after another through the tariff page's GET form, each a cache miss, all come
        // back: each lets its connection to the page go.
        [Fact]
        public void TariffLookupsOneAfterAnotherAllComeBack()
        {
            Code("9920000061", "WD燕麦", "10", "9");
            Code("9920000062", "WD荞麦", "10", "9");
            Task<string[]> names = Task.Run(() => new[] { "9920000061", "9920000062" }
                .Select(c => Row(new GetWebData().DataContent2_Bak(c), "DeclareItemGoodsNo")[0]).ToArray());
            Assert.True(names.Wait(30000), "a lookup did not come back");
            Assert.Equal(new[] { "WD燕麦", "WD荞麦" }, names.Result);
        }

        // The tariff page's two layouts (POST for GetDeclareItem2, GET for the _Bak form) give the
        // same values as the HS-code service; the CIQ and HS code lists; the item view and CIQ names.
        [Fact]
        public void TariffPagesAndCodeListsAndTheItemView()
        {
            Code("9920000031", "WD小麦", "20", "9");
            string[] columns = NameAndRates.Concat(new[] { "DeclareItemQty2", "DeclareItemExistOrigin", "DeclareItemPrice", "DeclareItemTotal", "DeclareItemVatDesc" }).ToArray();
            string[] expected = { "9920000031", "WD小麦", "20", "9", "1", "30", "5", "AB", "A" };
            Assert.Equal(expected, Row(new GetWebData().GetDeclareItem2("9920000031"), columns));
            DataTable bak = new GetWebData().GetDeclareItem2_Bak("9920000031");
            Assert.Equal(expected, Row(bak, columns));
            Assert.Equal("<select></select>3:千克</select>", Row(bak, "DeclareItemGoodsSpec")[0]);
            Assert.Equal(new[] { "", "" }, Row(new GetWebData().GetDeclareItem2("9920000039"), "DeclareItemHsCode", "DeclareItemGoodsNo"));

            DataRow ciq = new GetWebData().GetCiqNo().Select("HSCode = '9920000031'").Single();
            Assert.Equal("101", ciq["DeclareItemHsCode"]);
            Assert.Single(new GetWebData().GetAllHsCode().Select("HSCode = '9920000031'"));

            DataTable item = new GetWebData().InsertRow();
            item.Rows[0]["DeclarememoNo"] = "WD-31";
            item.Rows[0]["DeclareItemHsCode"] = "9920000031";
            Assert.Equal(1, cs.SaveRow(item, "DeclareItem", "DeclareItemid"));
            Assert.Equal("9920000031", Row(new GetWebData().RetrieveRow("WD-31"), "DeclareItemHsCode")[0]);
            cs.ExcStr("insert into PDCIQno (CIQno, pddesrible) values ('9920000031101', 'WD小麦种子')");
            Assert.Equal("WD小麦种子", new GetWebData().GetPdDesrible("9920000031101"));
        }

        // A tariff page or commodity search answering with an error is the lookup's failure (null),
        // not a row of empty values, and nothing is kept in the cache.
        [Fact]
        public void ALookupWhoseServiceAnswersWithAnErrorGivesNull()
        {
            OparateIni.WriteIniData("WebData", "Tariff", here + "/gone.do");
            OparateIni.WriteIniData("WebData", "Commodity", here + "/gone.action");
            string cached = cs.GetValue("select count(*) from DeclareItem");
            Assert.Null(new GetWebData().DataContent2("9920000051"));
            Assert.Equal(cached, cs.GetValue("select count(*) from DeclareItem"));
            Assert.Null(new GetWebData2().DataContent("992000005"));
        }

        [Fact]
        public void CommoditySearchListsTheCodesThatBeginWithTheTypedOne()
        {
            Code("9920000041", "WD红茶", "15", "9");
            Code("9920000042", "WD绿茶", "12", "9");
            DataTable found = new GetWebData2().DataContent("992000004");
            Assert.Equal(new[] { "9920000041|WD红茶|15|30|1|9", "9920000042|WD绿茶|12|30|1|9" },
                found.Rows.Cast<DataRow>().Select(r => string.Join("|", r["ExHSCode"], r["ProdNameC"], r["TaxRate"], r["AllTaxRate"], r["PrefTaxRate"], r["VatItemTaxRate"])));
            Assert.Equal("", Row(new GetWebData2().DataContent("992000009"), "ExHSCode")[0]);
        }
    }
}
