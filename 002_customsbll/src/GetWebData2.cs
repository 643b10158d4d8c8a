/*
 * Fetches commodity classification data for a code from a web service and turns the reply into a
 * DataTable. DataContent reads the service address from the ini file and calls GetPostContent,
 * which posts the code as a form and returns the raw reply. DataContent then cuts that text apart
 * with string splits rather than a JSON parser. Each record becomes one row of a fixed 15-column
 * table, and only keys that match a column name are kept.
 */
using System;
using System.Linq;
using System.Text;
using System.Net;
using System.IO;
using System.Data;
using System.Text.RegularExpressions;

namespace Customs_Bll
{
    /// <summary>
    /// 商品归类数据
    /// </summary>
    public class GetWebData2
    {
        /// <summary>
        /// 配置访问的网址
        /// </summary>
        /// <param name="strUrl">urlString参数</param>
        /// <param name="hsCode">原始代码参数</param>
        /// <returns></returns>
        public string GetPostContent(string strUrl, string hsCode)
        {

            string content = string.Empty;
            try
            {

                // The code replaces the @ placeholder as given, so the code 0101 gives the body
                // hsCode=0101&acct=GUEST.
                string insertString = "hsCode=@&acct=GUEST";
                insertString = insertString.Replace("@", hsCode);
                byte[] btArry = Encoding.GetEncoding("UTF-8").GetBytes(insertString);
                WebRequest wr = WebRequest.Create(strUrl);
                wr.Method = "POST";
                wr.ContentType = "application/x-www-form-urlencoded";
                // ContentLength must be the UTF-8 byte count, not the string length, because the
                // bytes are what is written.
                wr.ContentLength = btArry.Length;
                using (Stream dataStream = wr.GetRequestStream())
                {
                    dataStream.Write(btArry, 0, btArry.Length);
                    dataStream.Close();
                }

                WebResponse webReponse = wr.GetResponse();

                using (StreamReader sr = new StreamReader(webReponse.GetResponseStream(), Encoding.GetEncoding("UTF-8")))
                {
                    content = sr.ReadToEnd();
                    sr.Close();
                }
            }
            catch
            {
                throw;
            }

            return content;

        }
        
        /// <summary>
        /// 数据插表
        /// </summary>
        /// <param name="hsCode">原始代码参数</param>
        /// <returns></returns>
        public DataTable DataContent(string hsCode)
        {
            try
            {
                // The service address comes from key Commodity in section WebData of the ini file,
                // with an empty default.
                string content = GetPostContent(customs_bll.OparateIni.ReadIniData("WebData", "Commodity", ""), hsCode);
                
                DataTable dt_table = new DataTable("tb_HSDeclarAct");
                dt_table.Columns.Add("ProdNameC");
                dt_table.Columns.Add("HandAreaCode");
                dt_table.Columns.Add("TaxElement"); 
                dt_table.Columns.Add("AllTaxRate");
                dt_table.Columns.Add("TaxRate");
                dt_table.Columns.Add("PrefTaxRate");
                dt_table.Columns.Add("VatItemTaxRate");
                dt_table.Columns.Add("PreferenceItemMode");
                dt_table.Columns.Add("TimeliItemMark");
                dt_table.Columns.Add("TimeliItemTaxReate");
                dt_table.Columns.Add("TimeliItemEndDate");
                dt_table.Columns.Add("ComplexItemMark");
                dt_table.Columns.Add("ComplexParaMark");
                dt_table.Columns.Add("Feature");
                dt_table.Columns.Add("ExHSCode");

                // These entities are dropped, not decoded, so their text never reaches the cell
                // values.
                content = content.Replace("&nbsp;", "").Replace("&quot;", "").Replace("&reg;", "");

                //这是，操作json
                string[] arytr = content.Split(new string[] { "combinedResultMap\":", "resultMap\":" }, StringSplitOptions.RemoveEmptyEntries);
                // Splitting with RemoveEmptyEntries leaves at least one piece for any reply that
                // is not empty. Only the first piece is parsed, which is the text before the first
                // marker unless the reply begins with one.
                if (arytr.Length > 0)
                {

                    content = arytr[0].Replace("{\":{\":", "");

                    // Each piece between "},{" or "],[" is treated as one record and becomes one
                    // row.
                    string[] arycontent = content.Split(new string[] { "},{", "],[" }, StringSplitOptions.RemoveEmptyEntries);

                    for (int j = 0; j < arycontent.Length; j++)
                    {
                        DataRow drRow = dt_table.NewRow();

                        string strTemp = arycontent[j].Replace("\":{", "");
                        foreach (string strPart in strTemp.Split(new string[] { "\"},\"", "\"],\"" }, StringSplitOptions.RemoveEmptyEntries))
                        {
                            var items = strPart.Split(new string[] { "\":\"", "\",\""}, StringSplitOptions.RemoveEmptyEntries);

                            // Tokens alternate key and value, so an odd count means the last key
                            // has no value. For example, 5 tokens give count 3; the third key sits
                            // at index 4, finds no index 5 and gets an empty value.
                            int count = (int)Math.Ceiling((double)items.Length / 2);//获取K-V的个数

                            for (int i = 1; i <= count; i++)
                            {

                                // The pattern matches everything between the first "[" and the
                                // last "]" of a token, and Replace removes it but keeps the
                                // brackets, so a[xy]b becomes a[]b.
                                var _keyReg = new Regex(@"(?i)(?<=\[)(.*)(?=\])");
                                var _index = (i - 1) * 2;

                                var _key = _keyReg.Replace(items[_index], "");
                                var _val = String.Empty;

                                /*
                                 * items只有count的一半＊2长度，
                                 * 所以_val获取时要判断，是否定义到超出界限
                                 * 有些key是没有值的，
                                 */
                                if (_index + 1 >= items.Length)
                                {
                                    _val = String.Empty;
                                }
                                else
                                {
                                    _val = _keyReg.Replace(items[_index + 1], "");
                                }

                                // Keys that are not column names are dropped without notice.
                                if (dt_table.Columns.Contains(_key))
                                {
                                    drRow[_key] = _val;
                                }

                            }
                        }

                        // A row is added for every record even when no key matched, and then all
                        // its cells are DBNull.
                        dt_table.Rows.Add(drRow);
                    }
                }
                
                return dt_table;
            }
            catch
            {
                // Any failure, including a failed request rethrown from GetPostContent, returns
                // null instead of an exception, so callers must check for null.
                return null;
            }
        }
    }
}
