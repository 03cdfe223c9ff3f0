namespace Garvolor.Dalnoria.OSS.Business.OssCommon
{
    /// <summary>
    /// 日志记录类型定义
    /// </summary>
    public class ActionTypeConst
    {
        /// <summary>
        /// OSS系统的日志类型定义
        /// </summary>
        public class OSSActionType
        {
            /// <summary>
            /// 添加用户
            /// </summary>
            public const string AddUser = "【OSS】添加用户";

            /// <summary>
            /// 删除用户
            /// </summary>
            public const string DeleteUser = "【OSS】删除用户";

            /// <summary>
            /// 修改用户
            /// </summary>
            public const string UpdateUser = "【OSS】修改用户";

            /// <summary>
            /// 添加角色
            /// </summary>
            public const string AddRole = "【OSS】添加角色";

            /// <summary>
            /// 删除角色
            /// </summary>
            public const string DeleteRole = "【OSS】删除角色";

            /// <summary>
            /// 修改角色
            /// </summary>
            public const string UpdateRole = "【OSS】修改角色";
        }

        /// <summary>
        /// MAS系统的日志类型定义
        /// </summary>
        public class MASActionType
        {
            /// <summary>
            /// 添加
            /// </summary>
            public const string Add = "添加操作";

            /// <summary>
            /// 删除
            /// </summary>
            public const string Delete = "删除操作";

            /// <summary>
            /// 修改
            /// </summary>
            public const string Update = "修改操作";
        }

        /// <summary>
        /// ASS系统的日志类型定义
        /// </summary>
        public class ASSActionType
        {
            /// <summary>
            /// 添加用户
            /// </summary>
            public const string AddUser = "【ASS】添加用户";

            /// <summary>
            /// 删除用户
            /// </summary>
            public const string DeleteUser = "【ASS】删除用户";

            /// <summary>
            /// 修改用户
            /// </summary>
            public const string UpdateUser = "【ASS】修改用户";
        }
    }
}
