/*
 * Builds the column schema for a customs declaration table. IniCustoms takes a DataTable the
 * caller has already created and appends 78 typed columns to it in a fixed order. After that, rows
 * can be filled by column name or by ordinal. Seven columns are Int32 and the rest are String, so
 * prices, freight and taxes are held as text. The method only changes the schema: it adds no rows,
 * reads no data and does not touch the Op field.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace customs_bll
{
    /// <summary>
    /// 报关业务逻辑
    /// </summary>
    public partial class CustomsLogic
    {
        /// <summary>
        /// Holds a CallService instance. IniCustoms neither assigns nor reads it, so setting up the
        /// table works whether or not this field has been set.
        /// </summary>
        private CallService Op;

        /// <summary>
        /// 初始化表格列
        /// </summary>
        /// <param name="arg_table">报关信息表</param>
        public void IniCustoms(System.Data.DataTable arg_table)
        {
            // Columns.Add throws DuplicateNameException if a column with the same name already
            // exists, so call this once, on a table that lacks these columns. A second call fails
            // here at the first add and leaves the table unchanged. A null arg_table throws
            // NullReferenceException on this line. Type.GetType with the full name yields
            // typeof(int), and this column takes ordinal 0.
            arg_table.Columns.Add("customs_id", System.Type.GetType("System.Int32"));               //唯一ID号
            arg_table.Columns.Add("customs_Import", System.Type.GetType("System.String"));          //从订单生成
            // The notification number columns are plain strings with no length or uniqueness
            // constraint. No primary key is set anywhere, not even on customs_id, so duplicate
            // rows are accepted.
            arg_table.Columns.Add("customs_MessageCode", System.Type.GetType("System.String"));     //电子口岸通知编号[消息编号]
            arg_table.Columns.Add("customs_ExpNo", System.Type.GetType("System.String"));           //电子口岸通知编号[2指定通关]
            arg_table.Columns.Add("customs_BgNo", System.Type.GetType("System.String"));            //电子口岸通知编号[2申请单]
            arg_table.Columns.Add("customs_Type", System.Type.GetType("System.String"));            //订单类型
            arg_table.Columns.Add("customs_ECCompanyName", System.Type.GetType("System.String"));    //电商企业代码
            // Ordinals follow the order of these calls. customs_OrderNo is the eighth column
            // added, so it is ordinal 7. Reordering lines here shifts every later ordinal and
            // breaks any code that reads these columns by index.
            arg_table.Columns.Add("customs_OrderNo", System.Type.GetType("System.String"));         //订单编号
            arg_table.Columns.Add("customs_OriginalOrderNo", System.Type.GetType("System.String"));  //原始订单编号
            arg_table.Columns.Add("customs_ExpressCompany", System.Type.GetType("System.String"));   //物流企业代码
            arg_table.Columns.Add("customs_ExpressNo", System.Type.GetType("System.String"));        //物流运单编号
            arg_table.Columns.Add("customs_PayCompanyCode", System.Type.GetType("System.String"));   //支付企业代码
            arg_table.Columns.Add("customs_PayType", System.Type.GetType("System.String"));          //支付统一社会信用代码
            arg_table.Columns.Add("customs_PayNo", System.Type.GetType("System.String"));            //支付交易编号
            arg_table.Columns.Add("customs_ChannelCode", System.Type.GetType("System.String"));      //物流运单编号
            // customs_PayTime is text, not DateTime, so the table does no date parsing or
            // validation. Whatever string is stored is kept exactly as given.
            arg_table.Columns.Add("customs_PayTime", System.Type.GetType("System.String"));          //支付时间
            arg_table.Columns.Add("customs_BuyerIdType", System.Type.GetType("System.String"));      //买方证件类型
            arg_table.Columns.Add("customs_BuyerIdNumber", System.Type.GetType("System.String"));    //买方证件号码
            arg_table.Columns.Add("customs_Buyer_Reg_Name", System.Type.GetType("System.String"));   //买方注册登记姓名
            arg_table.Columns.Add("customs_BuyerTelephone", System.Type.GetType("System.String"));   //买方手机号码
            arg_table.Columns.Add("customs_BuyerTaxNumber", System.Type.GetType("System.String"));   //买方电子邮箱地址
            arg_table.Columns.Add("customs_BuyerName", System.Type.GetType("System.String"));        //买方名称
            arg_table.Columns.Add("customs_BuyerCompany", System.Type.GetType("System.String"));     //买方企业-名称
            arg_table.Columns.Add("customs_pack_no", System.Type.GetType("System.String"));          //包裹单号
            // These amount columns are String-typed, so any sum or numeric comparison must parse
            // the text first. Sorting or filtering through the table compares them as text, which
            // orders "9" after "10".
            arg_table.Columns.Add("customs_total_price", System.Type.GetType("System.String"));      //商品总价
            arg_table.Columns.Add("customs_carriage", System.Type.GetType("System.String"));         //物流费
            arg_table.Columns.Add("customs_tax_price", System.Type.GetType("System.String"));        //关税
            arg_table.Columns.Add("customs_AddTarif", System.Type.GetType("System.String"));         //消费税		
            arg_table.Columns.Add("customs_ConsigneeCompany", System.Type.GetType("System.String"));            //收货人-企业
            arg_table.Columns.Add("customs_Consignee_cn", System.Type.GetType("System.String"));                //收货人-姓名
            arg_table.Columns.Add("customs_Consignee_Mobile", System.Type.GetType("System.String"));            //收货人-移动电话
            arg_table.Columns.Add("customs_Consignee_Telephone", System.Type.GetType("System.String"));         //收货人-固定电话
            arg_table.Columns.Add("customs_Consignee_ContryCode", System.Type.GetType("System.String"));        //收货人-国家地区
            arg_table.Columns.Add("customs_Consignee_Province", System.Type.GetType("System.String"));          //收货人-省
            arg_table.Columns.Add("customs_Consignee_City", System.Type.GetType("System.String"));              //收货人-市
            arg_table.Columns.Add("customs_Consignee_District", System.Type.GetType("System.String"));          //收货人-区
            arg_table.Columns.Add("customs_Consignee_Addr", System.Type.GetType("System.String"));              //收货人-具体地址
            arg_table.Columns.Add("customs_Consignor_Name", System.Type.GetType("System.String"));              //发货人-1姓名(英文)
            arg_table.Columns.Add("customs_Consignor_Tel", System.Type.GetType("System.String"));               //发货人-手机
            arg_table.Columns.Add("customs_Consignor_ContryCode", System.Type.GetType("System.String"));       //发货人-国家地区
            arg_table.Columns.Add("customs_Consignor_Addr_1", System.Type.GetType("System.String"));             //发货人-详细地址(英)
            arg_table.Columns.Add("customs_Consignor_Addr_2", System.Type.GetType("System.String"));             //发货人-省_州(英)
            arg_table.Columns.Add("customs_Consignor_Addr_3", System.Type.GetType("System.String"));             //发货人-城市(英)
            arg_table.Columns.Add("customs_Consignor_Addr_5", System.Type.GetType("System.String"));             //发货人-邮政编码(英)
            arg_table.Columns.Add("customs_Consignor_ZipCode", System.Type.GetType("System.String"));            //发货人-邮政编码
            arg_table.Columns.Add("customs_MonitorResult", System.Type.GetType("System.String"));                //监管结果
            arg_table.Columns.Add("customs_ExpressPayCode", System.Type.GetType("System.String"));               //物流-支付企业 
            arg_table.Columns.Add("customs_ExpressPayNo", System.Type.GetType("System.String"));                 //物流-支付企业 
            arg_table.Columns.Add("customs_CHARGENO ", System.Type.GetType("System.String"));                    //物流-应收金额
            arg_table.Columns.Add("customs_CHARGEAMOUNT", System.Type.GetType("System.String"));                 //物流-交易金额
            arg_table.Columns.Add("customs_CARRIERID", System.Type.GetType("System.String"));                    //物流-企业id
            arg_table.Columns.Add("customs_CARRIERNAME", System.Type.GetType("System.String"));                  //物流-企业名称
            arg_table.Columns.Add("customs_MODALITY", System.Type.GetType("System.String"));                     //物流-运输方式
            arg_table.Columns.Add("customs_WAYBILLTYPE", System.Type.GetType("System.String"));                  //运单类型（1海关运单2物流运单）
            arg_table.Columns.Add("customs_OPERATENAME", System.Type.GetType("System.String"));                  //客服姓名
            arg_table.Columns.Add("customs_OPERATEID", System.Type.GetType("System.String"));                    //客服ID
            arg_table.Columns.Add("customs_OPERATETEL", System.Type.GetType("System.String"));                   //客服电话                            
            arg_table.Columns.Add("customs_TAXNUMBER", System.Type.GetType("System.String"));                    //税款担保编号                                            
            arg_table.Columns.Add("customs_PackNo", System.Type.GetType("System.String"));                       //包裹单号 （不提供的情况下下面的Sending_Goods_Lot_Code 必须提供 已经物流单号必须提供）
            arg_table.Columns.Add("customs_AssureCode", System.Type.GetType("System.String"));                   //保证金台账编号                                  
            arg_table.Columns.Add("customs_SendingGoodsLotCode", System.Type.GetType("System.String"));          //物流批次企业备案编码                                    
            arg_table.Columns.Add("customs_TrackingNumber", System.Type.GetType("System.String"));               //物流单号                        
            arg_table.Columns.Add("customs_ConsigneeTaxCode", System.Type.GetType("System.String"));             //收货人纳税人识别号                                      
            // customs_Total is Int32, at ordinal 63. Assigning the string "3" stores the integer
            // 3. A non-numeric string makes the row assignment throw ArgumentException, because
            // the value cannot be stored in an Int32 column.
            arg_table.Columns.Add("customs_Total", System.Type.GetType("System.Int32"));                          //数量
            arg_table.Columns.Add("customs_Total_tax", System.Type.GetType("System.String"));                    //税款        
            arg_table.Columns.Add("customs_MONITORDETAIL", System.Type.GetType("System.String"));                //32放行结果
            arg_table.Columns.Add("customs_ENDDATE", System.Type.GetType("System.String"));                      //放行时间
            arg_table.Columns.Add("customs_logs_path", System.Type.GetType("System.String"));                    //文件逻辑路径
            arg_table.Columns.Add("customs_logs_file", System.Type.GetType("System.String"));                    //文件存储名        
            // In a new row, unset cells in these Int32 columns hold DBNull.Value rather than 0.
            // Reading them with a direct cast to int throws InvalidCastException until a value has
            // been assigned.
            arg_table.Columns.Add("customs_journal_no", System.Type.GetType("System.Int32"));                    //操作流水号
            arg_table.Columns.Add("customs_message_status", System.Type.GetType("System.Int32"));                //文件回执状态
            arg_table.Columns.Add("customs_declaration_type", System.Type.GetType("System.String"));             //申报类型
            arg_table.Columns.Add("customs_remark", System.Type.GetType("System.String"));                       //备注(用于解锁)
            arg_table.Columns.Add("customs_ACTUALPAYMENT", System.Type.GetType("System.String"));                //扣率
            // These flag columns are Int32 rather than Boolean, so any integer is accepted. The
            // table itself does not restrict them to 0 and 1.
            arg_table.Columns.Add("customs_Offshelf", System.Type.GetType("System.Int32"));                       //是否下架
            arg_table.Columns.Add("customs_IsSplit", System.Type.GetType("System.Int32"));                       //是否拆分
            arg_table.Columns.Add("customs_isAddFields", System.Type.GetType("System.Int32"));                     //是否拼接附属表字段
            // customs_jumpto is the 78th and last column, at ordinal 77. After this call,
            // arg_table.Columns.Count has grown by exactly 78.
            arg_table.Columns.Add("customs_jumpto", System.Type.GetType("System.String"));                     //实际跳转链接
        }

    }
}
