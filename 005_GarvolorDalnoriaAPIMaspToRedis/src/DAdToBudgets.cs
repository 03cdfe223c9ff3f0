/*
 * One daily budget row: OrderID, a DateTime day, a decimal DayBudget, and OrderIndex.
 */
using System;

namespace Garvolor.Dalnoria.API.MaspToRedis
{
    public class DAdToBudgets
    {
        public string OrderID { get; set; }
        public DateTime DaySchedule { get; set; }
        public decimal DayBudget { get; set; }
        public int OrderIndex { get; set; } 
    }
}
