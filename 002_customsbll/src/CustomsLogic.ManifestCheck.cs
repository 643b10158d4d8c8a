/*
 * Validates one declaration held in a DataSet. It reads header fields from the first row of table
 * 1 and item lines from every row of table 2. Each failed rule is written through UpdateFailXml
 * under arg_customsid, and checking carries on, so one call can report many problems. Item checks
 * call GetWebData for two reference values, compare them through DataToCode, cap a text field's
 * byte length and, when a global flag is set, compare CountKeyValues over two Op query results.
 * That last check can also write back to the database. The method returns false when any rule
 * failed.
 */
using System;
using System.Text;
using System.Data;

namespace customs_bll
{
    public partial class CustomsLogic
    {
        /// <summary>
        /// 舱单数据校验
        /// </summary>
        /// <param name="arg_customsid"></param>
        /// <param name="Myset"></param>
        private bool CustomsVerification(long arg_customsid, DataSet Myset)
        {
            // Starts true and is only ever set to false, never reset, so the method collects every
            // failure instead of returning early; callers get false whenever at least one message
            // was written.
            bool checktask_result = true;

            #region " 基础检查 "

            string strKindCode = Myset.Tables[1].Rows[0][ResourceStrings.Get(112002)].ToString();

            // Every header check reads row 0 of table index 1, so that table must contain a row or
            // the indexer throws. ToString turns DBNull into an empty string, so a null column and
            // a blank value fail the same way.
            string strHead01 = Myset.Tables[1].Rows[0][ResourceStrings.Get(112018)].ToString();
            if (strHead01 == "")
            {
                checktask_result = false;
                UpdateFailXml(arg_customsid, ResourceStrings.Get(112046));
            }

            string strHead02 = Myset.Tables[1].Rows[0][ResourceStrings.Get(112070)].ToString();
            if (strHead02 == "")
            {
                checktask_result = false;
                UpdateFailXml(arg_customsid, ResourceStrings.Get(112086));
            }

            string strHead03 = Myset.Tables[1].Rows[0][ResourceStrings.Get(112110)].ToString();
            if (strHead03 == "")
            {
                checktask_result = false;
                UpdateFailXml(arg_customsid, ResourceStrings.Get(112132));
            }

            string strHead04 = Myset.Tables[1].Rows[0][ResourceStrings.Get(95924)].ToString();
            if (strHead04 == "")
            {
                checktask_result = false;
                UpdateFailXml(arg_customsid, ResourceStrings.Get(112162));
            }

            string strHead05 = Myset.Tables[1].Rows[0][ResourceStrings.Get(112196)].ToString();
            if (strHead05 == "")
            {
                checktask_result = false;
                UpdateFailXml(arg_customsid, ResourceStrings.Get(112218));
            }

            string strHead06 = Myset.Tables[1].Rows[0][ResourceStrings.Get(112252)].ToString();
            if (strHead06 == "")
            {
                checktask_result = false;
                UpdateFailXml(arg_customsid, ResourceStrings.Get(112274));
            }

            string strHead07 = Myset.Tables[1].Rows[0][ResourceStrings.Get(96076)].ToString();
            if (strHead07 == "")
            {
                checktask_result = false;
                UpdateFailXml(arg_customsid, ResourceStrings.Get(112318));
            }

            string strHead08 = Myset.Tables[1].Rows[0][ResourceStrings.Get(112362)].ToString();
            if (strHead08 == "")
            {
                checktask_result = false;
                UpdateFailXml(arg_customsid, ResourceStrings.Get(112384));
            }

            string strHead09 = Myset.Tables[1].Rows[0][ResourceStrings.Get(112428)].ToString();
            if (strHead09 == "")
            {
                checktask_result = false;
                UpdateFailXml(arg_customsid, ResourceStrings.Get(112450));
            }

            string strHead10 = Myset.Tables[1].Rows[0][ResourceStrings.Get(95592)].ToString();
            if (strHead10 == "")
            {
                checktask_result = false;
                UpdateFailXml(arg_customsid, ResourceStrings.Get(112476));
            }

            string strHead11 = Myset.Tables[1].Rows[0][ResourceStrings.Get(112506)].ToString();
            if (strHead11 == "")
            {
                checktask_result = false;
                UpdateFailXml(arg_customsid, ResourceStrings.Get(112528));
            }

            string strHead12 = Myset.Tables[1].Rows[0][ResourceStrings.Get(112558)].ToString();
            if (strHead12 == "")
            {
                checktask_result = false;
                UpdateFailXml(arg_customsid, ResourceStrings.Get(112578));
            }

            // The mode code is required on its own. The pairing rule below also runs when the code
            // is blank, so a blank code with a blank value yields two messages.
            string strModeCode = Myset.Tables[1].Rows[0][ResourceStrings.Get(112600)].ToString();
            if (strModeCode == "")
            {
                checktask_result = false;
                UpdateFailXml(arg_customsid, ResourceStrings.Get(112622));
            }

            // Mode value rule: when the code equals resource 112662 the value must be empty; for
            // any other code the value must be present. For example, that code with value "A"
            // gives message 112674, while another code with an empty value gives 112698.
            string strModeValue = Myset.Tables[1].Rows[0][ResourceStrings.Get(112644)].ToString();
            if (strModeCode == ResourceStrings.Get(112662))
            {
                if (strModeValue != "")
                {
                    checktask_result = false;
                    UpdateFailXml(arg_customsid, ResourceStrings.Get(112674));
                }
            }
            else if (strModeValue == "")
            {
                checktask_result = false;
                UpdateFailXml(arg_customsid, ResourceStrings.Get(112698));
            }

            string strHead13 = Myset.Tables[1].Rows[0][ResourceStrings.Get(112720)].ToString();
            if (strHead13 == "")
            {
                checktask_result = false;
                UpdateFailXml(arg_customsid, ResourceStrings.Get(112750));
            }

            string strHead14 = Myset.Tables[1].Rows[0][ResourceStrings.Get(112778)].ToString();
            if (strHead14 == "")
            {
                checktask_result = false;
                UpdateFailXml(arg_customsid, ResourceStrings.Get(112800));
            }

            double dblHeadWeight = Myset.Tables[1].Rows[0][ResourceStrings.Get(112822)] == DBNull.Value ? 0d : Convert.ToDouble(Myset.Tables[1].Rows[0][ResourceStrings.Get(112822)]);
            if (dblHeadWeight == 0)
            {
                checktask_result = false;
                UpdateFailXml(arg_customsid, ResourceStrings.Get(112838));
            }

            double dblGrossWeight = Myset.Tables[1].Rows[0][ResourceStrings.Get(112856)] == DBNull.Value ? 0d : Convert.ToDouble(Myset.Tables[1].Rows[0][ResourceStrings.Get(112856)]);
            if (dblGrossWeight == 0)
            {
                checktask_result = false;
                UpdateFailXml(arg_customsid, ResourceStrings.Get(112876));
            }

            double dblNetWeight = Myset.Tables[1].Rows[0][ResourceStrings.Get(112894)] == DBNull.Value ? 0d : Convert.ToDouble(Myset.Tables[1].Rows[0][ResourceStrings.Get(112894)]);
            if (dblNetWeight == 0)
            {
                checktask_result = false;
                UpdateFailXml(arg_customsid, ResourceStrings.Get(112908));
            }

            // This runs even when either weight was already reported as zero. Gross 10 and net 12
            // fails here; gross missing (0) and net 5 fails both the gross-zero check and this
            // one.
            if (dblNetWeight > dblGrossWeight)
            {
                checktask_result = false;
                UpdateFailXml(arg_customsid, ResourceStrings.Get(112926));
            }

            string strHead15 = Myset.Tables[1].Rows[0][ResourceStrings.Get(112950)].ToString();
            if (strHead15 == "")
            {
                checktask_result = false;
                UpdateFailXml(arg_customsid, ResourceStrings.Get(112980));
            }

            string strHead16 = Myset.Tables[1].Rows[0][ResourceStrings.Get(113008)].ToString();
            if (strHead16 == "")
            {
                checktask_result = false;
                UpdateFailXml(arg_customsid, ResourceStrings.Get(113036));
            }

            string strHead17 = Myset.Tables[1].Rows[0][ResourceStrings.Get(113068)].ToString();
            if (strHead17 == "" && strKindCode == ResourceStrings.Get(103378))
            {
                checktask_result = false;
                UpdateFailXml(arg_customsid, ResourceStrings.Get(113092));
            }

            string strHead18 = Myset.Tables[1].Rows[0][ResourceStrings.Get(113118)].ToString();
            if (strHead18 == "")
            {
                checktask_result = false;
                UpdateFailXml(arg_customsid, ResourceStrings.Get(113140));
            }

            #endregion

            // Item rows are checked in table order. Every message below is built as resource
            // 113190, then the row's label, then a rule-specific suffix, so each failure names its
            // line.
            for (int inty = 0; inty < Myset.Tables[2].Rows.Count; inty++)
            {
                DataRow row = Myset.Tables[2].Rows[inty];
                string strRowLabel = row[ResourceStrings.Get(113164)].ToString();
                string strLookupKey = row[ResourceStrings.Get(113174)].ToString();

                if (strLookupKey == "")
                {
                    checktask_result = false;
                    UpdateFailXml(arg_customsid, ResourceStrings.Get(113190) + strRowLabel + ResourceStrings.Get(113196));
                }
                else
                {
                    // A fresh GetWebData is created per row. When DataContent returns null, both
                    // reference comparisons are skipped without a failure. Only the first row of
                    // the returned table is read.
                    GetWebData webData = new GetWebData();
                    DataTable dtWebData = webData.DataContent(strLookupKey);
                    if (dtWebData != null)
                    {
                        // A reference value equal to resource 78388 is treated as no value, so it
                        // takes the empty branch below.
                        string strFirstValue = dtWebData.Rows[0][ResourceStrings.Get(78356)].ToString();
                        if (strFirstValue == ResourceStrings.Get(78388))
                        {
                            strFirstValue = "";
                        }
                        // With a reference value present, the row must carry a code, that code
                        // must equal the value mapped by DataToCode, and its amount must be
                        // non-zero.
                        if (strFirstValue != "")
                        {
                            string strFirstCode = row[ResourceStrings.Get(113222)].ToString();
                            if (strFirstCode == "")
                            {
                                checktask_result = false;
                                UpdateFailXml(arg_customsid, ResourceStrings.Get(113190) + strRowLabel + ResourceStrings.Get(113244));
                            }
                            string strFirstMapped = DataToCode(ResourceStrings.Get(113274), strFirstValue);
                            if (strFirstMapped != strFirstCode && strFirstCode != "")
                            {
                                checktask_result = false;
                                UpdateFailXml(arg_customsid, ResourceStrings.Get(113190) + strRowLabel + ResourceStrings.Get(113286) + strFirstValue);
                            }
                            // A negative amount is non-zero and passes here. In the
                            // empty-reference branch only amounts above 0 fail, so a negative
                            // amount passes there too.
                            double dblFirstAmount = row[ResourceStrings.Get(113322)] == DBNull.Value ? 0d : Convert.ToDouble(row[ResourceStrings.Get(113322)]);
                            if (dblFirstAmount == 0)
                            {
                                checktask_result = false;
                                UpdateFailXml(arg_customsid, ResourceStrings.Get(113190) + strRowLabel + ResourceStrings.Get(113342));
                            }
                        }
                        else
                        {
                            // With no reference value, the row must not carry a code or a positive
                            // amount. Code "X" with amount 0 fails only on the code; an empty code
                            // with amount 3 fails only on the amount.
                            string strFirstCode = row[ResourceStrings.Get(113222)].ToString();
                            if (strFirstCode != "")
                            {
                                checktask_result = false;
                                UpdateFailXml(arg_customsid, ResourceStrings.Get(113190) + strRowLabel + ResourceStrings.Get(113372));
                            }
                            double dblFirstAmount = row[ResourceStrings.Get(113322)] == DBNull.Value ? 0d : Convert.ToDouble(row[ResourceStrings.Get(113322)]);
                            if (dblFirstAmount > 0)
                            {
                                checktask_result = false;
                                UpdateFailXml(arg_customsid, ResourceStrings.Get(113190) + strRowLabel + ResourceStrings.Get(113404));
                            }
                        }

                        // The second reference value follows the same rules as the first, using
                        // its own code and amount columns. It maps through the same DataToCode
                        // category, 113274.
                        string strSecondValue = dtWebData.Rows[0][ResourceStrings.Get(78372)].ToString();
                        if (strSecondValue == ResourceStrings.Get(78388))
                        {
                            strSecondValue = "";
                        }
                        if (strSecondValue != "")
                        {
                            string strSecondCode = row[ResourceStrings.Get(113458)].ToString();
                            if (strSecondCode == "")
                            {
                                checktask_result = false;
                                UpdateFailXml(arg_customsid, ResourceStrings.Get(113190) + strRowLabel + ResourceStrings.Get(113482));
                            }
                            string strSecondMapped = DataToCode(ResourceStrings.Get(113274), strSecondValue);
                            if (strSecondMapped != strSecondCode && strSecondCode != "")
                            {
                                checktask_result = false;
                                UpdateFailXml(arg_customsid, ResourceStrings.Get(113190) + strRowLabel + ResourceStrings.Get(113512) + strSecondValue);
                            }
                            double dblSecondAmount = row[ResourceStrings.Get(113548)] == DBNull.Value ? 0d : Convert.ToDouble(row[ResourceStrings.Get(113548)]);
                            if (dblSecondAmount == 0)
                            {
                                checktask_result = false;
                                UpdateFailXml(arg_customsid, ResourceStrings.Get(113190) + strRowLabel + ResourceStrings.Get(113570));
                            }
                        }
                        else
                        {
                            string strSecondCode = row[ResourceStrings.Get(113458)].ToString();
                            if (strSecondCode != "")
                            {
                                checktask_result = false;
                                UpdateFailXml(arg_customsid, ResourceStrings.Get(113190) + strRowLabel + ResourceStrings.Get(113600));
                            }
                            double dblSecondAmount = row[ResourceStrings.Get(113548)] == DBNull.Value ? 0d : Convert.ToDouble(row[ResourceStrings.Get(113548)]);
                            if (dblSecondAmount > 0)
                            {
                                checktask_result = false;
                                UpdateFailXml(arg_customsid, ResourceStrings.Get(113190) + strRowLabel + ResourceStrings.Get(113632));
                            }
                        }
                    }
                }

                // The remaining field checks apply to every item row, whatever the lookup key or
                // reference results were.
                string strRow01 = row[ResourceStrings.Get(113686)].ToString();
                if (strRow01 == "")
                {
                    checktask_result = false;
                    UpdateFailXml(arg_customsid, ResourceStrings.Get(113190) + strRowLabel + ResourceStrings.Get(113700));
                }

                // The byte-length and stored-count checks below run only for a non-empty text; an
                // empty one gets just the required-field message.
                string strLongText = row[ResourceStrings.Get(113726)].ToString();
                if (strLongText == "")
                {
                    checktask_result = false;
                    UpdateFailXml(arg_customsid, ResourceStrings.Get(113190) + strRowLabel + ResourceStrings.Get(113742));
                }
                else
                {
                    // One resource substring is replaced by another, then the length is measured
                    // in bytes of the process's default encoding rather than in characters. The
                    // limit of 255 therefore depends on that encoding: if each character takes two
                    // bytes, 128 characters give 256 bytes and fail.
                    byte[] textBytes = Encoding.Default.GetBytes(strLongText.Replace(ResourceStrings.Get(111952), ResourceStrings.Get(1008)));
                    int intByteLength = textBytes.Length;
                    if (intByteLength > 255)
                    {
                        checktask_result = false;
                        UpdateFailXml(arg_customsid, ResourceStrings.Get(113190) + strRowLabel + ResourceStrings.Get(113768));
                    }

                    // The stored-versus-reference comparison runs only when the global isYanz flag
                    // equals resource 2340. It sits inside the non-empty-text branch and uses
                    // strLookupKey even if that key was empty.
                    if (GlobaVariable.Var.isYanz == ResourceStrings.Get(2340))
                    {
                        string strQueryKey = row[ResourceStrings.Get(113804)].ToString();
                        // Both queries are built by joining resource text with a key. Single
                        // quotes in the key are doubled so they stay inside the SQL string
                        // literal. Op.GetValue returns a single result string for each.
                        string strStoredResult = Op.GetValue(ResourceStrings.Get(113838) + strQueryKey.Replace("'", "''"));
                        string strWebResult = Op.GetValue(ResourceStrings.Get(113960) + strLookupKey.Replace("'", "''") + ResourceStrings.Get(2692));
                        // Only the counts from CountKeyValues are compared, not the values
                        // themselves. Two results with the same number of entries but different
                        // content pass.
                        int intWebKey = CountKeyValues(strWebResult);
                        int intStoredKey = CountKeyValues(strStoredResult);
                        // On a count mismatch the row fails, and the stored value is also
                        // overwritten with the reference result. Validation therefore has a
                        // database side effect that happens before the method returns false.
                        if (intWebKey != intStoredKey)
                        {
                            checktask_result = false;
                            UpdateFailXml(arg_customsid, ResourceStrings.Get(113190) + strRowLabel + ResourceStrings.Get(114062));
                            string strUpdateSql = ResourceStrings.Get(114092);
                            // The format string takes the reference result as {0} and the query
                            // key as {1}. A null reference result becomes an empty string. Both
                            // arguments get quotes doubled for the SQL literal.
                            strUpdateSql = string.Format(strUpdateSql, (strWebResult ?? "").Replace("'", "''"), strQueryKey.Replace("'", "''"));
                            Op.ExcStr(strUpdateSql);
                        }
                    }
                }

                string strRow02 = row[ResourceStrings.Get(114232)].ToString();
                if (strRow02 == "")
                {
                    checktask_result = false;
                    UpdateFailXml(arg_customsid, ResourceStrings.Get(113190) + strRowLabel + ResourceStrings.Get(114254));
                }

                // As with the header weights, DBNull and 0 both fail. Only exactly zero is
                // rejected, so negative values pass.
                double dblRow03 = row[ResourceStrings.Get(114276)] == DBNull.Value ? 0d : Convert.ToDouble(row[ResourceStrings.Get(114276)]);
                if (dblRow03 == 0)
                {
                    checktask_result = false;
                    UpdateFailXml(arg_customsid, ResourceStrings.Get(113190) + strRowLabel + ResourceStrings.Get(114288));
                }

                string strRow04 = row[ResourceStrings.Get(114314)].ToString();
                if (strRow04 == "")
                {
                    checktask_result = false;
                    UpdateFailXml(arg_customsid, ResourceStrings.Get(113190) + strRowLabel + ResourceStrings.Get(114328));
                }

                double dblRow05 = row[ResourceStrings.Get(114354)] == DBNull.Value ? 0d : Convert.ToDouble(row[ResourceStrings.Get(114354)]);
                if (dblRow05 == 0)
                {
                    checktask_result = false;
                    UpdateFailXml(arg_customsid, ResourceStrings.Get(113190) + strRowLabel + ResourceStrings.Get(114376));
                }

                string strRow06 = row[ResourceStrings.Get(114402)].ToString();
                if (strRow06 == "")
                {
                    checktask_result = false;
                    UpdateFailXml(arg_customsid, ResourceStrings.Get(113190) + strRowLabel + ResourceStrings.Get(114432));
                }

                string strRow07 = row[ResourceStrings.Get(114464)].ToString();
                if (strRow07 == "")
                {
                    checktask_result = false;
                    UpdateFailXml(arg_customsid, ResourceStrings.Get(113190) + strRowLabel + ResourceStrings.Get(114504));
                }

                string strRow08 = row[ResourceStrings.Get(114540)].ToString();
                if (strRow08 == "")
                {
                    checktask_result = false;
                    UpdateFailXml(arg_customsid, ResourceStrings.Get(113190) + strRowLabel + ResourceStrings.Get(114568));
                }

                string strRow09 = row[ResourceStrings.Get(114608)].ToString();
                if (strRow09 == "")
                {
                    checktask_result = false;
                    UpdateFailXml(arg_customsid, ResourceStrings.Get(113190) + strRowLabel + ResourceStrings.Get(114628));
                }
            }

            // The result is false when any header or item rule above failed. Messages have already
            // been written through UpdateFailXml, and any count-mismatch update has already been
            // run.
            return checktask_result;
        }
    }
}
