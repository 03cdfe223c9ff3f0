/*
 * One ad schedule row: AdId, a DateTime day, Hours as a string, and OrderIndex.
 */
using System;

namespace Garvolor.Dalnoria.API.MaspToRedis
{
    public class DAdSchedule
    {
        public int AdId { get; set; }
        public DateTime DaySchedule { get; set; }
        public string Hours { get; set; }
        public int OrderIndex { get; set; } 
    }
}
