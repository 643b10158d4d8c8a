/*
 * Builds and fills the DataTables behind a handbook customs document: one header table and two
 * detail tables that share the same columns. HandbookInsertRow creates the three-table set with
 * one new header row. HandbookInsertDetailRow and HandbookAddGoods add detail rows, and
 * HandbookCopyRows copies goods fields into them. HandbookRetrieveRow reloads the same three-table
 * shape, splitting customs_detail rows by comefrom 'CK' and 'DK'. HandbookSaveData assigns a bill
 * number when none is set and runs the SQL for all three tables in one Op.ExcStr call, so the
 * column names added by IniCustomsdetail must match what the insert and copy methods write.
 */
using GlobaVariable;
using System;
using System.Data;

namespace customs_bll
{
    public partial class CustomsLogic
    {
        /// <summary>
        ///  新建列表清单表
        /// </summary>
        /// <param name="arg_table"></param>
        public void IniCustomsdetail(DataTable arg_table)
        {

            // Columns are added to whatever table the caller passes, so calling this twice on one
            // table throws, because a DataColumnCollection rejects a duplicate name. The insert
            // methods fill this GUID-named column with the header's customs_id.
            arg_table.Columns.Add("1ea02430_e363_4e21_9f69_0ce98e886c33", System.Type.GetType("System.Int64"));
            arg_table.Columns.Add("object_id", System.Type.GetType("System.Int64"));
            arg_table.Columns.Add("customs_detail_id", System.Type.GetType("System.Int64"));
            arg_table.Columns.Add("customs_id", System.Type.GetType("System.Int64"));

            // table_type is Int64 and HandbookCopyRows fills it from the goods row's table_type,
            // so that source value must convert to a long or be DBNull.
            arg_table.Columns.Add("table_type", System.Type.GetType("System.Int64"));
            arg_table.Columns.Add("main11", System.Type.GetType("System.String"));
            // attribute12 and attribute07 are the only DateTime columns; HandbookCopyRows copies
            // attribute12 straight from the goods row, so that value must be a date or DBNull.
            arg_table.Columns.Add("attribute12", System.Type.GetType("System.DateTime"));
            arg_table.Columns.Add("calculation_parameter", System.Type.GetType("System.String"));
            arg_table.Columns.Add("main1", System.Type.GetType("System.String"));
            arg_table.Columns.Add("main2", System.Type.GetType("System.String"));

            arg_table.Columns.Add("main3", System.Type.GetType("System.String"));
            arg_table.Columns.Add("main4", System.Type.GetType("System.String"));
            arg_table.Columns.Add("main5", System.Type.GetType("System.String"));
            arg_table.Columns.Add("main7", System.Type.GetType("System.String"));
            arg_table.Columns.Add("main12", System.Type.GetType("System.String"));
            arg_table.Columns.Add("attribute01", System.Type.GetType("System.String"));

            arg_table.Columns.Add("customs_detail_type_object_id", System.Type.GetType("System.String"));
            arg_table.Columns.Add("main13", System.Type.GetType("System.String"));
            arg_table.Columns.Add("main6", System.Type.GetType("System.String"));
            arg_table.Columns.Add("main8", System.Type.GetType("System.String"));
            arg_table.Columns.Add("main9", System.Type.GetType("System.String"));
            arg_table.Columns.Add("attribute04", System.Type.GetType("System.String"));

            arg_table.Columns.Add("attribute13", System.Type.GetType("System.String"));
            arg_table.Columns.Add("attribute08", System.Type.GetType("System.String"));
            arg_table.Columns.Add("attribute09", System.Type.GetType("System.String"));
            arg_table.Columns.Add("attribute10", System.Type.GetType("System.String"));
            arg_table.Columns.Add("attribute11", System.Type.GetType("System.String"));
            arg_table.Columns.Add("attribute02", System.Type.GetType("System.String"));

            arg_table.Columns.Add("attribute06", System.Type.GetType("System.String"));
            arg_table.Columns.Add("attribute05", System.Type.GetType("System.String"));
            // comefrom holds the source tag passed by callers; HandbookRetrieveRow loads only
            // details tagged 'CK' or 'DK', one set per detail table.
            arg_table.Columns.Add("comefrom", System.Type.GetType("System.String"));
            arg_table.Columns.Add("main10", System.Type.GetType("System.String"));
            arg_table.Columns.Add("customs_code", System.Type.GetType("System.String"));
            arg_table.Columns.Add("attribute07", System.Type.GetType("System.DateTime"));
            arg_table.Columns.Add("main14", System.Type.GetType("System.String"));

            arg_table.Columns.Add("main15", System.Type.GetType("System.String"));
        }


        /// <summary>
        /// 新增报关单
        /// </summary>
        /// <param name="arg_type"></param>
        /// <returns>新增后的数据集</returns>
        public DataSet HandbookInsertRow(string arg_type)
        {
            long Tableid;

            // 取当前时间
            string DateTime = Op.GetServerDate().ToString("yyyy-MM-dd HH:mm:ss");
            // One server-time string, formatted as yyyy-MM-dd HH:mm:ss, is written to attribute06,
            // attribute02 and last_update_date, so all three start out identical.
            DataSet retDataSet = new DataSet();
            // 定义主表表体
            DataTable Table = new DataTable();
            DataTable dt1 = new DataTable();
            DataTable dt2 = new DataTable();
            // 初始化
            IniCustoms(Table);
            // Both detail tables get the detail schema, and no TableName is set on them here, so
            // they are reached by position (Tables[1], Tables[2]), as HandbookSaveData does.
            IniCustomsdetail(dt1);
            IniCustomsdetail(dt2);
            // 设置数据集合
            retDataSet.Tables.Add(Table);
            // Adding them in the order header, first detail, second detail matches
            // HandbookRetrieveRow and the Tables[0..2] indexes that HandbookSaveData relies on.
            retDataSet.Tables.Add(dt1);
            retDataSet.Tables.Add(dt2);
            DataRow Row = Table.NewRow();
            // 返回行对象id
            Tableid = Op.GetTableId(CusTmss.customs);
            // This id is the key HandbookSaveData passes to Op.SaveSql, and it is the value detail
            // rows later receive as customs_id.
            Row["customs_id"] = Tableid;
            Row["customs_type"] = arg_type;
            // customs_code is left unset, so HandbookSaveData fills it from Op.GetBillNo on the
            // first save.
            Row["main11"] = "1";
            Row["attribute06"] = DateTime;
            Row["attribute01"] = Var.Username;
            Row["status"] = "tmp";


            Row["attribute02"] = DateTime;
            Row["last_update_date"] = DateTime;
            // Only the header gets a row; both detail tables are returned empty.
            Table.Rows.Add(Row);

            return retDataSet;
        }
        /// <summary>
        /// 增加表体条目
        /// </summary>
        /// <param name="arg_table"></param>
        /// <param name="arg_customid"></param>
        /// <param name="index"></param>
        /// <param name="rowcount"></param>
        /// <param name="arg_stype"></param>
        /// <returns>新增行的位置</returns>
        public int HandbookInsertDetailRow(DataTable arg_table, long arg_customid, int index, int rowcount, string arg_stype)
        {
            int retint = 0;
            // Each call draws a fresh id and uses it for both customs_detail_id and object_id.
            long Tableid = Op.GetTableId(CusTmss.customsdetial);
            DataRow Row = arg_table.NewRow();
            Row["customs_id"] = arg_customid;
            Row["customs_detail_id"] = Tableid;
            // The GUID-named column repeats the header id, as in HandbookAddGoods.
            Row["1ea02430_e363_4e21_9f69_0ce98e886c33"] = arg_customid;
            Row["main11"] = "1";
            Row["object_id"] = Tableid;
            Row["comefrom"] = arg_stype;
            // rowcount is only tested against zero. An empty table puts the row at 0; otherwise it
            // goes just after index, so index 2 with rowcount 5 inserts at 3 and returns 3. If
            // index+1 exceeds the row count, InsertAt appends the row at the end.
            if (rowcount == 0)
            {
                retint = 0;
            }
            else
            {
                retint = index + 1;
            }
            arg_table.Rows.InsertAt(Row, retint);
            return retint;
        }
        /// <summary>
        /// 检索数据
        /// </summary>
        /// <param name="arg_customid"></param>
        /// <returns></returns>
        public DataSet HandbookRetrieveRow(long arg_customid)
        {
            // The id is a long rendered by ToString, so only digits and a sign reach the SQL text.
            // T2 and T3 differ only in comefrom, and details with any other comefrom value are not
            // loaded.
            string T1 = "select * from customs where customs_id = " + arg_customid.ToString();
            string T2 = "select * from customs_detail where customs_id = " + arg_customid.ToString() + " and comefrom = 'CK' order by index_no";
            string T3 = "select * from customs_detail where customs_id = " + arg_customid.ToString() + " and comefrom = 'DK' order by index_no";

            DataSet dst1 = new DataSet();
            // Copy gives each result a new DataTable owned by no DataSet, which Tables.Add needs.
            // The renames below then change only the copies.
            DataTable dt1 = Op.GetDt(T1).Copy();
            DataTable dt2 = Op.GetDt(T2).Copy();
            DataTable dt3 = Op.GetDt(T3).Copy();
            // The second and third tables get different CusTmss names, because a DataSet throws on
            // two tables with the same name.
            dt1.TableName = CusTmss.customs;
            dt2.TableName = CusTmss.customsdetial;
            dt3.TableName = CusTmss.customsdetailext;
            dst1.Tables.Add(dt1);
            dst1.Tables.Add(dt2);
            dst1.Tables.Add(dt3);
            return dst1;
        }
        /// <summary>
        /// 检索列表
        /// </summary>
        /// <param name="arg_type"></param>
        /// <param name="arg_where"></param>
        /// <returns></returns>
        public DataTable HandbookRetrieveList(string arg_type, string arg_where)
        {
            // arg_type is quoted with single quotes doubled, and null becomes an empty string.
            // arg_where is inserted as written before "and 1=1", so it must be a complete,
            // non-empty condition. Rows come back newest first by last_update_date.
            string T1 = @" select 
                        A.*  
						from customs A 
						where " + arg_where + @" 
						 and 1=1 
                        and A.customs_type = '" + (arg_type ?? "").Replace("'", "''") + @"'  
                        order by A.last_update_date desc";
            return Op.GetDt(T1);

        }

        /// <summary>
        /// 增加商品数据
        /// </summary>
        /// <param name="Arg_Table"></param>
        /// <param name="Arg_Currentrow"></param>
        /// <param name="Arg_customsid"></param>
        /// <param name="Arg_index"></param>
        /// <param name="Arg_SelectRow"></param>
        /// <param name="arg_stype"></param>
        /// <returns></returns>
        public int HandbookAddGoods(DataTable Arg_Table, DataRow Arg_Currentrow, long Arg_customsid, int Arg_index, DataRow[] Arg_SelectRow, string arg_stype)
        {
            // The first selected row overwrites the current row and each further row becomes a new
            // appended row. Three selected rows fill the current row, append two rows and return
            // 3; an empty array returns 0 and changes nothing.
            int i_return = 0;
            DataRow newRow = null;
            long Tableid;
            foreach (DataRow Row in Arg_SelectRow)
            {
                i_return++;
                if (i_return == 1)
                {
                    HandbookCopyRows(Row, Arg_Currentrow, arg_stype);
                    continue;
                }
                else
                {
                    // Added rows get a fresh detail id and the header id, and they are appended at
                    // the end of the table rather than next to the current row.
                    Tableid = Op.GetTableId(CusTmss.customsdetial);
                    newRow = Arg_Table.NewRow();
                    newRow["customs_id"] = Arg_customsid;
                    newRow["customs_detail_id"] = Tableid;
                    newRow["object_id"] = Tableid;
                    newRow["1ea02430_e363_4e21_9f69_0ce98e886c33"] = Arg_customsid;
                    HandbookCopyRows(Row, newRow, arg_stype);
                    Arg_Table.Rows.Add(newRow);
                }
            }
            return i_return;

        }
        /// <summary>
        /// 增加商品数据
        /// </summary>
        /// <param name="Arg_Table"></param>
        /// <param name="Arg_Currentrow"></param>
        /// <param name="Arg_customsid"></param>
        /// <param name="Arg_index"></param>
        /// <param name="Arg_SelectRow"></param>
        /// <param name="arg_type"></param>
        /// <param name="is_history"></param>
        /// <returns></returns>
        public int AddGoods(DataTable Arg_Table, DataRow Arg_Currentrow, long Arg_customsid, int Arg_index, DataRow[] Arg_SelectRow, string arg_type, bool is_history)
        {
            // This follows the same pattern as HandbookAddGoods, with CopyRows doing each copy;
            // CopyRows also receives the target table, arg_type and is_history.
            int i_return = 0;
            DataRow newRow = null;
            long Tableid;
            foreach (DataRow Row in Arg_SelectRow)
            {
                i_return++;
                if (i_return == 1)
                {
                    CopyRows(Arg_Table, Row, Arg_Currentrow, arg_type, is_history);
                    continue;
                }
                else
                {
                    // Each added row gets its own fresh id for both customs_detail_id and
                    // object_id.
                    Tableid = Op.GetTableId(CusTmss.customsdetial);
                    newRow = Arg_Table.NewRow();
                    newRow["customs_id"] = Arg_customsid;
                    newRow["customs_detail_id"] = Tableid;
                    newRow["object_id"] = Tableid;
                    newRow["1ea02430_e363_4e21_9f69_0ce98e886c33"] = Arg_customsid;
                    CopyRows(Arg_Table, Row, newRow, arg_type, is_history);
                    Arg_Table.Rows.Add(newRow);
                }
            }
            return i_return;

        }


        /// <summary>
        /// 复制商品到表体
        /// </summary>
        /// <param name="Arg_FromRow"></param>
        /// <param name="Arg_ToRow"></param>
        /// <returns></returns>
        public int HandbookCopyRows(DataRow Arg_FromRow, DataRow Arg_ToRow, string Arg_type)
        {
            // The method always returns 0. The source row must have every column read below, or
            // the DataRow indexer throws partway through, leaving the target partly filled.
            int iret_code = 0;
            Arg_ToRow["table_type"] = Arg_FromRow["table_type"];
            Arg_ToRow["attribute13"] = Arg_FromRow["attribute13"];
            Arg_ToRow["attribute08"] = Arg_FromRow["attribute08"];
            // This field is mapped across names: the source's entry_date lands in attribute10, a
            // String column.
            Arg_ToRow["attribute10"] = Arg_FromRow["entry_date"];
            Arg_ToRow["main7"] = Arg_FromRow["main7"];
            Arg_ToRow["main8"] = Arg_FromRow["main8"];
            Arg_ToRow["main9"] = Arg_FromRow["main9"];
            Arg_ToRow["attribute04"] = Arg_FromRow["attribute04"];

            Arg_ToRow["main3"] = Arg_FromRow["main3"];
            Arg_ToRow["main4"] = Arg_FromRow["main4"];
            Arg_ToRow["customs_detail_type_object_id"] = Arg_FromRow["customs_detail_type_object_id"];
            Arg_ToRow["main13"] = Arg_FromRow["main13"];
            Arg_ToRow["main6"] = Arg_FromRow["main6"];
            Arg_ToRow["main12"] = Arg_FromRow["main12"];
            Arg_ToRow["attribute01"] = Arg_FromRow["attribute01"];

            Arg_ToRow["calculation_parameter"] = Arg_FromRow["calculation_parameter"];  // 计算参数
            Arg_ToRow["main1"] = Arg_FromRow["main1"];
            Arg_ToRow["main5"] = Arg_FromRow["main5"];
            Arg_ToRow["main2"] = Arg_FromRow["main2"];
            Arg_ToRow["attribute09"] = Arg_FromRow["attribute09"];
            // comefrom comes from the caller's tag rather than the source row, which decides which
            // detail set HandbookRetrieveRow reloads it into.
            Arg_ToRow["comefrom"] = Arg_type;

            // goods_code is the other renamed field; main11 is then forced to "1", as every insert
            // path does.
            Arg_ToRow["main10"] = Arg_FromRow["goods_code"];
            Arg_ToRow["attribute11"] = Arg_FromRow["attribute11"];
            Arg_ToRow["attribute12"] = Arg_FromRow["attribute12"];
            Arg_ToRow["main11"] = "1";
            return iret_code;


        }
        /// <summary>
        /// 保存数据
        /// </summary>
        /// <param name="arg_set"></param>
        /// <param name="Arg_type"></param>
        public int HandbookSaveData(DataSet arg_set, string Arg_type)
        {
            int iret_code = 0;
            string strSql = "";
            // Tables[0] must hold a row whose customs_id parses as a long; otherwise this throws
            // before any SQL is built.
            long customsid = long.Parse(arg_set.Tables[0].Rows[0]["customs_id"].ToString());
            // DBNull and an empty string both count as no code. In either case
            // Op.GetBillNo(Arg_type) writes a number into the row before the header SQL is
            // generated, so the number is saved along with the header.
            string customscode = arg_set.Tables[0].Rows[0]["customs_code"] != DBNull.Value ? arg_set.Tables[0].Rows[0]["customs_code"].ToString() : "";
            if (customscode == "")
            {
                arg_set.Tables[0].Rows[0]["customs_code"] = Op.GetBillNo(Arg_type);
            }
            // 表头
            strSql = Op.SaveSql(arg_set.Tables[0], CusTmss.customs, "customs_id");
            // 表体
            strSql += Op.SaveSql(arg_set.Tables[1], CusTmss.customsdetial, "customs_detail_id");

            // 扩展表
            strSql += Op.SaveSql(arg_set.Tables[2], CusTmss.customsdetial, "customs_detail_id");

            // All generated statements are joined and run in one Op.ExcStr call; if every SaveSql
            // result is empty, nothing runs and 0 is returned.
            if (strSql.Length > 0)
            {
                iret_code = Op.ExcStr(strSql);
            }
            return iret_code;

        }



    }
}
