/*
 * Saves a form's DataSet by taking a bill number and a server timestamp once and handing them,
 * with a per-row value, to row handlers for each child table. Tables 1 and 3–7 are processed
 * unconditionally, table 2 only after a Yes/No prompt. For each table-1 row, its FMasterID selects
 * matching rows in tables 5–7. Each table-1 row also gets product fields filled from a fetch of
 * its FProductDataUrl.
 */
using System;

using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace customs_bll
{
    public partial class CustomsLogic
    {
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="MySet">数据集</param>
        public void SaveAs(DataSet MySet)
        {
            // Accepting changes first marks every row Unchanged, so edits made later in this
            // method leave rows in the Modified state.
            MySet.AcceptChanges();

            //取得单据号
            Int64 ID = Op.GetTableId("KC_STOREUI");

            //取得系统时间
            string SystemDate = Op.GetServerDate().ToString("yyyy-MM-dd HH:mm:ss");

            //修改主表
            Row_Changed(MySet.Tables[0].Rows[0], ID, SystemDate);

            //修改 序列表
            foreach (DataRow myrow in MySet.Tables[1].Rows)
            {
                // Read as text and concatenated unquoted into the Select filters below, so it must
                // compare as a bare value, e.g. "FMasterID=12".
                string FMasterID = myrow["FMasterID"].ToString();

                //取得单据ID
                Int64 BillID = Op.GetTableId("KC_STOREUISAVE");

                // The row handler gets both this row's value and the shared bill number and
                // timestamp.
                Row_Changed(myrow, BillID, ID, SystemDate);

                string producturl = myrow["FProductDataUrl"].ToString();
                GetWebData getdata = new GetWebData();

                DataTable getdatatable = getdata.DataContent(producturl);
                if (getdatatable != null)
                {
                    // Only the first row of the fetched table is used, which requires at least one
                    // row.
                    DataRow getdatarow = getdatatable.Rows[0];
                    myrow["FProductData"] = getdatarow["数据"].ToString();

                    string getCode = getdatarow["HaveAGC1B4908DE022ED6D25B"].ToString();
                    // Only the exact text "false" maps to an empty string; any other value, such
                    // as "true", is copied as is.
                    if (getCode != "false")
                    {
                        myrow["FImgXXShow"] = getCode;
                    }
                    else
                    {
                        myrow["FImgXXShow"] = "";
                    }

                    myrow["FProductDataType"] = getdatarow["datatype"];
                }
                else
                {
                    // With no fetched data, all four product columns are blanked, including the
                    // URL itself.
                    myrow["FProductDataType"] = "";
                    myrow["FProductDataUrl"] = "";
                    myrow["FProductData"] = "";
                    myrow["FImgXXShow"] = "";
                }

                //修改HSCODE表
                DataRow[] HSCODE = MySet.Tables[5].Select("FMasterID=" + FMasterID, "FSEQID ASC");
                // Rows come sorted by FSEQID ascending, so Op.GetTableId is called in that order.
                foreach (DataRow Hsrow in HSCODE)
                {
                    Int64 HSID = Op.GetTableId("KC_STOREUISAVEHSCODE");
                    Row_HSCode(Hsrow, HSID.ToString(), BillID, ID, SystemDate);
                }
                //修改成分表
                DataRow[] chengfen = MySet.Tables[6].Select("FMasterID=" + FMasterID, "FSEQID ASC");
                foreach (DataRow crow in chengfen)
                {
                    Int64 chengfenID = Op.GetTableId("KC_STOREUISAVEINGRE");
                    Row_Ingred(crow, chengfenID.ToString(), BillID, ID, SystemDate);
                }
                //修改地区表
                DataRow[] diqu = MySet.Tables[7].Select("FMasterID=" + FMasterID, "FSEQID ASC");
                foreach (DataRow drow in diqu)
                {
                    Int64 diquID = Op.GetTableId("KC_STOREUISAVEORGPARTER");
                    Row_Orgparter(drow, diquID.ToString(), BillID, ID, SystemDate);
                }
            }

            //更改附件表
            if (MySet.Tables[2].Rows.Count > 0)
            {
                string Message = "没有检查到附件，是否继续提交该申请?";
                // The default button is No; answering No removes every row from table 2 rather
                // than marking them deleted.
                if (MessageBox.Show(Message, "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    foreach (DataRow svrow in MySet.Tables[2].Rows)
                    {
                        //取得单据ID
                        Int64 BillID = Op.GetTableId("KC_STOREUIACCS");

                        Row_Enclosure(svrow, ID, BillID);
                    }
                }
                else
                {
                    MySet.Tables[2].Rows.Clear();
                }
            }
            //更改厂区表
            foreach (DataRow Vserow in MySet.Tables[3].Rows)
            {
                //取得单据ID
                Int64 BillID = Op.GetTableId("KC_STOREUISAVEORGPARTER");   //使用与企业厂区相同的ID头

                // Table 3 rows get the bill number but not the timestamp.
                Row_FactoryPlace(Vserow, ID, BillID);
            }
            //更改备注表
            foreach (DataRow addrow in MySet.Tables[4].Rows)
            {
                //取得单据ID
                Int64 BillID = Op.GetTableId("KC_STOREUIADDRMK");

                // The remarks handler receives the timestamp, unlike the attachment and factory
                // handlers.
                Row_AddResome(addrow, BillID, ID, SystemDate);
            }
        }

    }
}
