/*
 * Order status filter values of the ad order search (AdsOrderQueryModel.OrderStatus): All means no
 * filter on ADOrder.OrderStatus; other values are the OrderStatus numbers themselves.
 */
namespace Garvolor.Dalnoria.ASS.Common.Model
{
    public static class OrderStatus
    {
        public const int All = -1;
    }
}
