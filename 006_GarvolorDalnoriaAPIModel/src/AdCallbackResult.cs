/*
 * Callback response with one billing flag, marked for both binary and data-contract serialization.
 */
using System;
using System.Runtime.Serialization;

namespace Garvolor.Dalnoria.API.Model
{
    [Serializable]
    [DataContract]
    public class AdCallbackResult
    {
        #region 声明变量
        [DataMember]
        public Boolean IsBilling { get; set; }
        #endregion
    }
}
