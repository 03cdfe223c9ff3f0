/*
 * Carries the logged-on user's identity and audit fields. LogOnUtilities.LogOn fills it from the
 * User row and SetUserSession stores it under one session key. The properties are plain
 * auto-properties with no checks. LogOn does not set SystemRoleID, CurrentLoginTime,
 * CurrentLoginIP or LastIP, so those keep their defaults unless something else assigns them. Only
 * USCreatedTime has its own backing field.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Garvolor.Framework.Common;

namespace Garvolor.Dalnoria.OSS.Business.BLL
{
    /// <summary>
    /// 用户登录Session变量
    /// </summary>
    public class UserSessionInfo
    {
        public UserSessionInfo()
        {}

        public long UserID
        {
            set;
            get;
        }
        //账号
        public string LoginAccount
        {
            set;
            get;
        }
        //用户姓名
        public string UserName
        {
            set;
            get;
        }
        //用户登录次数
        public int LoginNum
        {
            set;
            get;
        }

        //用户组织架构ID
        public long OrganizationID
        {
            set;
            get;
        }

        //当前登录时间
        public DateTime CurrentLoginTime
        {
            set;
            get;
        }

        //上次登录时间
        public DateTime LastLoginTtime
        {
            set;
            get;
        }
        //当前登录IP
        public DateTime CurrentLoginIP
        {
            set;
            get;
        }

        public string LastIP
        {
            set;
            get;
        }
        //系统角色ID
        public long SystemRoleID
        {
            set;
            get;
        }
        /// <summary>
        /// 状态
        /// </summary>
        public int Status
        {
            set;
            get;
        }

        /// <summary>
        /// 创建人ID
        /// </summary>
        public long CreatedBy
        {
            set;
            get;
        }
        /// <summary>
        /// 创建人名称
        /// </summary>
        public string CreatedByName
        {
            set;
            get;
        }
        /// <summary>
        ///修改人ID
        /// </summary>
        public long ModifiedBy
        {
            set;
            get;
        }
        /// <summary>
        ///修改人名称
        /// </summary>
        public string ModifiedByName
        {
            set;
            get;
        }

        /// <summary>
        /// Initialised when the object is constructed, so USCreatedTime has a value even if it is
        /// never set. LogOn overwrites it with DateTime.Now right after saving the user row.
        /// </summary>
        private DateTime mUSCreatedTime=DateTime.Now;

        /// <summary>
        ///系统最近登录时间
        /// </summary>
        public DateTime USCreatedTime
        {
            set { 
                mUSCreatedTime=value ;
            }
            get { 
                return mUSCreatedTime;
            }
        }
    }
}
