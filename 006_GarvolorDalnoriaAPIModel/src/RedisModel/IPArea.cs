/*
 * One row of the IP library (table IPArea): an address range and where it lies.
 */
using System;

namespace Garvolor.Dalnoria.API.Model.RedisModel
{
    [Serializable]
    public class IPArea
    {
        public int Id { get; set; }
        public long StartIp { get; set; }
        public long EndIp { get; set; }
        public string Province { get; set; }
        public string City { get; set; }
        public string Isp { get; set; }
        public string StartIp1 { get; set; }
        public string EndIp1 { get; set; }
        public string Remark { get; set; }
    }
}
