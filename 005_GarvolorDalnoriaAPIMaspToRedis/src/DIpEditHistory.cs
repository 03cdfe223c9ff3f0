/*
 * Holds one IP range edit record for an IPAreaId, with IP bounds kept as strings, location text, a
 * DateTime ModifyDate and an integer State.
 */
using System;

namespace Garvolor.Dalnoria.API.MaspToRedis
{
    public class DIpEditHistory
    {
        public int Id { get; set; }
        public int IPAreaId { get; set; }
        public string StartIp { get; set; }
        public string EndIp { get; set; }
        public string Province { get; set; }
        public string City { get; set; }
        public string District { get; set; }
        public string Isp { get; set; }
        public string StartIp1 { get; set; }
        public string EndIp1 { get; set; }
        public string Remark { get; set; }
        /// <summary>
        /// Each N_ field mirrors a plain field above, from StartIp through Remark; Isp has no N_
        /// counterpart and N_User has no plain one.
        /// </summary>
        public string N_StartIp { get; set; }
        public string N_EndIp { get; set; }
        public string N_Province { get; set; }
        public string N_City { get; set; }
        public string N_District { get; set; }
        public string N_StartIp1 { get; set; }
        public string N_EndIp1 { get; set; }
        public string N_Remark { get; set; }
        public string N_User { get; set; }
        public DateTime ModifyDate { get; set; }
        public int State { get; set; }
    }
}
