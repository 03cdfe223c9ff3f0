/*
 * Loads and adjusts ad-creative records for the operations back end: it soft-deletes a creative
 * under the session user, assembles a creative with its click-effect detail and type details, and
 * saves audit edits. When a creative is assembled, each stored relative file path on its details
 * is prefixed with the caller's upload base URL. Single-valued fields get the prefix directly,
 * while the '|'-separated click-effect fields are split so that each entry gets its own prefix.
 */
using System;
using System.Collections.Generic;
using Garvolor.Dalnoria.Entities;
using Garvolor.Framework.Common;
using Garvolor.Dalnoria.ASS.Common;
using Garvolor.Dalnoria.OSS.AssCommon;
using Garvolor.Dalnoria.OSS.Business.OssCommon;
using NewLife.Data;
using Garvolor.Dalnoria.OSS.Business;
using Garvolor.Dalnoria.OSS.Business.Models;

namespace Garvolor.Dalnoria.OSS.Business.BLL
{
    public class AdsCreativityPartialBLL
    {
        /// <summary>
        /// Soft delete: the row stays, DeletionStateCode is set and the modifier fields are stamped
        /// from the session user, and the method returns whatever Save reports. The operating log
        /// entry is written before the record is loaded and saved.
        /// </summary>
        public static int DeleteAdsCreativity(Int64 ID)
        {
            var user = LogOnUtilities.GetUserInfoBySession();
            OSS_LogASS.AddOperatingLog(OssEnum.actionType.Delete, AssEnum.OperatingActionObject.AdsCreativity, ID);

            int result = 0;
            ADCreative adCreative = ADCreative.FindByID(ID);
            adCreative.DeletionStateCode = true;
            adCreative.ModifiedOn = DateTime.Now;
            adCreative.ModifiedBy = user.UserID;
            adCreative.ModifiedByName = user.UserName;
            result = adCreative.Save();

            return result;
        }
        /// <summary>
        /// //ADCreativeID
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public static AdsCreativityModel GetCreativeModel(Int64 ID, string uploadUrl)
        {
            // The click-effect detail is looked up by ADCreativeID, so one detail is taken per
            // creative, while type details come back as a list. SetUploadFileUrl rewrites both in
            // place, and they are then stored back on the model.
            AdsCreativityModel model = new AdsCreativityModel();
            model.ADCreative = ADCreative.Find(ADCreative._.ID, ID);
            model.ADCreativeClickEffectDetail = ADCreativeClickEffectDetail.Find(ADCreativeClickEffectDetail._.ADCreativeID, ID);
            model.ADCreativeTypeDetailList = ADCreativeTypeDetail.FindAllByADCreativeID(ID);
            var detail = model.ADCreativeClickEffectDetail;
            var typeList = model.ADCreativeTypeDetailList;
            SetUploadFileUrl(ref detail , ref typeList,uploadUrl);
            model.ADCreativeTypeDetailList = typeList;
            model.ADCreativeClickEffectDetail = detail;

            return model;
        }

        /// <summary>
        /// ImageUrl and IconUrl on each type detail hold one path each and get a plain prefix. The
        /// three click-effect fields may hold several paths joined by '|', so they go through
        /// AddServerUrl. A null effect detail is allowed, and then only the list is processed.
        /// </summary>
        private static void SetUploadFileUrl(ref ADCreativeClickEffectDetail effectDetail, ref List<ADCreativeTypeDetail> list,string uploadUrl)
        {
            foreach (var item in list)
            {
                if (!String.IsNullOrEmpty(item.ImageUrl))
                {
                    item.ImageUrl = uploadUrl + item.ImageUrl;
                }
                if (!String.IsNullOrEmpty(item.IconUrl))
                {
                    item.IconUrl = uploadUrl + item.IconUrl;
                }
            }
            if (effectDetail == null)
                return;
            var addrs = string.Empty;
            if (!string.IsNullOrEmpty(effectDetail.FullScreenIconUrl))
            {
                addrs = effectDetail.FullScreenIconUrl;
                AddServerUrl(ref addrs,uploadUrl);
                effectDetail.FullScreenIconUrl = addrs;
            }
            if (!string.IsNullOrEmpty(effectDetail.Icon))
            {
                addrs = effectDetail.Icon;
                AddServerUrl(ref addrs,uploadUrl);
                effectDetail.Icon = addrs;
            }
            if (!string.IsNullOrEmpty(effectDetail.AppScreenshot))
            {
                addrs = effectDetail.AppScreenshot;
                AddServerUrl(ref addrs, uploadUrl);
                effectDetail.AppScreenshot = addrs;
            }
        }

        /// <summary>
        /// Rebuilds a '|' list with the base in front of each entry and drops empty entries. For
        /// example, base "up/" and "a.png||b.png|" give "up/a.png|up/b.png|", and the Substring
        /// then strips the separator added after the last kept entry.
        /// </summary>
        private static void AddServerUrl(ref string addrs,string uploadUrl)
        {
            var addrList = addrs.Split('|');
            var addrsUrl = string.Empty;

            foreach (var url in addrList)
            {
                if (string.IsNullOrEmpty(url))
                    continue;
                addrsUrl += uploadUrl + url + "|";
            }
            addrsUrl = addrsUrl.Substring(0, addrsUrl.Length - 1);
            addrs = addrsUrl;
        }

        /// <summary>
        /// 保存广告创意审核状态及备注信息
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public static int SaveAudit(AdsCreativityModel model)
        {
            // Saves the creative carried on the model as it stands, so the caller must already
            // have set the audit status and remarks on it. No modifier fields or log entry are
            // written here.
            int result = 0;
            ADCreative aditem = model.ADCreative;
            result = aditem.Save();
            return result;
        }
    }
}
