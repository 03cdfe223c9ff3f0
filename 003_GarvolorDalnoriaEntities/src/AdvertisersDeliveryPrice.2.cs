using Garvolor.Framework.Common;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// 广告主投放价格管理
    /// </summary>
    public partial class AdvertisersDeliveryPrice : BaseDalnoriaEntity<AdvertisersDeliveryPrice>, IAdvertisersDeliveryPrice { }
}
