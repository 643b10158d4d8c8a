/*
 * Builds customs declaration messages from DataSet tables that are read by position, writes each
 * as a UTF-8 XML file and then packs the file into a zip archive through FileZip. WriteToSwXml,
 * WriteSingleXML, WriteSingleB1XML and WriteRoadXML all follow the same pattern. Each opens an
 * XmlTextWriter on the target path, writes a fixed element layout one table at a time and closes
 * the writer before zipping. If any step throws, it prints the exception message and returns
 * false. Extra rows and code translations come from the database through CallService, using SQL
 * built with string.Format. The remaining members convert between DataTable and XML text, show
 * parsed BCI fields in message boxes, inflate gzip attachments to disk and wrap strings in UTF-8
 * Base64.
 */
using System;
using System.Data;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Linq;
using System.Text;
using System.IO.Compression;

namespace customs_bll
{
    /// <summary>
    /// 生成发送的xml文件
    /// </summary>
    public class OparateXML
    {
        /// <summary>
        /// 把DataSet写入xml文件中
        /// </summary>
        /// <param name="arg_customsid"></param>
        /// <param name="ds"></param>
        /// <param name="XmlDire"></param>
        /// <param name="ClientSeqNo"></param>
        /// <param name="zipfilename"></param>
        public bool WriteToSwXml(long arg_customsid, DataSet ds, string XmlDire,string ClientSeqNo,string zipfilename)
        {

            // The XML is named after ClientSeqNo inside XmlDire. For example, XmlDire "D:\out" and
            // ClientSeqNo "A1" give "D:\out\A1.xml", and an existing file of that name is
            // overwritten.
            string filename = Path.Combine(XmlDire, ClientSeqNo + ".xml");
            // The writer is created before the try so the catch can close it. If the path cannot
            // be opened, the constructor throws outside the try, so that failure reaches the
            // caller instead of returning false.
            XmlTextWriter textWriter = new XmlTextWriter(filename, System.Text.Encoding.GetEncoding("UTF-8"));

            try
            {

                // Indentation only affects layout; text passed to WriteRaw and WriteCData below is
                // written exactly as given.
                textWriter.Formatting = Formatting.Indented;                
                textWriter.WriteStartDocument();
                textWriter.WriteStartElement("Root");
                // The msg namespace is only declared as an attribute; no element below is written
                // with that prefix.
                textWriter.WriteAttributeString("xmlns:msg", "http://www.chinaport.gov.cn/");
                #region 企业报文头
                textWriter.WriteStartElement("Forms");
                for (int i = 0; i < ds.Tables[1].Rows.Count; i++)
                {
                    for (int k = 0; k < ds.Tables[1].Columns.Count; k++)
                    {
                        textWriter.WriteElementString(ds.Tables[1].Columns[k].ColumnName, ds.Tables[1].Rows[i][k].ToString());
                    }
                   
                }
               
                textWriter.WriteEndElement();
                #endregion
                #region//tb_decmaindata表数据
                textWriter.WriteStartElement("DecForms");
                // Table 2 holds the declaration forms. Each row becomes one DecForm whose child
                // element names are the column names.
                for (int i = 0; i < ds.Tables[2].Rows.Count; i++)
                {

                    textWriter.WriteStartElement("DecForm");
                    for (int k = 0; k < ds.Tables[2].Columns.Count; k++)
                    {
                        //dcd_id 单独成<DecData>
                        string strcol = ds.Tables[2].Columns[k].ColumnName;
                        // CUSTOMSDETAILID is not written as a field. It only keys the goods query
                        // below, whose rows nest under this form's DecData.
                        if (strcol != "CUSTOMSDETAILID")
                        {
                            textWriter.WriteElementString(strcol, ds.Tables[2].Rows[i][k].ToString());   
                        } 
                    }
                    string strCustomsDetailID = ds.Tables[2].Rows[i]["CUSTOMSDETAILID"].ToString();

                    // This runs one database query per form row. The tb_decdata rows come back
                    // ordered by gname, so the DecDataForm entries appear in that order.
                    DataTable dtDecData = GetDecGoods(strCustomsDetailID);                    
                    textWriter.WriteStartElement("DecData");
                    for (int n = 0; n < dtDecData.Rows.Count; n++)
                    { 
                        textWriter.WriteStartElement("DecDataForm");
                        for (int j = 0; j < dtDecData.Columns.Count; j++)
                        {                          
                            textWriter.WriteElementString(dtDecData.Columns[j].ColumnName, dtDecData.Rows[n][j].ToString());
                        }
                        textWriter.WriteEndElement();
                    }
                    textWriter.WriteEndElement();
                    // The end before this one closes DecData, and this one closes DecForm.
                    // XmlTextWriter always closes the innermost open element, so the number of
                    // ends decides the nesting.
                    textWriter.WriteEndElement();
                }               
                textWriter.WriteEndElement();
                #endregion
                #region//tb_decinvoice
                // Each table 3 invoice row becomes one DecInvoiceNoForm under DecInvoiceNo.
                textWriter.WriteStartElement("DecInvoiceNo");
                for (int i = 0; i < ds.Tables[3].Rows.Count; i++)
                {
                    textWriter.WriteStartElement("DecInvoiceNoForm");
                    for (int j = 0; j < ds.Tables[3].Columns.Count; j++)
                    {
                        textWriter.WriteElementString(ds.Tables[3].Columns[j].ColumnName, ds.Tables[3].Rows[i][j].ToString());
                    }
                    textWriter.WriteEndElement();
                   
                }
                textWriter.WriteEndElement();
                #endregion

                #region //tb_dechead
                textWriter.WriteStartElement("DecHeads");
                for (int i = 0; i < ds.Tables[4].Rows.Count; i++)
                {
                    textWriter.WriteStartElement("DecHeadsForm");
                    for (int j = 0; j < ds.Tables[4].Columns.Count; j++)
                    {
                        textWriter.WriteStartElement(ds.Tables[4].Columns[j].ColumnName);
                        string strCol = ds.Tables[4].Rows[i][j].ToString();
                        // Head values never go through WriteString. A value containing <, > or &
                        // goes into a CDATA section so those characters stay literal; any other
                        // value is emitted with WriteRaw exactly as stored. For example, "A&B"
                        // becomes <![CDATA[A&B]]> and "ABC" is written as bare text. A value
                        // containing "]]>" makes WriteCData throw, which ends in the catch with
                        // false.
                        if (strCol.Contains("<") || strCol.Contains(">") || strCol.Contains("&"))
                        {
                            textWriter.WriteCData(strCol);
                        }
                        else
                        {
                            textWriter.WriteRaw(strCol);
                        }
                        textWriter.WriteEndElement();
                       
                    }
                    textWriter.WriteEndElement();
                }
                textWriter.WriteEndElement();
                #endregion

                #region 关联关系
               // Relations are looked up by matching the customs id against decd_id. Because of
               // the left join, a header row is still returned when no relation with code '16'
               // exists; its five fields are then DBNull, and their ToString gives empty text.
               DataTable dtEcoRelation = EcoRelation(arg_customsid.ToString());
               // With no rows nothing is written, so the EcoRelations element is absent rather
               // than empty.
               if(dtEcoRelation.Rows.Count > 0)
               {
                   for (int i = 0; i < dtEcoRelation.Rows.Count; i++)
                   {
                       // Unlike the other sections there is no enclosing element: each relation
                       // row becomes its own EcoRelations element directly under Root.
                       textWriter.WriteStartElement("EcoRelations");
                       string strRelationcode = dtEcoRelation.Rows[i]["RELATIONCODE"].ToString();//对应企业
                       string strRelationname = dtEcoRelation.Rows[i]["RELATIONNAME"].ToString();//企业名称
                       string strRelationcountry = dtEcoRelation.Rows[i]["RELATIONCOUNTRY"].ToString();//国别
                       string strTradecode = dtEcoRelation.Rows[i]["TRADECODE"].ToString();//经营单位机器注册编号
                       string strTradename = dtEcoRelation.Rows[i]["TRADENAME"].ToString();// 经营单位企业名称
                       // RELATIONCODE, RELATIONCOUNTRY and TRADECODE are written raw and
                       // RELATIONNAME as CDATA. Only TRADENAME goes through WriteString and so
                       // gets entity escaping.
                       textWriter.WriteStartElement("RELATIONCODE");
                       textWriter.WriteRaw(strRelationcode);
                       textWriter.WriteEndElement();
                       textWriter.WriteStartElement("RELATIONNAME");
                       textWriter.WriteCData(strRelationname);
                       textWriter.WriteEndElement();
                       textWriter.WriteStartElement("RELATIONCOUNTRY");
                       textWriter.WriteRaw(strRelationcountry);
                       textWriter.WriteEndElement();
                       textWriter.WriteStartElement("TRADECODE");
                       textWriter.WriteRaw(strTradecode);
                       textWriter.WriteEndElement();
                       textWriter.WriteStartElement("TRADENAME");
                       textWriter.WriteString(strTradename);
                       textWriter.WriteEndElement();
                       textWriter.WriteEndElement();
                   }
               }
                
                #endregion

                #region //tb_cop
                textWriter.WriteStartElement("DecLists");
                // Table 5 is flattened the same way as Forms: all columns of all rows go straight
                // under DecLists.
                for (int i = 0; i < ds.Tables[5].Rows.Count; i++)
                {
                    for (int k = 0; k < ds.Tables[5].Columns.Count; k++)
                    {
                        textWriter.WriteElementString(ds.Tables[5].Columns[k].ColumnName, ds.Tables[5].Rows[i][k].ToString());
                    }
                }               
                textWriter.WriteEndElement();
                #endregion

                #region //tb_decminufact
                textWriter.WriteStartElement("DecMinufacts");
                // Each table 6 row is wrapped in its own DecMinufactsForm, with one element per
                // column.
                for (int i = 0; i < ds.Tables[6].Rows.Count; i++)
                {
                    textWriter.WriteStartElement("DecMinufactsForm");
                    for(int j=0; j<ds.Tables[6].Columns.Count; j++)                    
                    {
                        textWriter.WriteElementString(ds.Tables[6].Columns[j].ColumnName, ds.Tables[6].Rows[i][j].ToString());
                    }
                    textWriter.WriteEndElement();
                }
                textWriter.WriteEndElement();
                #endregion

                #region //tb_decpack
                textWriter.WriteStartElement("DecPacks");
                // Table 7 rows are packing records, one DecPacksForm each.
                for (int i = 0; i < ds.Tables[7].Rows.Count; i++)
                {                   
                    textWriter.WriteStartElement("DecPacksForm");
                    for (int j = 0; j < ds.Tables[7].Columns.Count; j++)
                    {
                        textWriter.WriteElementString(ds.Tables[7].Columns[j].ColumnName, ds.Tables[7].Rows[i][j].ToString());
                    }
                    textWriter.WriteEndElement();
                }
                textWriter.WriteEndElement();
                #endregion

                #region //tb_decpayway
                textWriter.WriteStartElement("DecPayWays");
                // Table 8 rows are payment records, one DecPayWaysForm each.
                for (int i = 0; i < ds.Tables[8].Rows.Count; i++)
                {
                    textWriter.WriteStartElement("DecPayWaysForm");
                    for (int j = 0; j < ds.Tables[8].Columns.Count; j++)
                    {
                        textWriter.WriteElementString(ds.Tables[8].Columns[j].ColumnName, ds.Tables[8].Rows[i][j].ToString());
                    }
                    textWriter.WriteEndElement();
                }
                textWriter.WriteEndElement();
                #endregion

                #region //tb_devices
                // Table 9 rows are flattened directly under DecPly, with no per-row wrapper.
                textWriter.WriteStartElement("DecPly");
                for (int i = 0; i < ds.Tables[9].Rows.Count; i++)
                {
                    for (int k = 0; k < ds.Tables[9].Columns.Count; k++)
                    {
                        textWriter.WriteElementString(ds.Tables[9].Columns[k].ColumnName, ds.Tables[9].Rows[i][k].ToString());
                    }
                }
                textWriter.WriteEndElement();
                #endregion

                #region //tb_attach
                for (int i = 0; i < ds.Tables[10].Rows.Count; i++)
                {
                    textWriter.WriteStartElement("FilesForm");
                    for (int j = 0; j < ds.Tables[10].Columns.Count; j++)
                    {
                        textWriter.WriteElementString(ds.Tables[10].Columns[j].ColumnName, ds.Tables[10].Rows[i][j].ToString());
                    }
                    textWriter.WriteEndElement();
                }
                #endregion
                 #region//tb_markdata 标记唛码
                textWriter.WriteStartElement("DecMarkLobs");
                // Each mark row becomes a DecMarkLobsForm under DecMarkLobs.
                for (int i = 0; i < ds.Tables[11].Rows.Count; i++)
                {
                    textWriter.WriteStartElement("DecMarkLobsForm");
                    for (int j = 0; j < ds.Tables[11].Columns.Count; j++)
                    {
                        textWriter.WriteElementString(ds.Tables[11].Columns[j].ColumnName, ds.Tables[11].Rows[i][j].ToString());
                    }
                    textWriter.WriteEndElement();
                }
                textWriter.WriteEndElement();
                #endregion
                #region /*dec_lob_data基因多态性检验菌种data表*/
                // Lob rows are fetched from the database by customs id rather than taken from the
                // DataSet.
                DataTable dtDecLobData = DecMarkLob(arg_customsid.ToString());
                textWriter.WriteStartElement("DecLobData");
                for (int i = 0; i < dtDecLobData.Rows.Count; i++)
                {
                    textWriter.WriteStartElement("DecLobDataForm");
                    for (int j = 0; j < dtDecLobData.Columns.Count; j++)
                    {
                        string strValue = "";
                        string strColumnName = dtDecLobData.Columns[j].ColumnName;
                        // LOBDATA holds binary content, so it is Base64-encoded to fit in element
                        // text. The cast requires a byte array; a DBNull value there throws, which
                        // ends in the catch with false.
                        if (strColumnName == "LOBDATA")
                        {
                            strValue = Convert.ToBase64String((byte[])dtDecLobData.Rows[i][j]);
                        }
                        else
                        {
                            strValue = dtDecLobData.Rows[i][j].ToString();
                        }
                        textWriter.WriteElementString(strColumnName, strValue);
                    }
                    textWriter.WriteEndElement();
                }
                textWriter.WriteEndElement();
                #endregion
                #region /*dec_cop_limit 随附单据信息表*/
                // Limit rows are queried by customs id, and each one becomes a generic Row element
                // holding all of its columns.
                DataTable dtDecCopLimit = DecCopLimit(arg_customsid.ToString());
                textWriter.WriteStartElement("DecCopLimit");
                for (int i = 0; i < dtDecCopLimit.Rows.Count; i++) 
                {
                    textWriter.WriteStartElement("Row");
                    for (int j = 0; j < dtDecCopLimit.Columns.Count; j++) 
                    {
                        textWriter.WriteElementString(dtDecCopLimit.Columns[j].ColumnName, dtDecCopLimit.Rows[i][j].ToString());
                    }
                    textWriter.WriteEndElement();
                }
                textWriter.WriteEndElement();
                                
                #endregion
               
                // Row 0 of table 1 decides whether the inventory sections follow. Only the exact
                // value "I" adds them; any other value leaves tables 12 to 15 unread, so the
                // DataSet may then lack them.
                string strMessageBusinessType = ds.Tables[1].Rows[0]["messageBusinessType"].ToString();
                if (strMessageBusinessType == "I")//转入
                {
                    #region//tb_inventory 表体数据
                    // Table 12 columns are flattened under DecInventory.
                    textWriter.WriteStartElement("DecInventory");
                    for (int i = 0; i < ds.Tables[12].Rows.Count; i++)
                    {
                        for (int k = 0; k < ds.Tables[12].Columns.Count; k++)
                        {
                            textWriter.WriteElementString(ds.Tables[12].Columns[k].ColumnName, ds.Tables[12].Rows[i][k].ToString());
                        }
                    }
                    textWriter.WriteEndElement();
                    #endregion

                    #region//tb_inventory表头数据
                    // This is a second element named DecForm, placed directly under Root with
                    // table 13 flattened into it. It is separate from the DecForm entries inside
                    // DecForms.
                    textWriter.WriteStartElement("DecForm");
                    for (int i = 0; i < ds.Tables[13].Rows.Count; i++)
                    {
                        for (int k = 0; k < ds.Tables[13].Columns.Count; k++)
                        {
                            textWriter.WriteElementString(ds.Tables[13].Columns[k].ColumnName, ds.Tables[13].Rows[i][k].ToString());
                        }
                    }
                    textWriter.WriteEndElement();
                    #endregion 

                    #region//tb_inventory_dbLimit 随附单据
                    textWriter.WriteStartElement("DecLimitForm");
                    // Each table 14 row becomes one DecLimit inside DecLimitForm.
                    for (int i = 0; i < ds.Tables[14].Rows.Count; i++)
                    {
                        textWriter.WriteStartElement("DecLimit");
                        for (int k = 0; k < ds.Tables[14].Columns.Count; k++)
                        {
                            textWriter.WriteElementString(ds.Tables[14].Columns[k].ColumnName, ds.Tables[14].Rows[i][k].ToString());
                        }
                        textWriter.WriteEndElement();                       
                    }
                    textWriter.WriteEndElement();
                    #endregion

                    #region//tb_inventory_dbLob 菌种数据表
                    textWriter.WriteStartElement("DecLobForm");
                    // Each table 15 row becomes one DecLob inside DecLobForm.
                    for (int i = 0; i < ds.Tables[15].Rows.Count; i++)
                    {
                        textWriter.WriteStartElement("DecLob");
                        for (int k = 0; k < ds.Tables[15].Columns.Count; k++)
                        {
                            textWriter.WriteElementString(ds.Tables[15].Columns[k].ColumnName, ds.Tables[15].Rows[i][k].ToString());
                        }
                        textWriter.WriteEndElement();                        
                    }
                    textWriter.WriteEndElement();
                    #endregion
                   
                }
                // This closes Root. WriteEndDocument then finishes the document, and Close flushes
                // it to disk; that must happen before the file is handed to ZipFile.
                textWriter.WriteEndElement();

                textWriter.WriteEndDocument();
                textWriter.Close();

                #region 压缩xml文件
                // The archive always starts with the XML file, followed by any attachments that
                // were restored with content.
                FileZip fzip = new FileZip();
                List<string> sZipFiles = new List<string>();
                sZipFiles.Add(filename);

                CallService DA = new CallService();
                for (int i = 0; i < ds.Tables[10].Rows.Count; i++)
                {
                    string strAttachName = ds.Tables[10].Rows[i]["FILENAME"].ToString();
                    // Each attachment is fetched by name as a gzip byte array, which Decompress
                    // inflates with GZipStream. The result is written into XmlDire under the
                    // attachment's own name, overwriting any file of that name, and is added to
                    // the archive only when the file is not empty.
                    byte[] byteAttach = DA.Compress("ATTACHFILE", strAttachName);
                    string strAttachFile = Path.Combine(XmlDire, strAttachName);
                    int nLength = Decompress(byteAttach, strAttachFile);
                    if (nLength > 0)
                    {
                        sZipFiles.Add(strAttachFile);
                    }
                }

                // zipfilename is used as the full archive path. The XML and the inflated
                // attachments remain in XmlDire after zipping.
                fzip.ZipFile(sZipFiles.ToArray(), zipfilename);
                #endregion

            }
            catch (Exception exp)
            {
                // On failure the partially written XML is closed but left on disk. Returning false
                // is the only failure signal, and the message goes to the console.
                textWriter.Close();
                Console.WriteLine(exp.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 更进二级报文要求做修改
        /// </summary> 
        /// <param name="ds"></param>
        /// <param name="filename"></param>
        public bool WriteSingleXML(DataSet ds, string filename, string zipfilename)
        {
            // This uses the same writer pattern as WriteToSwXml, but the caller supplies the full
            // XML path. On success the XML is deleted after zipping, so only the archive remains.
            XmlTextWriter textWriter = new XmlTextWriter(filename, System.Text.Encoding.GetEncoding("UTF-8"));

            try
            {
                textWriter.Formatting = Formatting.Indented;
                textWriter.WriteStartDocument();

                textWriter.WriteStartElement("Root");
                textWriter.WriteAttributeString("xmlns:msg", "http://www.chinaport.gov.cn/");
                // xsi is declared here so the xsi:type attributes written below can use the
                // prefix.
                textWriter.WriteAttributeString("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");

                textWriter.WriteStartElement("Forms");
                textWriter.WriteStartElement("Form");
                textWriter.WriteAttributeString("xsi:type", "CEB603StoreLader");
                textWriter.WriteEndElement();

                textWriter.WriteStartElement("DataForms");
                textWriter.WriteAttributeString("xsi:type", "CEB603DataForms");
                textWriter.WriteEndElement();

                textWriter.WriteStartElement("Data");
                textWriter.WriteAttributeString("xsi:type", "CEB603DataData");
                textWriter.WriteStartElement("DataItem");
                textWriter.WriteAttributeString("xsi:type", "CEB603DataItem");
                textWriter.WriteEndElement();
                textWriter.WriteElementString("DataFileList", "");
                textWriter.WriteEndElement();
                textWriter.WriteEndElement();

                textWriter.WriteElementString("FileList","");

                textWriter.WriteStartElement("StoreDocumentBodyData");
                textWriter.WriteElementString("Head", "");
                textWriter.WriteEndElement();

                textWriter.WriteStartElement("CEB603DataForm");
                textWriter.WriteStartElement("CEB603Data");
                textWriter.WriteStartElement("CEB603Master");
             
                // Table 1 rows are flattened into CEB603Master. Columns whose text is empty are
                // skipped entirely, so a missing element means an empty or null value; a row whose
                // second column is empty writes only its first column's element.
                for (int i = 0; i < ds.Tables[1].Rows.Count; i++)
                {
                    for (int k = 0; k < ds.Tables[1].Columns.Count; k++)
                    {

                        string strValue = ds.Tables[1].Rows[i][k].ToString();
                        if (strValue != "")
                        {
                            textWriter.WriteElementString(ds.Tables[1].Columns[k].ColumnName, strValue);
                        }
                        
                    }
                }
                
                textWriter.WriteEndElement();

                textWriter.WriteStartElement("CEB603Lists");
                textWriter.WriteStartElement("CEB603List");
                for (int i = 0; i < ds.Tables[2].Rows.Count; i++)
                {
                    for (int k = 0; k < ds.Tables[2].Columns.Count; k++)
                    {
                        string strValue = ds.Tables[2].Rows[i][k].ToString();
                        if (strValue != ""){
                            textWriter.WriteElementString(ds.Tables[2].Columns[k].ColumnName, strValue);   
                        }
                    }
                }
                
                textWriter.WriteEndElement();

                textWriter.WriteStartElement("CEB603Gz");
                textWriter.WriteStartElement("CEB603Gzs");
                textWriter.WriteStartElement("CEB603Gz");
                for (int i = 0; i < ds.Tables[3].Rows.Count; i++)
                {
                    for (int k = 0; k < ds.Tables[3].Columns.Count; k++)
                    {
                        string strValue = ds.Tables[3].Rows[i][k].ToString();
                        if (strValue != "")
                        {
                            textWriter.WriteElementString(ds.Tables[3].Columns[k].ColumnName, strValue);
                        }
                    }
                }
                textWriter.WriteEndElement();


                // Each table 4 row becomes a CEB603Gzs nested inside the outer CEB603Gzs, again
                // skipping empty values.
                for(int i=0;i<ds.Tables[4].Rows.Count;i++)
                {
                     textWriter.WriteStartElement("CEB603Gzs");
                  for (int j = 0; j < ds.Tables[4].Columns.Count; j++)
                    {
                        string strValue = ds.Tables[4].Rows[i][j].ToString();
                        if (strValue != "")
                        {
                            textWriter.WriteElementString(ds.Tables[4].Columns[j].ColumnName, strValue);
                        }
                    }
                    textWriter.WriteEndElement();
                }



                // Table 5 row 0 must exist. Its NOTE value is written into the document and also
                // decides whether CEB603Note is added.
                string note = ds.Tables[5].Rows[0]["NOTE"].ToString();

                textWriter.WriteElementString("NOTE", ds.Tables[5].Rows[0]["NOTE"].ToString());
                textWriter.WriteElementString("NOTEPACK", ds.Tables[5].Rows[0]["NOTEPACK"].ToString());
                textWriter.WriteEndElement();                
                textWriter.WriteElementString("InwardGzInfo",ds.Tables[5].Rows[0]["InwardGzInfo"].ToString());
                textWriter.WriteEndElement();

                // Only the exact value "N" adds the fixed CEB603Note block, which lands inside
                // CEB603Lists after the Gz section.
                if (note == "N")
                {
                    textWriter.WriteStartElement("CEB603Note");
                    textWriter.WriteElementString("NoteS", "不设立账册备案");
                    textWriter.WriteElementString("EnterpriseManagerTrack", "");
                    textWriter.WriteElementString("ChainManagerLimit", "");
                    textWriter.WriteElementString("Chains", "");                   
                    textWriter.WriteElementString("NoteSDataType", "CEB603DataData");
                    textWriter.WriteEndElement();
                }
                               
                // These three ends close CEB603Lists, CEB603Data and CEB603DataForm, and
                // WriteEndDocument closes Root.
                textWriter.WriteEndElement();
                textWriter.WriteEndElement();
                textWriter.WriteEndElement();
                                
                textWriter.WriteEndDocument();      
                textWriter.Close();

                #region 压缩xml文件
                FileZip fzip = new FileZip();
                List<string> sZipFiles = new List<string>();
                sZipFiles.Add(filename);
                
                fzip.ZipFile(sZipFiles.ToArray(),zipfilename);
                // The XML is deleted only after ZipFile returns. If zipping throws, the catch runs
                // and the XML stays on disk.
                File.Delete(filename);
                
                #endregion

            }
            catch (Exception exp)
            { 
                textWriter.Close();
                Console.WriteLine(exp.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes only the Gz part of WriteSingleXML, with Root itself typed as CEB603DataData.
        /// Table 3 is flattened into CEB603Gz, each table 4 row becomes a CEB603Gzs, and the NOTE
        /// fields and a fixed NotePack block follow. The result is then zipped and the XML deleted.
        /// Table 5 row 0 must exist, and tables 1 and 2 are not read.
        /// </summary>
        public bool WriteSingleB1XML(DataSet ds, string filename, string zipfilename)
        {
            XmlTextWriter textWriter = new XmlTextWriter(filename, System.Text.Encoding.GetEncoding("UTF-8"));

            try
            {
                textWriter.Formatting = Formatting.Indented;
                textWriter.WriteStartDocument();

                textWriter.WriteStartElement("Root");
                textWriter.WriteAttributeString("xmlns:msg", "http://www.chinaport.gov.cn/");
                textWriter.WriteAttributeString("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
                // The xsi:type attribute on Root relies on the xsi declaration written just before
                // it.
                textWriter.WriteAttributeString("xsi:type", "CEB603DataData");

                // Empty values are skipped here just as in WriteSingleXML.
                textWriter.WriteStartElement("CEB603Gz");
                for (int i = 0; i < ds.Tables[3].Rows.Count; i++)
                {
                    for (int k = 0; k < ds.Tables[3].Columns.Count; k++)
                    {
                        string strValue = ds.Tables[3].Rows[i][k].ToString();
                        if (strValue != "")
                        {
                            textWriter.WriteElementString(ds.Tables[3].Columns[k].ColumnName, strValue);
                        }
                    }
                }
                textWriter.WriteEndElement();


                for (int i = 0; i < ds.Tables[4].Rows.Count; i++)
                {
                    textWriter.WriteStartElement("CEB603Gzs");
                    for (int j = 0; j < ds.Tables[4].Columns.Count; j++)
                    {
                        string strValue = ds.Tables[4].Rows[i][j].ToString();
                        if (strValue != "")
                        {
                            textWriter.WriteElementString(ds.Tables[4].Columns[j].ColumnName, strValue);
                        }
                    }                   
                    textWriter.WriteEndElement();
                }




                // NotePack is written whatever NOTE holds; no block here depends on that value.
                string note = ds.Tables[5].Rows[0]["NOTE"].ToString();

                textWriter.WriteElementString("NOTE", ds.Tables[5].Rows[0]["NOTE"].ToString());
                textWriter.WriteElementString("NOTEPACK", ds.Tables[5].Rows[0]["NOTEPACK"].ToString());
                // NotePack holds only fixed literal values. It and the NOTE elements sit directly
                // under Root, since no other element is open at this point.
                textWriter.WriteStartElement("NotePack");
                textWriter.WriteElementString("NoteSNO", "N16100200225");
                textWriter.WriteElementString("NoteSName", "不设立账册");
                textWriter.WriteElementString("NoteSTYPE", "");
                textWriter.WriteElementString("NoteSSourceInfo", "");
                textWriter.WriteElementString("NoteSDataType", "CEB603DataData");
                textWriter.WriteEndElement();

                // WriteEndDocument closes Root, the only element still open.
                textWriter.WriteEndDocument();
                textWriter.Close();
                #region 压缩xml文件
                FileZip fzip = new FileZip();
                List<string> sZipFiles = new List<string>();
                sZipFiles.Add(filename);

                fzip.ZipFile(sZipFiles.ToArray(), zipfilename);
                File.Delete(filename);

                #endregion
            }
            catch (Exception exp)
            {
                textWriter.Close();
                Console.WriteLine(exp.Message);
                return false;
            }
            return true;
        }


        /// <summary>
        /// Builds a BCI message. Table 0 row 0 is the head, table 1 rows are goods, table 2 rows
        /// are their details and table 3 rows their marks, with rows linked by CUSTOMSDETAILID.
        /// Code names are translated through GetCodeNo, one database query per lookup.
        /// </summary>
        public bool WriteRoadXML(DataSet ds, string ClientSeqNo, string filename, string zipfilename)
        {
            XmlTextWriter textWriter = new XmlTextWriter(filename, System.Text.Encoding.GetEncoding("UTF-8"));

            try
            {
                // MESSAGESENDER fills both the CustomsMaster element and the root xsi:type; for
                // example, sender "S1" gives the type "customs_S1_businessin".
                string senderID = ds.Tables[0].Rows[0]["MESSAGESENDER"].ToString();
                string msgID = ClientSeqNo;
                // GetCodeNo returns "" when no effective code matches, so portcode can be empty
                // without raising an error.
                string portcode = GetCodeNo("CUSTOMSCODE", ds.Tables[0].Rows[0]["CUSTOMSMASTER"].ToString());
                // Only the first 10 characters of DECLTIME's text are kept. A shorter string makes
                // Substring throw, and the method returns false.
                string strDeclTime = ds.Tables[0].Rows[0]["DECLTIME"].ToString().Substring(0, 10);

                textWriter.Formatting = Formatting.Indented;
                textWriter.WriteStartDocument();
                textWriter.WriteStartElement("BCI");
                textWriter.WriteAttributeString("xmlns:msg", "http://www.chinaport.gov.cn/");
                textWriter.WriteAttributeString("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
                textWriter.WriteAttributeString("xsi:schemaLocation", "http://www.chinaport.gov.cn/ http://www.chinaport.gov.cn/ceb404");
                textWriter.WriteAttributeString("xsi:type", "customs_" + senderID + "_businessin");

                textWriter.WriteStartElement("InventoryHead");
                textWriter.WriteElementString("Sequence", msgID);
                textWriter.WriteElementString("StreetNumber", "0000");
                textWriter.WriteElementString("CustomsMaster", senderID);
                // RecordStatus joins the port code, the 10-character time prefix and a fixed
                // suffix with no separators.
                textWriter.WriteElementString("RecordStatus", portcode + strDeclTime + "购汇转入01");
                textWriter.WriteElementString("MessageType", "BCI");
                // SubmitTime is the local time at writing, as 17 digits running from year to
                // milliseconds.
                textWriter.WriteElementString("SubmitTime", System.DateTime.Now.ToString("yyyyMMddHHmmssfff"));
                textWriter.WriteElementString("SendNum", "1");
                textWriter.WriteEndElement();

                textWriter.WriteStartElement("DataHead");
                textWriter.WriteElementString("Type", GetCodeNo("BILLTYPE", ds.Tables[0].Rows[0]["CUSTOMBILLTYPE"].ToString()));
                textWriter.WriteElementString("ForNum", ds.Tables[0].Rows[0]["CUSTOMBILLPCNO"].ToString());

                textWriter.WriteStartElement("Forwarder");
                textWriter.WriteElementString("Forwarder", ds.Tables[0].Rows[0]["AGENTHSCODE"].ToString());
                textWriter.WriteEndElement();

                textWriter.WriteStartElement("trade");
                textWriter.WriteElementString("Name", ds.Tables[0].Rows[0]["TRADENAME"].ToString());
                textWriter.WriteEndElement();

                textWriter.WriteStartElement("TradeCountry");
                textWriter.WriteElementString("CompanyNo", GetCodeNo("COMPANYCODE", ds.Tables[0].Rows[0]["TRADECOUNTRY"].ToString()));
                textWriter.WriteEndElement();

                textWriter.WriteStartElement("Agent");
                textWriter.WriteElementString("Name", ds.Tables[0].Rows[0]["AGENTNAME"].ToString());
                textWriter.WriteEndElement();


                for (int i = 0; i < ds.Tables[1].Rows.Count; i++)
                {
                    textWriter.WriteStartElement("InventoryList");
                    textWriter.WriteElementString("Num", ds.Tables[1].Rows[i]["GDSEQNO"].ToString());
                    // The element name is built from a code lookup as "COD" + code + "No". If the
                    // lookup returns "12" the name is COD12No; with no match it is CODNo.
                    textWriter.WriteElementString("COD" + GetCodeNo("CUSTOMSGOODSCODE", ds.Tables[1].Rows[i]["CODETS"].ToString()) + "No", ds.Tables[1].Rows[i]["CODETS"].ToString());
                    textWriter.WriteElementString("COD" + GetCodeNo("CUSTOMSGOODSCODE", ds.Tables[1].Rows[i]["ORIGINCOUNTRY"].ToString()) + "No", ds.Tables[1].Rows[i]["ORIGINCOUNTRY"].ToString());

                    textWriter.WriteStartElement("Trans");
                    textWriter.WriteElementString("Name", ds.Tables[1].Rows[i]["PURPOSEORGCN"].ToString());
                    textWriter.WriteEndElement();

                    string strCustomsdetailid = ds.Tables[1].Rows[i]["CUSTOMSDETAILID"].ToString();
                    // The detail id is placed unquoted in a DataTable.Select filter, so it is
                    // compared as a value of the column's type. An empty id leaves the expression
                    // incomplete, and the resulting exception makes the method return false.
                    DataRow[] drGoods = ds.Tables[2].Select("CUSTOMSDETAILID=" + strCustomsdetailid);
                    foreach (DataRow dr in drGoods)
                    {
                        textWriter.WriteStartElement("Details");
                        textWriter.WriteElementString("Number", dr["GDSEQNO"].ToString());
                        textWriter.WriteStartElement("Detaillist");
                        textWriter.WriteElementString("detailNum", dr["SUBGDSEQNO"].ToString());
                        textWriter.WriteElementString("PriceA", dr["PRICE"].ToString());
                        textWriter.WriteStartElement("Currency");
                        textWriter.WriteElementString("Name", dr["CURR"].ToString());
                        textWriter.WriteEndElement();
                        textWriter.WriteEndElement();
                        textWriter.WriteStartElement("Qty");
                        textWriter.WriteElementString("Num", dr["QTY"].ToString());
                        textWriter.WriteEndElement();
                        textWriter.WriteStartElement("QtyUnit");
                        // The element name here comes from QTYCODE's code, while the element text
                        // is UNIT.
                        textWriter.WriteElementString("COD" + GetCodeNo("CUSTOMSGOODSCODE", dr["QTYCODE"].ToString()) + "No", dr["UNIT"].ToString());
                        textWriter.WriteEndElement();
                        textWriter.WriteEndElement();
                    }
                    textWriter.WriteStartElement("Detailcou");
                    textWriter.WriteElementString("detailNum", ds.Tables[1].Rows[i]["COUNT"].ToString());
                    textWriter.WriteEndElement();
                    textWriter.WriteStartElement("Currency");
                    textWriter.WriteElementString("Name", GetCodeNo("CURR", ds.Tables[1].Rows[i]["CURR"].ToString()));
                    textWriter.WriteEndElement();

                    textWriter.WriteStartElement("Goods");
                    textWriter.WriteStartElement("Qty");
                    textWriter.WriteElementString("Num", ds.Tables[1].Rows[i]["GQTY"].ToString());
                    textWriter.WriteEndElement();
                    textWriter.WriteEndElement();

                    textWriter.WriteStartElement("Country");
                    textWriter.WriteElementString("Code", GetCodeNo("COUNTRYCODE", ds.Tables[1].Rows[i]["DESTCOUNTRY"].ToString()));
                    textWriter.WriteEndElement();

                    textWriter.WriteStartElement("Brand");
                    textWriter.WriteElementString("Name", ds.Tables[1].Rows[i]["BRAND"].ToString());
                    textWriter.WriteEndElement();

                    // Only the first matching mark row supplies Use; with no match, Use is
                    // omitted.
                    DataRow[] drgunz = ds.Tables[3].Select("CUSTOMSDETAILID=" + strCustomsdetailid);
                    if (drgunz.Length > 0)
                    {
                        textWriter.WriteStartElement("Use");
                        textWriter.WriteElementString("Name", drgunz[0]["MARKCNNAME"].ToString());
                        textWriter.WriteEndElement();
                    }
                    // This closes the InventoryList opened for the current goods row.
                    textWriter.WriteEndElement();
                }
                textWriter.WriteStartElement("Transcount");
                textWriter.WriteElementString("num", ds.Tables[0].Rows[0]["CONTAINOUTERSTOTAL"].ToString());
                textWriter.WriteEndElement();
                textWriter.WriteStartElement("Currency");
                textWriter.WriteElementString("Name", ds.Tables[0].Rows[0]["CURR"].ToString());
                textWriter.WriteEndElement();
                textWriter.WriteStartElement("Owner");
                textWriter.WriteElementString("Code", ds.Tables[0].Rows[0]["OWNERCODE"].ToString());
                textWriter.WriteElementString("Name", ds.Tables[0].Rows[0]["OWNERNAME"].ToString());
                textWriter.WriteEndElement();
                // This closes DataHead and the next line closes BCI, so WriteEndDocument finds
                // nothing left open.
                textWriter.WriteEndElement();
                textWriter.WriteEndElement();
                textWriter.WriteEndDocument();
                textWriter.Close();

                #region 压缩xml文件
                FileZip fzip = new FileZip();
                List<string> sZipFiles = new List<string>();
                sZipFiles.Add(filename);

                fzip.ZipFile(sZipFiles.ToArray(), zipfilename);
                // On success the XML is removed, leaving only the archive.
                File.Delete(filename);

                #endregion
            }
            catch (Exception exp)
            {
                textWriter.Close();
                Console.WriteLine(exp.Message);
                return false;
            }
            return true;
        }
        #region 获取商品信息
        /// <summary>
        /// 获取申报的商品信息
        /// </summary>
        /// <param name="arg_CustomsdetailID"></param>
        /// <returns></returns>
        private DataTable GetDecGoods(string arg_CustomsdetailID)
        {
            CallService DA = new CallService();
            string SQL = @"select * from tb_decdata g where g.customsdetailid='{0}' order by g.gname";
            // Single quotes in the id are doubled so the value stays inside the quoted SQL
            // literal, and a null id is treated as empty text.
            SQL = string.Format(SQL, (arg_CustomsdetailID ?? "").Replace("'", "''"));
            return DA.GetDt(SQL);
        }
        #endregion

        #region 关联关系
        private DataTable EcoRelation(string arg_customsid)
        {
            CallService DA = new CallService();
            //decale与decd关联关系（TCN申报暂无）                        
            string strDecale = @"select p.relationcode,p.relationname,p.relationcountry,p.tradecode,p.tradename from tb_logdecaleheaddata d "+
            @"left join tb_logdecaledata p on d.logdecale_id=p.logdecale_id and p.relationcode='16' where d.decd_id={0}";
            // The id is inserted unquoted, so decd_id is compared with the digits of the long
            // passed by WriteToSwXml. The relation-code filter sits in the join condition, not the
            // where clause, which is why headers without a matching relation still return a row.
            strDecale = string.Format(strDecale, arg_customsid);
            return DA.GetDt(strDecale);
        }
         #endregion
    
       private DataTable DecCopLimit(string arg_customsid)
        {
            CallService DA = new CallService();
            string strDecale = @"select * from tb_deccoplimit t where t.customsdetailid={0}";
            // The customs id is matched against customsdetailid, unquoted, and every column of
            // tb_deccoplimit is returned.
            strDecale = string.Format(strDecale, arg_customsid);
            return DA.GetDt(strDecale);
        }

       private DataTable DecMarkLob(string arg_customsid)
        {
            CallService DA = new CallService();
            string strDecale = @"select * from tb_decmarklob t where t.customsdetailid={0}";
            // The customs id is matched against customsdetailid, unquoted. Every column is
            // returned, including the binary LOBDATA that WriteToSwXml Base64-encodes.
            strDecale = string.Format(strDecale, arg_customsid);
            return DA.GetDt(strDecale);
        }

        #region 根据DataTable的内容生成XML字符串
        /// <summary>
        /// Builds the XML text by string concatenation: a Data_Table root, one Data_Row per row,
        /// and one element per column named exactly as the column. Values pass through
        /// SecurityElement.Escape, so "a&lt;b" becomes "a&amp;lt;b". Column names are not escaped
        /// and must already be valid XML names. A table with no rows yields only the two Data_Table
        /// lines.
        /// </summary>
        public string ConvertDataTableToXml(DataTable dt)
        {

            StringBuilder sbXML = new StringBuilder();

            sbXML.AppendLine("<Data_Table>");

            for (int i = 0; i < dt.Rows.Count; ++i)
            {

                sbXML.AppendLine("<Data_Row>");
                for (int j = 0; j < dt.Columns.Count; ++j)
                {

                    sbXML.AppendLine("<" + dt.Columns[j].ColumnName + ">" + System.Security.SecurityElement.Escape(dt.Rows[i][j].ToString()) + "</" + dt.Columns[j].ColumnName + ">");

                }
                sbXML.AppendLine("</Data_Row>");

            }

            sbXML.AppendLine("</Data_Table>");
            return sbXML.ToString();

        }
        #endregion

        #region XML字符串转DataTable
        /// <summary>
        /// Reads the XML through DataSet.ReadXml, which infers the schema, and returns the first
        /// table. For output from ConvertDataTableToXml, the repeated Data_Row elements become that
        /// table. Any exception, including input that yields no table at all, results in null
        /// rather than propagating.
        /// </summary>
        private DataTable ConvertXmlToDataTable(string xmlData)
        {
            StringReader sr = null;
            XmlTextReader xtr = null;
            try
            {
                DataSet ds = new DataSet();
                sr = new StringReader(xmlData);
                xtr = new XmlTextReader(sr);
                // With a null resolver, external DTDs or entities referenced by the input are not
                // fetched.
                xtr.XmlResolver = null;
                ds.ReadXml(xtr);
                return ds.Tables[0];

            }
            catch (Exception ex)
            {
                string msg = ex.Message;
                return null;
            }
            finally
            {
                if (xtr != null)
                {
                    xtr.Close();
                }
            }
        }
        #endregion

        /// <summary>
        /// Loads the XML text and hands it to ReadXml. A null string becomes "", which LoadXml
        /// rejects with an XmlException because there is no root element.
        /// </summary>
        public void XmlFromStr(string str)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(str == null ? "" : str);
            //创建一个命名空间管理器
            XmlNamespaceManager XmlManager = new XmlNamespaceManager(xmlDoc.NameTable);
            // The msg prefix is registered, though the XPath queries in ReadXml use unprefixed
            // names.
            XmlManager.AddNamespace("msg", "http://www.chinaport.gov.cn/");
            ReadXml(xmlDoc, XmlManager);
        }

        /// <summary>
        /// Works like XmlFromStr but loads the document from a path or URI through
        /// XmlDocument.Load.
        /// </summary>
        public void XmlFromXmlFile(string str)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(str);
            //创建一个命名空间管理器
            XmlNamespaceManager XmlManager = new XmlNamespaceManager(xmlDoc.NameTable);
            XmlManager.AddNamespace("msg", "http://www.chinaport.gov.cn/");
            ReadXml(xmlDoc, XmlManager);
        }

        /// <summary>
        /// Shows one modal MessageBox per value: the direct children of the first InventoryHead,
        /// then the grandchildren of the first DataHead and of the first InventoryList. All three
        /// elements must exist, because a missing one makes SelectSingleNode return null and the
        /// ChildNodes access throw. Every child of DataHead and InventoryList must be an element
        /// for the casts to succeed.
        /// </summary>
        private void ReadXml(XmlDocument xmlDoc, XmlNamespaceManager XmlManager)
        {
            //选择节点  
            XmlNodeList mXnl = xmlDoc.SelectSingleNode("//InventoryHead", XmlManager).ChildNodes;
            foreach (XmlNode mXn in mXnl)
            {
                MessageBox.Show(mXn.Name.ToString() + ": " + mXn.InnerText);
            }
            //选择DataHead节点
            XmlNodeList InventoryListNodeList = xmlDoc.SelectSingleNode("//DataHead", XmlManager).ChildNodes;
            foreach (XmlNode InventoryListNode in InventoryListNodeList)
            {
                XmlElement InventoryListElemt = (XmlElement)InventoryListNode;//将子节点类型转换为XmlElement类型
                // A leaf element with text still has a child, its text node, and that node is
                // shown under the name "#text". For example, <Type>5</Type> shows "#text: 5",
                // while <Forwarder><Forwarder>X</Forwarder></Forwarder> shows "Forwarder: X".
                if (InventoryListElemt.HasChildNodes)//如果节点含有子节点
                {
                    XmlNodeList nl = InventoryListElemt.ChildNodes;
                    foreach (XmlNode xn in nl)
                    {
                        MessageBox.Show(xn.Name.ToString() + ": " + xn.InnerText);
                    }
                }
            }
            //选择InventoryList节点

            XmlNodeList GzNodeList = xmlDoc.SelectSingleNode("//InventoryList", XmlManager).ChildNodes;
            // Only the first InventoryList is read, even when the document contains several.
            foreach (XmlNode GzNode in GzNodeList)
            {
                XmlElement GzElemt = (XmlElement)GzNode;//将子节点类型转换为XmlElement类型
                if (GzElemt.HasChildNodes)//如果节点含有子节点
                {
                    XmlNodeList nl = GzElemt.ChildNodes;
                    foreach (XmlNode xn in nl)
                    {
                        MessageBox.Show(xn.Name.ToString() + ": " + xn.InnerText);
                    }
                }
                
            }
        }
       
        /// <summary>
        /// Inflates gzip bytes into fileName, creating or overwriting the file, and returns the
        /// number of bytes written. It reads in 1 MB chunks until Read returns 0, so the last pass
        /// writes zero bytes.
        /// </summary>
        private int Decompress(byte[] data, string fileName)
        {
            int Length = 0;
            //data为压缩过的字符串  
            byte[] buffer = new byte[1024 * 1024];
            FileStream fs = new FileStream(fileName, FileMode.Create);
            MemoryStream ms = new MemoryStream(data);
            // With leaveOpen set to true, disposing this GZipStream would leave the MemoryStream
            // open.
            GZipStream zip = new GZipStream(ms, CompressionMode.Decompress, true);
            int size = 0;
            do
            {
                size = zip.Read(buffer, 0, buffer.Length);
                fs.Write(buffer, 0, size);
                fs.Flush();
            }
            while (size > 0);
            // The int cast truncates lengths above int.MaxValue. A result of 0 tells WriteToSwXml
            // to leave the file out of the archive.
            Length = (int)fs.Length;
            fs.Close();
            return Length;
        }

        /// <summary>
        /// Translates a display name to its code: the first CODESNO among effective rows
        /// (EFFECTIVEFLAG '1') of the given CODESTYPE whose CODESNAME equals arg_name, or "" when
        /// none matches. Quotes in both arguments are doubled and nulls become empty text before
        /// formatting. Each call is a separate query, so WriteRoadXML issues several per goods row.
        /// </summary>
        private string GetCodeNo(string arg_type, string arg_name)
        {
            string key_str = "";
            CallService DA = new CallService();
            string strSQL = @"select CODESNO from base_db.t_cod_codes where EFFECTIVEFLAG='1' and CODESTYPE='{0}' and CODESNAME='{1}'";
            strSQL = string.Format(strSQL, (arg_type ?? "").Replace("'", "''"), (arg_name ?? "").Replace("'", "''"));
            DataTable dt = DA.GetDt(strSQL);
            if (dt.Rows.Count > 0)
            {
                key_str = dt.Rows[0]["CODESNO"].ToString();
            }
            return key_str;
        }

        private string ToBase64String(string value)
        {
            // Null or empty input gives "". Otherwise the UTF-8 bytes are Base64-encoded; for
            // example, "A" is byte 0x41 and encodes to "QQ==".
            if (value == null||value=="")
            {
                return "";
            }
            byte[] inputBytes = System.Text.Encoding.UTF8.GetBytes(value);
            string base64Str = Convert.ToBase64String(inputBytes);
            return base64Str;
        }

        public string UnBase64String(string value)
        {
            if (value == null || value == "")
            {
                return "";
            }
            // This reverses ToBase64String. Text that is not valid Base64 throws FormatException,
            // and bytes that are not valid UTF-8 decode with replacement characters.
            byte[] outputBytes = Convert.FromBase64String(value);
            string originalStr = System.Text.Encoding.UTF8.GetString(outputBytes);
            return originalStr;
        }
    }
}
