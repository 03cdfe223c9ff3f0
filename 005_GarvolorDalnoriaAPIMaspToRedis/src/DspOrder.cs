/*
 * Extends DAdOrder with location fields and targeting lists of integer codes or strings, such as
 * Area and Size.
 */
using System.Collections.Generic;

namespace Garvolor.Dalnoria.API.MaspToRedis
{
    public class DspOrder : DAdOrder
    {
        //地理位置
        public string CenterName { get; set; }
        public string Long { get; set; }
        public string Lat { get; set; }
        public int Raidus { get; set; }

        //投放平台类型
        public List<int> PutInPlatformType { get; set; }
        //网络类型
        public List<int> MobileNetWorkType { get; set; }
        public List<int> NewWorkType { get; set; }
        public List<int> SexSectionType { get; set; }
        //地域
        public List<string> Area { get; set; }

        public List<int> DeviceType { get; set; }

        public List<int> Sex { get; set; }

        public List<int> AppType { get; set; }

        public List<int> AppID { get; set; }

        public List<string> Size { get; set; }

        /// <summary>
        /// Unlike the list properties above, which stay null until assigned, lstAdSchedule is a
        /// field created empty with each instance.
        /// </summary>
        public List<DAdSchedule> lstAdSchedule = new List<DAdSchedule>();
    }
}
