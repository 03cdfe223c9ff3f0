/*
 * Plain data holder for one ad record: an integer Id, a Tags value from the model namespace, price
 * and text payloads in Json and Xml, location fields and schedule rows.
 */
using System.Collections.Generic;
using Garvolor.Dalnoria.API.Model;

namespace Garvolor.Dalnoria.API.MaspToRedis
{
    public class DAd
    {
        public int Id { get; set; }
        public Tags Tags { get; set; }
        public string OrderID { get; set; }
        public decimal Price { get; set; }
        public string TagStr { get; set; }
        public string Json { get; set; }
        public string Xml { get; set; }
        public string CenterName { get; set; }
        public string Long { get; set; }
        public string Lat { get; set; }
        public int Raidus { get; set; }
        public int OrderIndex { get; set; }

        /// <summary>
        /// lstAdSchedule is a public field, not a property, and starts as an empty list, so callers
        /// can Add to it without a null check.
        /// </summary>
        public List<DAdSchedule> lstAdSchedule = new List<DAdSchedule>();
    }
}
