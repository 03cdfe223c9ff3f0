/*
 * Records ad-serving statistics per creative in payment-detail records, and settles money when
 * creatives are taken offline. The statistics calls (ASSPostbackData and ASSRequestPostback) fetch
 * or create the creative's ADOrderPaymentDetails through GetADOrderPaymentDetails, overwrite its
 * counters and persist them through SaveData inside a transaction. StopAdvertisingByCreativeId
 * only finds an existing record. CreativeSettlement then computes its cost and capped payment and
 * saves it, and ScanningOrderCreative checks whether every record of the order is finished; if so,
 * ADOrderSettlement totals the payments, marks the order and calls the finance layer in one
 * transaction. PostbackSdkCharge separately upserts per-platform SDK counts, with display names
 * taken from the data dictionary, and every public method reports failure by returning false with
 * a message in errormsg.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Garvolor.Dalnoria.Entities;
using Garvolor.Dalnoria.ASS.Finance;
using XCode;

namespace Garvolor.Dalnoria.ASS.API.RedisToAss
{
    /// <summary>
    /// Chooses which single counter ASSRequestPostback overwrites on the payment-detail record.
    /// </summary>
    public enum PostbackType
    {
        Request,    //请求
        Show,       //展现
        Click       //点击
    }

    /// <summary>
    /// Tells GetADOrderPaymentDetails whether a missing payment-detail record may be built
    /// (UpdateData) or must be reported as absent (StopAdvertis).
    /// </summary>
    public enum RequestOperation
    {
        UpdateData = 0,
        StopAdvertis = 1,
    }

    /// <summary>
    /// Carries one row of SDK counts keyed by platform provider, client, device type and ad-space
    /// type; PostbackSdkCharge matches the stored row on the four key fields and copies the three
    /// counts onto it.
    /// </summary>
    public class MasChargeModel
    {
        private long ADPlatformProviderID1;

        private int Client1;

        private int DeviceType1;

        private int AdSpaceType1;

        private long Request1;

        private long Impression1;

        private long Click1;

        public long ADPlatformProviderID { get { return ADPlatformProviderID1; } set { ADPlatformProviderID1 = value; } }
        public int Client { get { return Client1; } set { Client1 = value; } }
        public int DeviceType { get { return DeviceType1; } set { DeviceType1 = value; } }
        public int AdSpaceType { get { return AdSpaceType1; } set { AdSpaceType1 = value; } }
        public long Request { get { return Request1; } set { Request1 = value; } }
        public long Impression { get { return Impression1; } set { Impression1 = value; } }
        public long Click { get { return Click1; } set { Click1 = value; } }
    }

    public class RedisToAss
    {

        /// <summary>
        /// Status value that ADOrderSettlement writes to the order once all of its creatives are
        /// settled.
        /// </summary>
        private const int OrderStatus = 3;

        private string _connectionString = string.Empty;

        //广告主对应的订单支付明细记录
        private ADOrderPaymentDetails adoPaymentDetail = null;

        //上报统计创意信息
        public bool ASSPostbackData(long CreativeId,
                            long RequestNumber,
                            long ShowNumber,
                            long ClickNumber,
                            long invalidShowNumber,
                            long invalidClickNumber,
                            long chargeShowNum,
                            long chargeClickNum,
                            int putInModelType,
                            out string errormsg)
        {
            errormsg = string.Empty;
            bool returnValue = true;

            // UpdateData lets the lookup build a new, not yet saved record when the creative
            // exists but has no detail row, so the first report for a creative creates its row;
            // null here means the creative itself was not found.
            adoPaymentDetail = GetADOrderPaymentDetails(CreativeId, RequestOperation.UpdateData);
            if (null == adoPaymentDetail)
            {
                errormsg = string.Format("未找到指定ID：{0}的创意信息", CreativeId);
                return false;
            }
            // Each counter is replaced, not added to, so callers must send running totals; a later
            // report with smaller numbers lowers the stored values.
            adoPaymentDetail.RequestNum = RequestNumber;                   //请求数
            adoPaymentDetail.ShowNum = ShowNumber;                         //展现数
            adoPaymentDetail.ClickNum = ClickNumber;                       //点击数
            adoPaymentDetail.InvalidClickNum = invalidClickNumber;         //无效点击数
            adoPaymentDetail.InvalidShowNum = invalidShowNumber;           //无效展现数
            adoPaymentDetail.PutInModelType = putInModelType;              //投放类型
            adoPaymentDetail.ChargeShowNum = chargeShowNum;                //计费展现数
            adoPaymentDetail.ChargeClickNum = chargeClickNum;              //计费点击数
            returnValue = SaveData(adoPaymentDetail, out errormsg);
            return returnValue;
        }

        //上报数据
        public bool PostbackSdkCharge(MasChargeModel model, out string errormsg)
        {
            errormsg = string.Empty;
            bool returnValue = true;
            MasChargeFromAPI mvcModel = null;
            try
            {
                // Looks up the row matching all four key fields and builds a new entity when none
                // exists, so repeated reports for the same key update one row, with counts
                // overwritten rather than summed.
                mvcModel = MasChargeFromAPI.Find(
                    new string[] { MasChargeFromAPI._.ADPlatformProviderID, MasChargeFromAPI._.Client, MasChargeFromAPI._.DeviceType, MasChargeFromAPI._.AdSpaceType },
                new object[] { model.ADPlatformProviderID, model.Client, model.DeviceType, model.AdSpaceType });

                if (null == mvcModel)
                {
                    mvcModel = new MasChargeFromAPI();
                }
                mvcModel.ADPlatformProviderID = model.ADPlatformProviderID;
                mvcModel.Client = model.Client;
                mvcModel.DeviceType = model.DeviceType;
                mvcModel.AdSpaceType = model.AdSpaceType;
                mvcModel.Request = model.Request;
                mvcModel.Click = model.Click;
                mvcModel.Impression = model.Impression;

                // Each display name comes from a dictionary item whose category is found by type
                // code and whose item value equals the numeric code, e.g. Client 2 under
                // "ClientType". If a category or item is not found, reading its ID or name throws;
                // the catch below turns that into a false return carrying the full exception text,
                // and nothing is saved.
                DataDictionaryCategory ddcC = DataDictionaryCategory.Find(DataDictionaryCategory._.DictionaryTypeCode, "ClientType");
                DataDictionaryItem ddiC = DataDictionaryItem.Find(
                        new string[] { DataDictionaryItem._.DataDictionaryCategoryID, DataDictionaryItem._.DictionaryItemValue },
                        new object[] { ddcC.ID, model.Client });

                DataDictionaryCategory ddcD = DataDictionaryCategory.Find(DataDictionaryCategory._.DictionaryTypeCode, "DeviceType");
                DataDictionaryItem ddiD = DataDictionaryItem.Find(
                        new string[] { DataDictionaryItem._.DataDictionaryCategoryID, DataDictionaryItem._.DictionaryItemValue },
                        new object[] { ddcD.ID, model.DeviceType });

                DataDictionaryCategory ddcA = DataDictionaryCategory.Find(DataDictionaryCategory._.DictionaryTypeCode, "AdSpaceType");
                DataDictionaryItem ddiA = DataDictionaryItem.Find(
                        new string[] { DataDictionaryItem._.DataDictionaryCategoryID, DataDictionaryItem._.DictionaryItemValue },
                        new object[] { ddcA.ID, model.AdSpaceType });

                mvcModel.ClientName = ddiC.DictionaryItemName;
                mvcModel.DeviceName = ddiD.DictionaryItemName;
                mvcModel.AdSpaceTypeName = ddiA.DictionaryItemName;
                // Saving comes last, so the row is written only after all three names have been
                // resolved.
                mvcModel.Save();
            }
            catch (Exception ex)
            {
                returnValue = false;
                errormsg = ex.ToString();
            }
            return returnValue;
        }

        //提前指定创意的下线操作
        public bool StopAdvertisingByCreativeId(long CreativeId, out string errormsg)
        {
            errormsg = string.Empty;
            bool returnValue = true;
            // StopAdvertis keeps the lookup from building a record, so a creative that never
            // reported statistics cannot be settled and yields the not-found message.
            adoPaymentDetail = GetADOrderPaymentDetails(CreativeId, RequestOperation.StopAdvertis);
            if (null == adoPaymentDetail)
            {
                errormsg = string.Format("未找到指定ID：{0}的创意信息", CreativeId);
                returnValue = false;
            }
            else
            {
                returnValue = CreativeSettlement(adoPaymentDetail, out errormsg);
            }
            return returnValue;
        }

        //创意投放资金的结算
        private bool CreativeSettlement(ADOrderPaymentDetails adopd, out string errormsg)
        {
            errormsg = string.Empty;
            bool returnValue = true;
            decimal sprice = 0M;
            decimal costamount = 0M;
            decimal adototalamount = 0M;
            // The creative supplies the unit price and the budget cap; it is found through
            // ADOrderCreativeID on the detail record.
            ADOrderCreative adc = ADOrderCreative.FindByID(adopd.ADOrderCreativeID);
            if (null != adc)
            {
                sprice = adc.StandardPrice;
                adototalamount = adc.TotalPrice;
                // Cost depends on the pricing mode stored on the creative, not on the
                // PutInModelType saved on the detail. Example: mode 2 at price 0.5 with 200 clicks
                // gives 100; mode 1 at price 20 per thousand with 3,500 shows gives 20 * 3500 /
                // 1000 = 70. Any other mode leaves the cost at 0.
                if (adc.PutInModelType == 2)         //按点击计费
                {
                    costamount = sprice * adopd.ClickNum;
                }
                else if (adc.PutInModelType == 1)    //按千次展现计费
                {
                    costamount = sprice * adopd.ShowNum / 1000;
                }

                //如果CostAmount的值都大于TotalPrice，取TotalPrice
                adopd.IsPutinFinished = true;
                // CostAmount keeps the uncapped cost while PaymentAmount is capped at TotalPrice:
                // a cost of 70 against a budget of 50 stores a payment of 50, while a cost of 30
                // stores 30.
                adopd.CostAmount = costamount;
                if (costamount > adototalamount)
                {
                    adopd.PaymentAmount = adototalamount;
                }
                else
                {
                    adopd.PaymentAmount = costamount;
                }
                // The order scan runs only after this save succeeds, because the scan reads the
                // order's records back from storage and needs this one stored as finished.
                returnValue = SaveData(adopd, out errormsg);
                if (returnValue)
                {
                    //下线广告订单创意后，扫描该订单下的广告创意投放情况
                    //当订单已下线并且该创意投放结算已经全部完成时，开始订单结算
                    returnValue = ScanningOrderCreative(adc.ADOrderID, out errormsg);
                }
            }
            else
            {
                errormsg = string.Format("未找到指定ID：{0}的创意信息", adopd.ADOrderCreativeID);
                returnValue = false;
            }
            return returnValue;
        }

        //下线广告订单创意后，扫描该订单下的广告创意投放情况
        //当订单已下线并且该创意投放结算已经全部完成时，开始订单结算
        private bool ScanningOrderCreative(long OrderId, out string errormsg)
        {
            errormsg = string.Empty;
            // Loads every payment-detail record of the order, including the one just settled.
            List<ADOrderPaymentDetails> orderPaymentDetails = ADOrderPaymentDetails.FindAll(ADOrderPaymentDetails._.ADOrderID, OrderId);
            int count = 0;
            if (null != orderPaymentDetails && orderPaymentDetails.Count > 0)
            {
                count = orderPaymentDetails.Count;
                var orderPaymentData = orderPaymentDetails.Where(Items => Items.IsPutinFinished == true);
                // Settlement starts only when every record is finished, so stopping creatives one
                // by one settles the order on the last stop. Example: three records with two
                // finished compares 2 to 3 and returns true without settling; no records at all
                // also returns true.
                if (orderPaymentData.Count() == count)
                {
                    return ADOrderSettlement(OrderId, orderPaymentDetails, out errormsg);
                }
            }
            return true;

        }

        //广告订单结算
        private bool ADOrderSettlement(long OrderId, List<ADOrderPaymentDetails> adopdList, out string errormsg)
        {
            bool returnValue = true;
            errormsg = string.Empty;
            // A missing order returns false with an empty errormsg.
            ADOrder ado = ADOrder.FindByID(OrderId);
            if (null != ado)
            {
                decimal totalamount = 0M;
                // Order spend is the sum of the capped PaymentAmount values, e.g. 50 + 30 + 0 =
                // 80.
                var amount = adopdList.Select(Items => Items.PaymentAmount);
                foreach (decimal item in amount)
                {
                    totalamount += item;
                }
                try
                {
                    // The order update and the finance call share one transaction on the ADOrder
                    // entity, so the rollback also undoes the status and amount change if Finance
                    // returns false or anything throws. Finance receives the order's total budget
                    // and the actual spend as separate amounts, and writes its own message to
                    // errormsg through ref.
                    ADOrder.Meta.BeginTrans();
                    ado.OrderPaymentAmount = totalamount;   //订单实际花费金额
                    ado.OrderStatus = OrderStatus;          //订单执行完成状态
                    ado.Save();

                    if (!FinanceOperating.Finance(ado.AdvertisersID, ado.ID, ado.OrderTotalAmount,
                         totalamount, TransactionType.Settlement, ref errormsg))
                    {
                        returnValue = false;
                        ADOrder.Meta.Rollback();
                    }
                    else
                    {
                        ADOrder.Meta.Commit();
                    }
                }
                catch (Exception ex)
                {
                    errormsg = ex.Message;
                    returnValue = false;
                    //出现异常 则回滚操作
                    ADOrder.Meta.Rollback();
                }
            }
            else
            {
                returnValue = false;
            }
            return returnValue;
        }





        //上报统计广告创意数据
        private bool SaveData(ADOrderPaymentDetails adopd, out string errormsg)
        {
            bool returnValue = true;
            errormsg = string.Empty;
            try
            {
                ADOrderPaymentDetails.Meta.BeginTrans();
                // The clone is what gets saved, not the passed object; the transaction on the
                // payment-detail entity is committed only if that save succeeds.
                ADOrderPaymentDetails adopdClone = adopd.Clone() as ADOrderPaymentDetails;
                adopdClone.Save();
                ADOrderPaymentDetails.Meta.Commit();
            }
            catch (Exception ex)
            {
                returnValue = false;
                //出现异常 则回滚操作
                ADOrderPaymentDetails.Meta.Rollback();
                // On failure only the exception message is returned, not the full exception text.
                errormsg = ex.Message;
            }
            return returnValue;
        }

        //创意请求
        public bool ASSRequestPostback(long CreativeId, PostbackType PostbackType, long number, out string errormsg)
        {
            bool returnValue = true;
            errormsg = string.Empty;
            // Validation runs before any lookup, and a failure here returns without touching
            // storage.
            if (!CheckParameter(CreativeId, out errormsg))
            {
                return false;
            }
            try
            {
                adoPaymentDetail = GetADOrderPaymentDetails(CreativeId, RequestOperation.UpdateData);
                if (null == adoPaymentDetail)
                {
                    errormsg = string.Format("未找到指定ID：{0}的创意信息", CreativeId);
                    return false;
                }
                // A PostbackType value outside the three cases saves nothing and still returns
                // true.
                switch (PostbackType)
                {
                    case PostbackType.Click:
                        returnValue = ASSClickRequestPostback(adoPaymentDetail, number, out errormsg);
                        break;
                    case PostbackType.Request:
                        returnValue = ASSRequestRequestPostback(adoPaymentDetail, number, out errormsg);
                        break;
                    case PostbackType.Show:
                        returnValue = ASSShowRequestPostback(adoPaymentDetail, number, out errormsg);
                        break;
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the lookup end up here as their message; exceptions inside
                // SaveData are already caught there and come back as a false result.
                errormsg = ex.Message;
                return false;
            }
            return returnValue;
        }

        //检索获取广告订单创意投放明细记录
        private ADOrderPaymentDetails GetADOrderPaymentDetails(long CreativeId, RequestOperation requestoperation)
        {
            ADOrderPaymentDetails _returnValue = null;
            //根据传入的创意编号，查找创意订单支付明细信息
            _returnValue = ADOrderPaymentDetails.Find(ADOrderPaymentDetails._.ADOrderCreativeID, CreativeId);
            if (requestoperation == RequestOperation.UpdateData)  //如果是以统计数据为初衷的
            {
                if (null == _returnValue)
                {
                    //未检索到广告创意投放明细，新建明细
                    ADOrderCreative adc = ADOrderCreative.FindByID(CreativeId);
                    if (null != adc)
                    {
                        _returnValue = new ADOrderPaymentDetails();
                        _returnValue.ADOrderID = adc.ADOrderID;
                        _returnValue.ADOrderCreativeID = adc.ID;
                        _returnValue.AdvertisersID = adc.AdvertisersID;
                        _returnValue.ADOrderCreativeCode = adc.ADOrderCreativeCode;
                    }
                }
            }
            return _returnValue;
        }

        //创意点击统计
        private bool ASSClickRequestPostback(ADOrderPaymentDetails adopd, long number, out string errormsg)
        {
            errormsg = string.Empty;
            bool returnValue = true;
            // Only the click counter changes; the other counters keep the values the record was
            // loaded with, and the whole record is then saved.
            adopd.ClickNum = number;
            returnValue = SaveData(adopd, out errormsg);
            return returnValue;
        }

        //创意请求统计
        private bool ASSRequestRequestPostback(ADOrderPaymentDetails adopd, long number, out string errormsg)
        {
            errormsg = string.Empty;
            bool returnValue = true;
            // Only the request counter changes before the whole record is saved.
            adopd.RequestNum = number;
            returnValue = SaveData(adopd, out errormsg);
            return returnValue;
        }

        //创意展现统计
        private bool ASSShowRequestPostback(ADOrderPaymentDetails adopd, long number, out string errormsg)
        {
            errormsg = string.Empty;
            bool returnValue = true;
            // Only the show counter changes before the whole record is saved.
            adopd.ShowNum = number;
            returnValue = SaveData(adopd, out errormsg);
            return returnValue;
        }

        //检验参数
        private bool CheckParameter(long CreativeId, out string errormsg)
        {
            bool returnValue = true;
            errormsg = string.Empty;
            // Because CreativeId is a long, only negative values fail here; zero and positive IDs
            // pass and are left to the lookup to resolve.
            if (CreativeId < 0 || CreativeId > Int64.MaxValue)
            {
                errormsg = string.Format("广告主ID不正确 CreativeId = {0}", CreativeId);
                returnValue = false;
            }
            return returnValue;
        }
    }
}
