/*
 * Fetches customs tariff and inspection data for one HS code and returns it as a row of a
 * 15-column table that the instance holds. Two sources fill the same column slots: a tariff web
 * page, whose HTML has its whitespace removed and is then read cell by cell, and an
 * inspection-code service, whose JSON reply is mapped key by key. On a miss, the DataContent
 * methods fetch, fill and save a new DeclareItem row through CallService, so a later lookup for
 * that code is served from the database. The lookup methods return the instance's own table rather
 * than a copy, so its rows change with later calls on the same instance. The other public methods
 * read code lists or single values from the service or the database.
 */
using System;
using System.Linq;
using System.Text;
using System.Net;
using System.IO;
using System.Text.RegularExpressions;
using System.Data;




namespace customs_bll
{
    /// <summary>
    /// Several lookup methods append to dtResult without clearing it, and only DataContent2's web
    /// path and GetDeclareItem2 clear it first. Use a fresh instance when rows from earlier calls
    /// must not mix into a result.
    /// </summary>
    public class GetWebData
    {
        /// <summary>
        /// This is the table the lookup methods fill and return. Its column order defines the slot
        /// indices 0 to 14 that the HTML parsers write by number.
        /// </summary>
        DataTable dtResult;
        /// <summary>
        /// Database helper used for the cache query, new row ids, saving rows, and the list and
        /// single-value queries.
        /// </summary>
        CallService Op;
        public GetWebData()
        {
            dtResult = new DataTable("DeclareItem");
            Op = new CallService();

            // Order matters because the page parsers address columns by index: slot 0 is
            // DeclareItemHsCode and slot 14 is DeclareItemSaleType. Inserting or moving a column
            // here shifts every numbered assignment below.
            dtResult.Columns.Add("DeclareItemHsCode");
            dtResult.Columns.Add("DeclareItemGoodsNo");
            dtResult.Columns.Add("DeclareItemGoodsSpec");
            dtResult.Columns.Add("DeclareItemPrice");
            dtResult.Columns.Add("DeclareItemTotal");
            dtResult.Columns.Add("DeclareItemQty2");
            dtResult.Columns.Add("DeclareItemExistOrigin");
            dtResult.Columns.Add("DeclareItemGoodsOriginDesc");
            dtResult.Columns.Add("DeclareItemGoodsWeightDesc");
            dtResult.Columns.Add("DeclareItemTaxKind");
            dtResult.Columns.Add("DeclareItemTaxQty");
            dtResult.Columns.Add("DeclareItemVatDesc");
            dtResult.Columns.Add("DeclareItemDutyDesc");
            dtResult.Columns.Add("Declareitemtarifftype");
            dtResult.Columns.Add("DeclareItemSaleType");
        }

        private static string SqlText(string value)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal. A null
            // passes through as null, and concatenated into a query it becomes an empty string.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// The address of an outside service, from OrderP.ini [WebData]: HsQuery (the HS-code
        /// service's dyn page), Tariff (the customs tariff query page).
        /// </summary>
        private static string Address(string key)
        {
            // Reads section WebData with an empty default. Callers append "?method=..." to the
            // result, so the stored value has to be a base address without a query string.
            return OparateIni.ReadIniData("WebData", key, "");
        }

        /// <summary>
        /// Posts hsCode as a form body with the import flag set. Any failure (network, HTTP error,
        /// encoding) is passed on, so callers return null rather than a row of empty values.
        /// </summary>
        private string GetPostContent(string strUrl, string hsCode)
        {
            string strContent = string.Empty;

            try
            {
                string requestStr = "hsCode=" + hsCode + "&iEport=I";
                byte[] bytes = System.Text.Encoding.GetEncoding("utf-8").GetBytes(requestStr);
                WebRequest request = System.Net.WebRequest.Create(strUrl);
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                // ContentLength must equal the byte count of the UTF-8 body, not the string
                // length, because a multi-byte character in hsCode would make the two differ.
                request.ContentLength = bytes.Length;

                using (Stream reqStream = request.GetRequestStream())
                {
                    reqStream.Write(bytes, 0, bytes.Length);
                    reqStream.Close();

                }

                // GetResponse throws a WebException for HTTP error statuses as well as for network
                // failures. Either one reaches the caller through the rethrow below.
                WebResponse response = request.GetResponse();

                // The reply is decoded as UTF-8 whatever charset the server declares.
                using (StreamReader sr = new StreamReader(response.GetResponseStream(), Encoding.GetEncoding("utf-8")))
                {
                    strContent = sr.ReadToEnd();
                    sr.Close();
                }


            }
            catch
            {
                // A bare throw keeps the original stack trace. The catch adds nothing, so each
                // caller's own catch block decides the outcome.
                throw;
            }

            return strContent;
        }

        /// <summary>
        /// Tariff-page lookup with a database cache. A DeclareItem row for the code from the last
        /// 360 days is returned as it is; otherwise the page is fetched by POST, parsed into one
        /// row and saved. Any exception, including a network error from GetPostContent or a failed
        /// save, returns null.
        /// </summary>
        public DataTable DataContent2(string hsCode)
        {
            try
            {
                // getdate()-360 subtracts days on SQL Server, so a row dated 361 days ago counts
                // as missing and is refetched and saved as a new row. Several rows can match, and
                // only the first one returned is used.
                DataTable dtJson = Op.GetDt("select * from DeclareItem where DeclareItemHsCode='" + SqlText(hsCode) + "' and AddDate>getdate()-360");
                if (dtJson.Rows.Count > 0)
                {
                    // This path appends to dtResult without clearing it, so on a reused instance
                    // any rows from earlier calls stay ahead of this one.
                    DataRow dr = dtResult.NewRow();
                    dr["DeclareItemHsCode"] = dtJson.Rows[0]["DeclareItemHsCode"];
                    dr["DeclareItemGoodsNo"] = dtJson.Rows[0]["DeclareItemGoodsNo"];
                    dr["DeclareItemGoodsSpec"] = dtJson.Rows[0]["DeclareItemGoodsSpec"];
                    dr["DeclareItemPrice"] = dtJson.Rows[0]["DeclareItemPrice"];
                    dr["DeclareItemTotal"] = dtJson.Rows[0]["DeclareItemTotal"];
                    dr["DeclareItemQty2"] = dtJson.Rows[0]["DeclareItemQty2"];
                    dr["DeclareItemExistOrigin"] = dtJson.Rows[0]["DeclareItemExistOrigin"];
                    dr["DeclareItemGoodsOriginDesc"] = dtJson.Rows[0]["DeclareItemGoodsOriginDesc"];
                    dr["DeclareItemGoodsWeightDesc"] = dtJson.Rows[0]["DeclareItemGoodsWeightDesc"];
                    dr["DeclareItemTaxKind"] = dtJson.Rows[0]["DeclareItemTaxKind"];
                    dr["DeclareItemTaxQty"] = dtJson.Rows[0]["DeclareItemTaxQty"];
                    dr["DeclareItemVatDesc"] = dtJson.Rows[0]["DeclareItemVatDesc"];
                    dr["DeclareItemDutyDesc"] = dtJson.Rows[0]["DeclareItemDutyDesc"];
                    dr["Declareitemtarifftype"] = dtJson.Rows[0]["Declareitemtarifftype"];
                    // The save below never writes the sale type, so a cached row always reports it
                    // as empty, while the web path can fill slot 14 from cell 30.
                    dr["DeclareItemSaleType"] = "";
                    dtResult.Rows.Add(dr);
                    return dtResult;
                }


                // The body carries hsCode and the import flag, and a network or HTTP failure here
                // lands in the catch below as null.
                string strContent = GetPostContent(Address("Tariff") + "?method=query4WithTax", hsCode);

                // Clearing here makes the returned table hold exactly the parsed row, unlike the
                // cache path above.
                dtResult.Rows.Clear();
                //去除空格、回车、换行符
                strContent = Regex.Replace(strContent, @"\s", "");

                //正则匹配出行单号
                Regex rgList = new Regex(@"<tr><td>清单编号.*?</tbody></table></td></tr>");
                // Because all whitespace was removed first, the pattern can expect "<tr><td>" with
                // no gap. It matches each block from the header cell to the first closing
                // "</tbody></table></td></tr>". The removal also joins multi-word cell values into
                // one run of text.
                MatchCollection mcList = rgList.Matches(strContent);

                // One row collects the cells of all matched blocks. If nothing matches, it is
                // still added and saved with every column null.
                DataRow dr2 = dtResult.NewRow();

                // i counts cells across all matched blocks and is never reset, so the cells of a
                // second block continue the numbering where the first block stopped.
                int i = 0;
                foreach (Match sma in mcList)
                {
                    //匹配缓存单号
                    Regex rg = new Regex(@"<td.*?>(.*?)</td>");
                    // "<td.*?>" also accepts attributes: a cell written "<td colspan=2>" becomes
                    // "<tdcolspan=2>" after whitespace removal and still matches. Group 1 is the
                    // cell text, which may still contain inner tags.
                    foreach (Match ss in rg.Matches(sma.Value))
                    {
                        i++;
                        string tempss = ss.Groups[1].Value.Trim();
                        // Only even cell numbers are kept, and cell n goes to column n/2 - 1. For
                        // example, cell 2 lands in slot 0 (DeclareItemHsCode) and cell 30 in slot
                        // 14 (DeclareItemSaleType). Odd cells and any cell past 30 are dropped.
                        switch (i)
                        {
                            case 2:
                                dr2[0] = tempss;
                                break;
                            case 4:
                                dr2[1] = tempss;
                                break;
                            case 6:
                                dr2[2] = tempss;
                                break;
                            case 8:
                                dr2[3] = tempss;
                                break;
                            case 10:
                                dr2[4] = tempss;
                                break;
                            case 12:
                                dr2[5] = tempss;
                                break;
                            case 14:
                                dr2[6] = tempss;
                                break;
                            case 16:
                                dr2[7] = tempss;
                                break;
                            case 18:
                                dr2[8] = tempss;
                                break;
                            case 20:
                                dr2[9] = tempss;
                                break;
                            case 22:
                                dr2[10] = tempss;
                                break;
                            case 24:
                                dr2[11] = tempss;
                                break;
                            case 26:
                                dr2[12] = tempss;
                                break;
                            case 28:
                                dr2[13] = tempss;
                                break;
                            case 30:
                                dr2[14] = tempss;
                                break;
                        }
                    }
                }
                // The row is added even when no block matched, so the caller gets a row of nulls
                // rather than an empty table.
                dtResult.Rows.Add(dr2);

                //插入数据表
                DataRow del = dtJson.NewRow();
                // dtJson came from the cache query with zero rows, so it already has the
                // DeclareItem schema and the new row is its only row. The id comes from
                // CallService, not from the database.
                long Declareitemid = Op.GetTableId("DeclareItem");
                del["DeclareItemid"] = Declareitemid;
                // Every row this class saves to DeclareItem is marked with Islocal 1.
                del["Islocal"] = 1;
                // AddDate is the time of the lookup: the 360-day filter above compares against it.
                del["AddDate"] = DateTime.Now;
                // Slot 14 is not copied. When the page gave fewer than 2 cells, the HS code copied
                // here is null, and the saved row will never match a cache lookup.
                del["DeclareItemHsCode"] = dr2["DeclareItemHsCode"];
                del["DeclareItemGoodsNo"] = dr2["DeclareItemGoodsNo"];
                del["DeclareItemGoodsSpec"] = dr2["DeclareItemGoodsSpec"];
                del["DeclareItemPrice"] = dr2["DeclareItemPrice"];
                del["DeclareItemTotal"] = dr2["DeclareItemTotal"];
                del["DeclareItemQty2"] = dr2["DeclareItemQty2"];
                del["DeclareItemExistOrigin"] = dr2["DeclareItemExistOrigin"];
                del["DeclareItemGoodsOriginDesc"] = dr2["DeclareItemGoodsOriginDesc"];
                del["DeclareItemGoodsWeightDesc"] = dr2["DeclareItemGoodsWeightDesc"];
                del["DeclareItemTaxKind"] = dr2["DeclareItemTaxKind"];
                del["DeclareItemTaxQty"] = dr2["DeclareItemTaxQty"];
                del["DeclareItemVatDesc"] = dr2["DeclareItemVatDesc"];
                del["DeclareItemDutyDesc"] = dr2["DeclareItemDutyDesc"];
                del["Declareitemtarifftype"] = dr2["Declareitemtarifftype"];
                dtJson.Rows.Add(del);
                // SaveRow receives a table holding only the new row, keyed by DeclareItemid. A
                // failure here throws into the catch, so the caller gets null even though dtResult
                // was already filled.
                Op.SaveRow(dtJson, "DeclareItem", "DeclareItemid");

                return dtResult;
            }
            catch
            {
                // Every failure, whether from the network, the parse or the save, ends here as
                // null with no detail. dtResult may still hold the partial row.
                return null;
            }

        }

        /// <summary>
        /// Uses the same POST and parse as DataContent2's web path, without the cache lookup or the
        /// save, so every call hits the tariff page. Any exception returns null.
        /// </summary>
        public DataTable GetDeclareItem2(string hsCode)
        {
            try
            {

                string strContent = GetPostContent(Address("Tariff") + "?method=query4WithTax", hsCode);

                // Clearing first makes the returned table hold only this call's row.
                dtResult.Rows.Clear();
                //去除空格、回车、换行符
                strContent = Regex.Replace(strContent, @"\s", "");

                //正则匹配出行单号
                Regex rgList = new Regex(@"<tr><td>清单编号.*?</tbody></table></td></tr>");
                MatchCollection mcList = rgList.Matches(strContent);

                DataRow dr2 = dtResult.NewRow();

                int i = 0;
                foreach (Match sma in mcList)
                {
                    //匹配缓存单号
                    Regex rg = new Regex(@"<td.*?>(.*?)</td>");
                    foreach (Match ss in rg.Matches(sma.Value))
                    {
                        i++;
                        string tempss = ss.Groups[1].Value.Trim();
                        switch (i)
                        {
                            case 2:
                                dr2[0] = tempss;
                                break;
                            case 4:
                                dr2[1] = tempss;
                                break;
                            case 6:
                                dr2[2] = tempss;
                                break;
                            case 8:
                                dr2[3] = tempss;
                                break;
                            case 10:
                                dr2[4] = tempss;
                                break;
                            case 12:
                                dr2[5] = tempss;
                                break;
                            case 14:
                                dr2[6] = tempss;
                                break;
                            case 16:
                                dr2[7] = tempss;
                                break;
                            case 18:
                                dr2[8] = tempss;
                                break;
                            case 20:
                                dr2[9] = tempss;
                                break;
                            case 22:
                                dr2[10] = tempss;
                                break;
                            case 24:
                                dr2[11] = tempss;
                                break;
                            case 26:
                                dr2[12] = tempss;
                                break;
                            case 28:
                                dr2[13] = tempss;
                                break;
                            case 30:
                                dr2[14] = tempss;
                                break;
                        }
                    }
                }
                // The row is added even if no block matched, leaving every column null.
                dtResult.Rows.Add(dr2);
                return dtResult;
            }
            catch
            {
                return null;
            }

        }

        /// <summary>
        /// 插入数据
        /// </summary>
        /// <returns></returns>
        public DataTable InsertRow()
        {
            DataSet dsResult = new DataSet();
            // The "1=0" condition returns no rows, which yields an empty table with the view's
            // columns to build a new row on.
            string strSql = @"select * from V_OP_DeclareItem where 1=0 ";
            dsResult = Op.GetDs(strSql);
            // The id is taken from CallService before anything is saved. The new row is only added
            // in memory, and nothing in this method writes it to the database.
            Int64 decitemid = Op.GetTableId("DeclareItem");
            DataRow dr_new;
            dr_new = dsResult.Tables[0].NewRow();
            dr_new["DeclareItemid"] = decitemid;
            // A fixed date is given as a string. If the view's AddDate column is typed as a date,
            // the DataTable converts the string when the value is set.
            dr_new["AddDate"] = "2000-01-01";
            dsResult.Tables[0].Rows.Add(dr_new);
            // The returned table holds exactly one row, the new one.
            return dsResult.Tables[0];
        }

        /// <summary>
        /// 根据菜单号读取表头记录集
        /// </summary>
        /// <param name="arg_Declarememoid">菜单号</param>
        /// <returns></returns>
        public DataTable RetrieveRow(string arg_Declarememoid)
        {
            DataSet dsResult = new DataSet();
            // Matches DeclarememoNo as quoted text, with the argument's quotes escaped by SqlText.
            string strSql = @"select * from V_OP_DeclareItem where DeclarememoNo='" + SqlText(arg_Declarememoid) + "'";
            dsResult = Op.GetDs(strSql);
            return dsResult.Tables[0];

        }

        /// <summary>
        /// 取得货物描述
        /// </summary>
        /// <param name="arg_ciqno"></param>
        /// <returns></returns>
        public string GetPdDesrible(string arg_ciqno)
        {
            // Returns CallService's single value for the pddesrible column of the PDCIQno row
            // whose CIQno equals the escaped code.
            return Op.GetValue("select pddesrible from PDCIQno where CIQno='" + SqlText(arg_ciqno) + "'");
        }

        /// <summary>
        /// Fills one row from the inspection-code web service instead of the customs site. The row
        /// is added before the lookup result is checked. An unknown code (GetHsCode gives null) and
        /// exceptions, including network errors from GetHsCode, give null.
        /// </summary>
        public DataTable GetDeclareItem(string hsCode)
        {
            try
            {
                //取得海关海关编码
                DataTable dt = GetHsCode(hsCode);
                // With an unknown code, GetHsCode returns null and the dt.Rows check below throws.
                // The caught exception gives null, while the empty row stays in dtResult.
                DataRow dr = dtResult.NewRow();
                dtResult.Rows.Add(dr);
                // Only the first service row is used. An empty reply never reaches this check,
                // because JsonToDt turns it into null.
                if (dt.Rows.Count > 0)
                {
                    // JSON keys are mapped by name, but the rates further down land in the
                    // numbered slots the tariff-page parsers use. For example, ImTaxRate goes to
                    // slot 9 (DeclareItemTaxKind) and VatRate to slot 10 (DeclareItemTaxQty), so a
                    // column's name need not match the key stored in it.
                    dr["DeclareItemHsCode"] = dt.Rows[0]["HSCode"];
                    dr["DeclareItemGoodsNo"] = dt.Rows[0]["ProdName"];
                    //商品描述转化级别
                    string qtygrp = "";
                    // JsonToDt has already turned full-width colons into ASCII colons, and the
                    // marker pattern below only matches the ASCII form.
                    string qtyname = "" + dt.Rows[0]["ProdUnits"].ToString();//"千克/罐;升/罐";
                    // Rewrites each "k:" marker, for k from 0 to 50, as "</select>" plus k+2 and a
                    // colon, then wraps the whole string in <select>…</select>. A marker is a whole
                    // number and k runs down, so a rewritten marker is not rewritten again.
                    for (int k = 50; k >= 0; k--)
                    {
                        string sname = "(?<![0-9])" + k.ToString() + ":";
                        string snamea = "</select>" + System.Convert.ToInt16(k + 2).ToString() + ":";
                        qtyname = Regex.Replace(qtyname, sname, snamea);
                    }
                    // Worked example: "1:a;2:b" becomes "1:a;</select>4:b" at k=2, then
                    // "</select>3:a;</select>4:b" at k=1, and here it is wrapped to
                    // "<select></select>3:a;</select>4:b</select>". A string with no markers is
                    // simply wrapped.
                    qtygrp = "<select>" + qtyname + "</select>";
                    dr["DeclareItemGoodsSpec"] = qtygrp;
                    dr["DeclareItemPrice"] = dt.Rows[0]["Price"];
                    string Qty_Requirement = dt.Rows[0]["Qty_Requirement"].ToString();
                    // An empty requirement is replaced by a fixed text. DBNull.ToString() also
                    // gives "", so DeclareItemTotal is never empty once a service row exists.
                    if (Qty_Requirement == "") Qty_Requirement = "免检";
                    dr["DeclareItemTotal"] = Qty_Requirement;
                    dr["DeclareItemDutyDesc"] = dt.Rows[0]["OriginEdgtTypeCode"];
                    // Only the prefix "MADE IN " with exactly that case and spacing is removed.
                    // The result is stored in Declareitemtarifftype, not in the column its
                    // variable is named after.
                    string DeclareItemGoodsOriginDesc = dt.Rows[0]["OriginEdgtType"].ToString().Replace("MADE IN ", "");
                    dr["Declareitemtarifftype"] = DeclareItemGoodsOriginDesc;
                    dr["DeclareItemTaxQty"] = dt.Rows[0]["VatRate"];
                    dr["DeclareItemTaxKind"] = dt.Rows[0]["ImTaxRate"];
                    // Slots 5 to 8 take ReciprocalTaxRate, GeneralTaxRate, MfnTaxRate and
                    // LdcTaxRate in that order, and slot 11 takes SuperviseCondition. These are
                    // the same positions the _Bak page parsers fill.
                    dr["DeclareItemQty2"] = dt.Rows[0]["ReciprocalTaxRate"];
                    dr["DeclareItemExistOrigin"] = dt.Rows[0]["GeneralTaxRate"];
                    dr["DeclareItemGoodsOriginDesc"] = dt.Rows[0]["MfnTaxRate"];
                    dr["DeclareItemGoodsWeightDesc"] = dt.Rows[0]["LdcTaxRate"];
                    dr["DeclareItemVatDesc"] = dt.Rows[0]["SuperviseCondition"];
                }


                // Slot 14, the sale type, stays null on this path. dtResult was not cleared, so it
                // may hold rows from earlier calls.
                return dtResult;
            }
            catch
            {
                return null;
            }

        }

        /// <summary>
        /// Cache first, then the inspection-code service. A service result is saved to DeclareItem
        /// only when the service returned at least one row. An unknown code caches nothing and
        /// returns null, as on any exception.
        /// </summary>
        public DataTable DataContent(string hsCode)
        {
            try
            {
                // Uses the same 360-day cache query as DataContent2. The escaped argument is
                // compared exactly with the stored HS code.
                DataTable dtJson = Op.GetDt("select * from DeclareItem where DeclareItemHsCode='" + SqlText(hsCode) + "' and AddDate>getdate()-360");
                if (dtJson.Rows.Count > 0)
                {
                    DataRow dr = dtResult.NewRow();
                    // The row is added before it is filled. The assignments below still reach the
                    // table, because dtResult holds this same DataRow object.
                    dtResult.Rows.Add(dr);
                    dr["DeclareItemHsCode"] = dtJson.Rows[0]["DeclareItemHsCode"];
                    dr["DeclareItemGoodsNo"] = dtJson.Rows[0]["DeclareItemGoodsNo"];
                    dr["DeclareItemGoodsSpec"] = dtJson.Rows[0]["DeclareItemGoodsSpec"];
                    dr["DeclareItemPrice"] = dtJson.Rows[0]["DeclareItemPrice"];
                    dr["DeclareItemTotal"] = dtJson.Rows[0]["DeclareItemTotal"];
                    dr["DeclareItemQty2"] = dtJson.Rows[0]["DeclareItemQty2"];
                    dr["DeclareItemExistOrigin"] = dtJson.Rows[0]["DeclareItemExistOrigin"];
                    dr["DeclareItemGoodsOriginDesc"] = dtJson.Rows[0]["DeclareItemGoodsOriginDesc"];
                    dr["DeclareItemGoodsWeightDesc"] = dtJson.Rows[0]["DeclareItemGoodsWeightDesc"];
                    dr["DeclareItemTaxKind"] = dtJson.Rows[0]["DeclareItemTaxKind"];
                    dr["DeclareItemTaxQty"] = dtJson.Rows[0]["DeclareItemTaxQty"];
                    dr["DeclareItemVatDesc"] = dtJson.Rows[0]["DeclareItemVatDesc"];
                    dr["DeclareItemDutyDesc"] = dtJson.Rows[0]["DeclareItemDutyDesc"];
                    dr["Declareitemtarifftype"] = dtJson.Rows[0]["Declareitemtarifftype"];
                    dr["DeclareItemSaleType"] = "";
                }
                else
                {
                    // GetHsCode throws on a network failure and returns null for an unknown code.
                    // Both end in the catch: the second through dt2.Rows, after the empty row
                    // below has already been added.
                    DataTable dt2 = GetHsCode(hsCode);
                    DataRow dr = dtResult.NewRow();
                    dtResult.Rows.Add(dr);
                    if (dt2.Rows.Count > 0)
                    {
                        dr["DeclareItemHsCode"] = dt2.Rows[0]["HSCode"];
                        dr["DeclareItemGoodsNo"] = dt2.Rows[0]["ProdName"];
                        //商品描述转化级别
                        string qtygrp = "";
                        string qtyname = "" + dt2.Rows[0]["ProdUnits"].ToString();//"千克/罐;升/罐";
                        // This is the same marker rewrite as in GetDeclareItem, running k from 50
                        // down to 0.
                        for (int k = 50; k >= 0; k--)
                        {
                            string sname = "(?<![0-9])" + k.ToString() + ":";
                            string snamea = "</select>" + System.Convert.ToInt16(k + 2).ToString() + ":";
                            qtyname = Regex.Replace(qtyname, sname, snamea);
                        }
                        qtygrp = "<select>" + qtyname + "</select>";
                        dr["DeclareItemGoodsSpec"] = qtygrp;
                        dr["DeclareItemPrice"] = dt2.Rows[0]["Price"];
                        string Qty_Requirement = dt2.Rows[0]["Qty_Requirement"].ToString();
                        if (Qty_Requirement == "") Qty_Requirement = "免检";
                        dr["DeclareItemTotal"] = Qty_Requirement;
                        dr["DeclareItemDutyDesc"] = dt2.Rows[0]["OriginEdgtTypeCode"];
                        string DeclareItemGoodsOriginDesc = dt2.Rows[0]["OriginEdgtType"].ToString().Replace("MADE IN ", "");
                        dr["Declareitemtarifftype"] = DeclareItemGoodsOriginDesc;
                        dr["DeclareItemTaxQty"] = dt2.Rows[0]["VatRate"];
                        dr["DeclareItemTaxKind"] = dt2.Rows[0]["ImTaxRate"];
                        dr["DeclareItemQty2"] = dt2.Rows[0]["ReciprocalTaxRate"];
                        dr["DeclareItemExistOrigin"] = dt2.Rows[0]["GeneralTaxRate"];
                        dr["DeclareItemGoodsOriginDesc"] = dt2.Rows[0]["MfnTaxRate"];
                        dr["DeclareItemGoodsWeightDesc"] = dt2.Rows[0]["LdcTaxRate"];
                        dr["DeclareItemVatDesc"] = dt2.Rows[0]["SuperviseCondition"];

                        //插入数据表
                        DataRow del = dtJson.NewRow();
                        // dtJson is the empty result of the cache query, so it supplies the
                        // DeclareItem schema and holds only this new row.
                        long Declareitemid = Op.GetTableId("DeclareItem");
                        del["DeclareItemid"] = Declareitemid;
                        del["Islocal"] = 1;
                        del["AddDate"] = DateTime.Now;
                        // The saved key is the service's HSCode, not the argument, so a later
                        // lookup hits this row only when the two strings are equal.
                        del["DeclareItemHsCode"] = dr["DeclareItemHsCode"];
                        del["DeclareItemGoodsNo"] = dr["DeclareItemGoodsNo"];
                        del["DeclareItemGoodsSpec"] = dr["DeclareItemGoodsSpec"];
                        del["DeclareItemPrice"] = dr["DeclareItemPrice"];
                        del["DeclareItemTotal"] = dr["DeclareItemTotal"];
                        del["DeclareItemQty2"] = dr["DeclareItemQty2"];
                        del["DeclareItemExistOrigin"] = dr["DeclareItemExistOrigin"];
                        del["DeclareItemGoodsOriginDesc"] = dr["DeclareItemGoodsOriginDesc"];
                        del["DeclareItemGoodsWeightDesc"] = dr["DeclareItemGoodsWeightDesc"];
                        del["DeclareItemTaxKind"] = dr["DeclareItemTaxKind"];
                        del["DeclareItemTaxQty"] = dr["DeclareItemTaxQty"];
                        del["DeclareItemVatDesc"] = dr["DeclareItemVatDesc"];
                        del["DeclareItemDutyDesc"] = dr["DeclareItemDutyDesc"];
                        del["Declareitemtarifftype"] = dr["Declareitemtarifftype"];
                        dtJson.Rows.Add(del);
                        // A failed save throws into the catch and returns null, although dtResult
                        // was already filled.
                        Op.SaveRow(dtJson, "DeclareItem", "DeclareItemid");
                    }
                }
                // On either path exactly one row is appended to dtResult, which is not cleared
                // first.
                return dtResult;
            }
            catch
            {
                return null;
            }

        }
        /// <summary>
        /// 读取当前检验检疫编码清单
        /// </summary>
        /// <returns></returns> 
        public DataTable GetCiqNo()
        {
            /////////////////////调用动态WebServices代码/////////////////////////
            string url = Address("HsQuery") + "?method=selectPdCode";
            // new Uri throws when the configured address is not absolute. This method has no try
            // block, so that error and any network or JSON error reach the caller instead of
            // becoming null.
            System.Uri httpUrl = new Uri(url);

            System.Net.WebRequest request = System.Net.WebRequest.Create(httpUrl);

            // This is a plain GET: the method name and any parameters travel in the query string.
            System.Net.WebResponse response = request.GetResponse();

            System.IO.Stream stream = response.GetResponseStream();

            System.IO.StreamReader sr = new System.IO.StreamReader(stream, System.Text.Encoding.GetEncoding("utf-8"));

            string str = sr.ReadToEnd();

            sr.Close();
            stream.Close();
            response.Close();

            /////////////////////将获取条码信息转为Datatable类型/////////////////////////
            System.Data.DataTable decdt = Newtonsoft.Json.JsonConvert.DeserializeObject<System.Data.DataTable>(str);

            // The new column takes whatever follows the first 10 characters of the code. A code of
            // exactly 10 characters leaves it null.
            decdt.Columns.Add("DeclareItemHsCode");
            foreach (DataRow dr in decdt.Rows)
            {
                // The full value is read before HSCode is overwritten, because the suffix below is
                // cut from it.
                string temp = dr["HSCode"].ToString();
                // Substring(0, 10) throws for a code shorter than 10 characters, including an
                // empty one, and nothing here catches it. For example, "ABCDEFGHIJKL" keeps
                // "ABCDEFGHIJ" and stores "KL" as the suffix.
                dr["HSCode"] = temp.Substring(0, 10);
                if (temp.Length > 10)
                {
                    // The CIQ suffix: what follows the 10-character HSCode kept above.
                    dr["DeclareItemHsCode"] = temp.Substring(10);
                }

            }

            return decdt;
        }

        /// <summary>
        /// 获取所有的hscode
        /// </summary>
        /// <returns></returns> 
        public DataTable GetAllHsCode()
        {
            /////////////////////调用动态WebServices代码/////////////////////////
            string url = Address("HsQuery") + "?method=getHscodes";
            // Follows the same GET-and-read pattern as GetCiqNo but does no post-processing.
            // Errors reach the caller.
            System.Uri httpUrl = new Uri(url);

            System.Net.WebRequest request = System.Net.WebRequest.Create(httpUrl);

            System.Net.WebResponse response = request.GetResponse();

            System.IO.Stream stream = response.GetResponseStream();

            System.IO.StreamReader sr = new System.IO.StreamReader(stream, System.Text.Encoding.GetEncoding("utf-8"));

            string str = sr.ReadToEnd();

            sr.Close();
            stream.Close();
            response.Close();

            /////////////////////将获取条码信息转为Datatable类型/////////////////////////
            return Newtonsoft.Json.JsonConvert.DeserializeObject<System.Data.DataTable>(str);

        }


        /// <summary>
        /// 获取Hscode
        /// </summary>
        /// <param name="arg_hscode"></param>
        /// <returns></returns>
        public DataTable GetHsCode(string arg_hscode)
        {
            /////////////////////调用动态WebServices代码/////////////////////////
            string url = Address("HsQuery") + "?method=queryHsInfo&hscode={0}";
            // string.Format puts the code into the query string as passed, and a null code becomes
            // an empty parameter.
            url = string.Format(url, arg_hscode);
            System.Uri httpUrl = new Uri(url);

            System.Net.WebRequest request = System.Net.WebRequest.Create(httpUrl);

            // There is no try block here. GetDeclareItem and DataContent catch what this method
            // throws.
            System.Net.WebResponse response = request.GetResponse();

            System.IO.Stream stream = response.GetResponseStream();

            System.IO.StreamReader sr = new System.IO.StreamReader(stream, System.Text.Encoding.GetEncoding("utf-8"));

            string str = sr.ReadToEnd();

            sr.Close();
            stream.Close();
            response.Close();

            /////////////////////将获取条码信息转为Datatable类型/////////////////////////
            return JsonToDt(str);
        }

        /// <summary>
        /// A flat JSON array of objects as a table: a column per key, a row per object, values
        /// with full-width commas and colons converted. Returns null when the reply holds no object.
        /// </summary>
        private static DataTable JsonToDt(string strJson)
        {
            DataTable dt = Newtonsoft.Json.JsonConvert.DeserializeObject<DataTable>(strJson);
            // Returning null instead of an empty table makes callers that read dt.Rows throw,
            // which is how an unknown code reaches their catch.
            if (dt.Rows.Count == 0) return null;
            foreach (DataRow dr in dt.Rows)
            {
                for (int j = 0; j < dt.Columns.Count; j++)
                {
                    // Only string cells are touched. For example, a value written with a
                    // full-width colon after "1" becomes "1:a", which the marker rewrite in
                    // GetDeclareItem and DataContent can then match.
                    if (dr[j] is string) dr[j] = ((string)dr[j]).Replace("，", ",").Replace("：", ":");
                }
            }
            return dt;
        }

        /// <summary>
        /// GETs the tariff page with its parameters in the query string and parses it with a
        /// different cell layout from GetDeclareItem2, picking fixed cells and cleaning each one.
        /// dtResult is not cleared, so rows from earlier calls stay, and any exception returns
        /// null.
        /// </summary>
        public DataTable GetDeclareItem2_Bak(string hsCode)
        {
            try
            {
                string strContent = string.Empty;

                // Requests the same page and import flag that GetPostContent sends, here as a GET
                // query string.
                string  requestUrl = Address("Tariff") + "?method=query4WithTax&iEport=I&hsCode={0}";

                requestUrl = string.Format(requestUrl, hsCode);

                WebRequest request = System.Net.WebRequest.Create(requestUrl);

                WebResponse response = request.GetResponse();

                StreamReader sr = new StreamReader(response.GetResponseStream(), Encoding.GetEncoding("utf-8"));

                strContent = sr.ReadToEnd();

                //去除空格、回车、换行符
                strContent = Regex.Replace(strContent, @"\s", "");

                string reStr = @"<tbody><tr><td>(.)+?</td></tr>";
                // After whitespace removal, this deletes each span from "<tbody><tr><td>" to its
                // first "</td></tr>", removing the first row of every table body. That removal
                // shifts the cell numbering the switch below depends on.
                Regex newre = new Regex(reStr, RegexOptions.IgnoreCase | RegexOptions.Multiline);
                strContent = newre.Replace(strContent, "");

                // Line-break tags and non-breaking-space entities are dropped so cell values come
                // out as bare text.
                strContent = strContent.Replace(@"<br />", "");
                strContent = strContent.Replace(@"&nbsp;", "");
                strContent = strContent.Replace(@"<br>", "");


                //正则匹配出行单号
                Regex rgList = new Regex(@"<tr><td>清单编号.*?</tbody></table></td></tr>");
                MatchCollection mcList = rgList.Matches(strContent);

                DataRow dr = dtResult.NewRow();

                // As in DataContent2, i keeps counting across all matched blocks.
                int i = 0;
                foreach (Match sma in mcList)
                {
                    //匹配缓存单号
                    Regex rg = new Regex(@"<td.*?>(.*?)</td>");

                    foreach (Match ss in rg.Matches(sma.Value))
                    {
                        i++;
                        string tempss = ss.Groups[1].Value.Trim();
                        switch (i)
                        {
                            // Slot 0 takes the hsCode argument, not the page text, so the row
                            // carries exactly the requested code. Reaching cell 4 only triggers
                            // the assignment.
                            case 4:
                                dr[0] = hsCode;
                                break;
                            case 6:
                                dr[1] = tempss;
                                break;
                            case 12:
                                tempss = "" + tempss;
                                // This is the same marker rewrite as in GetDeclareItem, but only
                                // for markers 29 down to 0. A marker of 30 or higher is left
                                // unchanged, since its digits are not preceded by a non-digit.
                                for (int k = 29; k >= 0; k--)
                                {
                                    string sname = "(?<![0-9])" + k.ToString() + ":";
                                    string snamea = "</select>" + System.Convert.ToInt16(k + 2).ToString() + ":";
                                    tempss = Regex.Replace(tempss, sname, snamea);
                                }
                                tempss = "<select>" + tempss + "</select>";
                                dr[2] = tempss;
                                break;
                            case 16:
                                tempss = tempss.Trim();
                                // The cell is split at each occurrence of the split character: the
                                // first part goes to slot 3 (DeclareItemPrice) and the second to
                                // slot 4 (DeclareItemTotal). For example, "AxB", with x that
                                // character, gives "A" and "B". With no occurrence, slot 4 stays
                                // null; with two or more, the later parts are dropped.
                                string[] priceParts = tempss.Split("位".ToCharArray());
                                dr[3] = priceParts[0].Replace(" ", "");
                                if (priceParts.Length > 1)
                                    dr[4] = priceParts[1].Replace(" ", "");
                                break;
                            case 18:
                                // Strips the select wrappers from this cell. Empty text becomes
                                // the fixed text, stored in slot 12 (DeclareItemDutyDesc).
                                tempss = Regex.Replace(tempss, @"<select>", "");
                                tempss = tempss.Replace("</select>", "");
                                string productUnits = tempss.Replace(" ", "");
                                if (productUnits == "") productUnits = "免检";
                                dr[12] = productUnits;//计量单位
                                break;
                            case 20:
                                // Removes "<select>", "</select>" and "<option>". An empty result
                                // becomes the fixed text, stored in slot 13.
                                tempss = Regex.Replace(tempss, @"<select>", "");
                                tempss = tempss.Replace("</select>", "").Replace("<option>", "");
                                string Existcode = tempss.Replace(" ", "");
                                if (Existcode == "") Existcode = "免检";
                                dr[13] = Existcode;
                                //解析增值税，进口关税
                                break;
                            // Cells 28 to 44 carry the rates in the slot layout that
                            // GetDeclareItem's JSON mapping also follows. Cell 28 goes to slot 10,
                            // cell 30 to slot 9, cells 36 to 42 to slots 5 to 8, and cell 44 to
                            // slot 11.
                            case 28:
                                tempss = tempss.Replace("<option>", "").Trim();
                                dr[10] = tempss;//增值税（%）
                                break;
                            case 30:
                                tempss = tempss.Replace("<option>", "").Trim();
                                dr[9] = tempss;//进境关税（%）
                                break;
                            case 36:
                                tempss = tempss.Replace("<option>", "").Trim();
                                dr[5] = tempss;//关税互惠优惠税率（%）
                                break;
                            case 38:
                                tempss = tempss.Replace("<option>", "").Trim();
                                dr[6] = tempss;//普通优惠关税（%）
                                break;
                            case 40:
                                tempss = tempss.Replace("<option>", "").Trim();
                                dr[7] = tempss;//最惠国优惠关税（%）
                                break;
                            case 42:
                                tempss = tempss.Replace("<option>", "").Trim();
                                dr[8] = tempss;//最不发达国家特惠税
                                break;
                            case 44:
                                tempss = tempss.Replace("<option>", "").Trim();
                                dr[11] = tempss;//商品类型（监管条件）
                                break;
                        }
                    }
                }

                // The row is added even if no block matched, in which case every column is null.
                dtResult.Rows.Add(dr);
                sr.Close();
                sr.Dispose();
                response.Close();
                return dtResult;
            }
            catch
            {
                return null;
            }

        }

        /// <summary>
        /// Runs the cache lookup of DataContent2, then the GET-based parse of GetDeclareItem2_Bak,
        /// then saves the parsed row. On the web path dtResult is not cleared before the row is
        /// appended, and any exception returns null.
        /// </summary>
        public DataTable DataContent2_Bak(string hsCode)
        {
            try
            {
                DataTable dtJson = Op.GetDt("select * from DeclareItem where DeclareItemHsCode='" + SqlText(hsCode) + "' and AddDate>getdate()-360");
                if (dtJson.Rows.Count > 0)
                {
                    DataRow dr = dtResult.NewRow();
                    dr["DeclareItemHsCode"] = dtJson.Rows[0]["DeclareItemHsCode"];
                    dr["DeclareItemGoodsNo"] = dtJson.Rows[0]["DeclareItemGoodsNo"];
                    dr["DeclareItemGoodsSpec"] = dtJson.Rows[0]["DeclareItemGoodsSpec"];
                    dr["DeclareItemPrice"] = dtJson.Rows[0]["DeclareItemPrice"];
                    dr["DeclareItemTotal"] = dtJson.Rows[0]["DeclareItemTotal"];
                    dr["DeclareItemQty2"] = dtJson.Rows[0]["DeclareItemQty2"];
                    dr["DeclareItemExistOrigin"] = dtJson.Rows[0]["DeclareItemExistOrigin"];
                    dr["DeclareItemGoodsOriginDesc"] = dtJson.Rows[0]["DeclareItemGoodsOriginDesc"];
                    dr["DeclareItemGoodsWeightDesc"] = dtJson.Rows[0]["DeclareItemGoodsWeightDesc"];
                    dr["DeclareItemTaxKind"] = dtJson.Rows[0]["DeclareItemTaxKind"];
                    dr["DeclareItemTaxQty"] = dtJson.Rows[0]["DeclareItemTaxQty"];
                    dr["DeclareItemVatDesc"] = dtJson.Rows[0]["DeclareItemVatDesc"];
                    dr["DeclareItemDutyDesc"] = dtJson.Rows[0]["DeclareItemDutyDesc"];
                    dr["Declareitemtarifftype"] = dtJson.Rows[0]["Declareitemtarifftype"];
                    dr["DeclareItemSaleType"] = "";
                    dtResult.Rows.Add(dr);
                    return dtResult;
                }


                string strContent = string.Empty;

                string requestUrl = Address("Tariff") + "?method=query4WithTax&iEport=I&hsCode={0}";

                requestUrl = string.Format(requestUrl, hsCode);

                WebRequest request = System.Net.WebRequest.Create(requestUrl);

                WebResponse response = request.GetResponse();

                StreamReader sr = new StreamReader(response.GetResponseStream(), Encoding.GetEncoding("utf-8"));

                strContent = sr.ReadToEnd();
                // The reader and response are closed right after reading, before parsing starts.
                sr.Close();
                response.Close();

                //去除空格、回车、换行符
                strContent = Regex.Replace(strContent, @"\s", "");

                string reStr = @"<tbody><tr><td>(.)+?</td></tr>";
                Regex newre = new Regex(reStr, RegexOptions.IgnoreCase | RegexOptions.Multiline);
                strContent = newre.Replace(strContent, "");

                strContent = strContent.Replace(@"<br />", "");
                strContent = strContent.Replace(@"&nbsp;", "");
                strContent = strContent.Replace(@"<br>", "");


                //正则匹配出行单号
                Regex rgList = new Regex(@"<tr><td>清单编号.*?</tbody></table></td></tr>");
                MatchCollection mcList = rgList.Matches(strContent);

                DataRow dr2 = dtResult.NewRow();

                int i = 0;
                foreach (Match sma in mcList)
                {
                    //匹配缓存单号
                    Regex rg = new Regex(@"<td.*?>(.*?)</td>");

                    foreach (Match ss in rg.Matches(sma.Value))
                    {
                        i++;
                        string tempss = ss.Groups[1].Value.Trim();
                        switch (i)
                        {
                            case 4:
                                // Because slot 0 is the argument itself, the saved row's HS code
                                // equals the lookup key, so the next call with the same code
                                // within 360 days hits the cache.
                                dr2[0] = hsCode;
                                break;
                            case 6:
                                dr2[1] = tempss;
                                break;
                            case 12:
                                tempss = "" + tempss;
                                // Rewrites markers 0 to 29 only, as in GetDeclareItem2_Bak.
                                for (int k = 29; k >= 0; k--)
                                {
                                    string sname = "(?<![0-9])" + k.ToString() + ":";
                                    string snamea = "</select>" + System.Convert.ToInt16(k + 2).ToString() + ":";
                                    tempss = Regex.Replace(tempss, sname, snamea);
                                }
                                tempss = "<select>" + tempss + "</select>";
                                dr2[2] = tempss;
                                break;
                            case 16:
                                tempss = tempss.Trim();
                                string[] priceParts = tempss.Split("位".ToCharArray());
                                dr2[3] = priceParts[0].Replace(" ", "");
                                if (priceParts.Length > 1)
                                    dr2[4] = priceParts[1].Replace(" ", "");
                                break;
                            case 18:
                                tempss = Regex.Replace(tempss, @"<select>", "");
                                tempss = tempss.Replace("</select>", "");
                                string productUnits = tempss.Replace(" ", "");
                                if (productUnits == "") productUnits = "免检";
                                dr2[12] = productUnits;//计量单位
                                break;
                            case 20:
                                tempss = Regex.Replace(tempss, @"<select>", "");
                                tempss = tempss.Replace("</select>", "").Replace("<option>", "");
                                string Existcode = tempss.Replace(" ", "");
                                if (Existcode == "") Existcode = "免检";
                                dr2[13] = Existcode;
                                //解析增值税，进口关税
                                break;
                            case 28:
                                tempss = tempss.Replace("<option>", "").Trim();
                                dr2[10] = tempss;//增值税（%）
                                break;
                            case 30:
                                tempss = tempss.Replace("<option>", "").Trim();
                                dr2[9] = tempss;//进境关税（%）
                                break;
                            case 36:
                                tempss = tempss.Replace("<option>", "").Trim();
                                dr2[5] = tempss;//关税互惠优惠税率（%）
                                break;
                            case 38:
                                tempss = tempss.Replace("<option>", "").Trim();
                                dr2[6] = tempss;//普通优惠关税（%）
                                break;
                            case 40:
                                tempss = tempss.Replace("<option>", "").Trim();
                                dr2[7] = tempss;//最惠国优惠关税（%）
                                break;
                            case 42:
                                tempss = tempss.Replace("<option>", "").Trim();
                                dr2[8] = tempss;//最不发达国家特惠税
                                break;
                            case 44:
                                tempss = tempss.Replace("<option>", "").Trim();
                                dr2[11] = tempss;//商品类型（监管条件）
                                break;
                        }
                    }
                }

                // No Rows.Clear precedes this append, unlike DataContent2's web path.
                dtResult.Rows.Add(dr2);

                //插入数据表
                DataRow del = dtJson.NewRow();
                long Declareitemid = Op.GetTableId("DeclareItem");
                del["DeclareItemid"] = Declareitemid;
                del["Islocal"] = 1;
                del["AddDate"] = DateTime.Now;
                del["DeclareItemHsCode"] = dr2["DeclareItemHsCode"];
                del["DeclareItemGoodsNo"] = dr2["DeclareItemGoodsNo"];
                del["DeclareItemGoodsSpec"] = dr2["DeclareItemGoodsSpec"];
                del["DeclareItemPrice"] = dr2["DeclareItemPrice"];
                del["DeclareItemTotal"] = dr2["DeclareItemTotal"];
                del["DeclareItemQty2"] = dr2["DeclareItemQty2"];
                del["DeclareItemExistOrigin"] = dr2["DeclareItemExistOrigin"];
                del["DeclareItemGoodsOriginDesc"] = dr2["DeclareItemGoodsOriginDesc"];
                del["DeclareItemGoodsWeightDesc"] = dr2["DeclareItemGoodsWeightDesc"];
                del["DeclareItemTaxKind"] = dr2["DeclareItemTaxKind"];
                del["DeclareItemTaxQty"] = dr2["DeclareItemTaxQty"];
                del["DeclareItemVatDesc"] = dr2["DeclareItemVatDesc"];
                del["DeclareItemDutyDesc"] = dr2["DeclareItemDutyDesc"];
                del["Declareitemtarifftype"] = dr2["Declareitemtarifftype"];
                dtJson.Rows.Add(del);
                // The row is saved even when fewer than 4 cells were read. Slot 0 then stays null,
                // and no cache lookup will ever find the saved row.
                Op.SaveRow(dtJson, "DeclareItem", "DeclareItemid");


                return dtResult;
            }
            catch
            {
                // Network, parse and save failures all end here as null, and dtResult may already
                // hold the appended row.
                return null;
            }
        }
    }
}
