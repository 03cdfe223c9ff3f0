using Garvolor.Dalnoria.Entities;

namespace Garvolor.Dalnoria.ASS.Finance
{
    /// <summary>
    /// 资金交易类型
    /// </summary>
    public enum TransactionType
    {
        Settlement      //订单结算
    }

    /// <summary>
    /// 广告主账户资金操作
    /// </summary>
    public static class FinanceOperating
    {
        /// <summary>
        /// 订单结算：解冻订单冻结的总金额，扣除实际花费，余下的退回可用余额
        /// </summary>
        /// <param name="advertisersId">广告主ID</param>
        /// <param name="orderId">订单ID</param>
        /// <param name="orderTotalAmount">订单总金额（投放时冻结的金额）</param>
        /// <param name="settledAmount">订单实际花费金额</param>
        /// <param name="type">交易类型</param>
        /// <param name="errormsg">失败原因</param>
        public static bool Finance(long advertisersId, long orderId, decimal orderTotalAmount, decimal settledAmount, TransactionType type, ref string errormsg)
        {
            AdvertisersDetailInfo account = AdvertisersDetailInfo.GetAccountcAll(advertisersId);
            if (null == account)
            {
                errormsg = string.Format("未找到广告主ID：{0}的账户信息，订单{1}无法结算", advertisersId, orderId);
                return false;
            }
            account.FreezeBalance -= orderTotalAmount;
            account.AvailableBalance += orderTotalAmount - settledAmount;
            account.AccountBalance = account.AvailableBalance + account.FreezeBalance;
            account.Save();
            return true;
        }
    }
}
