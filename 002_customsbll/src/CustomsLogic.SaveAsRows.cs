/*
 * These helpers overwrite key columns of a single DataRow in place so it can be saved as a copy
 * under new ids. Each one sets FID and, depending on the table, FMasterID, FEntryID and FDate. The
 * caller supplies the ids and keeps the order of header, sequence and child rows consistent.
 */
using System.Data;

namespace customs_bll
{
    public partial class CustomsLogic
    {
        // SaveAs(DataSet) 另存备案：每行换上新单据号，FID 为本行号，FMasterID 为主表号，
        // FEntryID 为所属序列行号，FDate 为另存时间。

        /// <summary>
        /// 修改主表
        /// </summary>
        private void Row_Changed(DataRow arg_row, long arg_id, string arg_date)
        {
            // Header rows only get the new bill id and the save time.
            arg_row["FID"] = arg_id;
            arg_row["FDate"] = arg_date;
        }

        /// <summary>
        /// 修改序列表
        /// </summary>
        private void Row_Changed(DataRow arg_row, long arg_billid, long arg_id, string arg_date)
        {
            // arg_billid becomes the row's own FID, and arg_id links the row to the new header.
            arg_row["FID"] = arg_billid;
            arg_row["FMasterID"] = arg_id;
            arg_row["FDate"] = arg_date;
        }

        /// <summary>
        /// 修改HSCODE表
        /// </summary>
        private void Row_HSCode(DataRow arg_row, string arg_newid, long arg_billid, long arg_id, string arg_date)
        {
            // Here FID is a string id supplied by the caller, while FEntryID links the row to its
            // parent sequence row.
            arg_row["FID"] = arg_newid;
            arg_row["FEntryID"] = arg_billid;
            arg_row["FMasterID"] = arg_id;
            arg_row["FDate"] = arg_date;
        }

        /// <summary>
        /// 修改成分表
        /// </summary>
        private void Row_Ingred(DataRow arg_row, string arg_newid, long arg_billid, long arg_id, string arg_date)
        {
            arg_row["FID"] = arg_newid;
            arg_row["FEntryID"] = arg_billid;
            arg_row["FMasterID"] = arg_id;
            arg_row["FDate"] = arg_date;
        }

        /// <summary>
        /// 修改地区表
        /// </summary>
        private void Row_Orgparter(DataRow arg_row, string arg_newid, long arg_billid, long arg_id, string arg_date)
        {
            arg_row["FID"] = arg_newid;
            arg_row["FEntryID"] = arg_billid;
            arg_row["FMasterID"] = arg_id;
            arg_row["FDate"] = arg_date;
        }

        /// <summary>
        /// 修改附件表
        /// </summary>
        private void Row_Enclosure(DataRow arg_row, long arg_id, long arg_billid)
        {
            // arg_id is the header link and arg_billid the row id, the reverse of Row_Changed's
            // argument names. No FDate is set.
            arg_row["FID"] = arg_billid;
            arg_row["FMasterID"] = arg_id;
        }

        /// <summary>
        /// 修改厂区表
        /// </summary>
        private void Row_FactoryPlace(DataRow arg_row, long arg_id, long arg_billid)
        {
            arg_row["FID"] = arg_billid;
            arg_row["FMasterID"] = arg_id;
        }

        /// <summary>
        /// 修改备注表
        /// </summary>
        private void Row_AddResome(DataRow arg_row, long arg_billid, long arg_id, string arg_date)
        {
            // Remark rows use the same three columns as sequence rows.
            Row_Changed(arg_row, arg_billid, arg_id, arg_date);
        }
    }
}
