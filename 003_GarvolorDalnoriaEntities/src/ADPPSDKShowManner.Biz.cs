/*
 * Adds the keyword filter helper for the SDK show-manner entity, which builds a where expression
 * and returns it as a string.
 */
using System;
using Garvolor.Dalnoria.ASS.Common;
using XCode;

namespace Garvolor.Dalnoria.Entities
{
    public partial class ADPPSDKShowManner : BaseDalnoriaEntity<ADPPSDKShowManner>, IADPPSDKShowManner
    {
        private static string SearchWhere(String key)
        {
            var whereExpression = new WhereExpression();
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(whereExpression.Builder, key);
            return whereExpression;
        }
    }
}
