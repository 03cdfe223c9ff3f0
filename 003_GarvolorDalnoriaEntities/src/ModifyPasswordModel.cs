/*
 * Binds the set-new-password form: the ID of the record to change, the new password and its
 * repeat. Both password fields are required and must be 6 to 20 characters long. MVC Compare
 * rejects the form unless ANewPassword equals NewPassword.
 */
using System;
using System.Web.Mvc;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Garvolor.Dalnoria.Entities;
using XCode;
using XCode.DataAccessLayer;
using XCode.Configuration;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// Only ID carries the XCode BindColumn and DataObjectField attributes. DataObjectField marks
    /// it as a non-nullable identity primary key of length 19. The password properties are for
    /// validation only.
    /// </summary>
    public class ModifyPasswordModel
    {
        /// <summary>
        /// 主键ID(自增列)
        /// </summary>
        [DisplayName("主键ID自增列")]
        [Description("主键ID(自增列)")]
        [DataObjectField(true, true, false, 19)]
        [BindColumn(1, "ID", "主键ID(自增列)", null, "bigint", 19, 0, false)]
        public virtual Int64 ID { get; set; }

        /// <summary>
        /// 新密码
        /// </summary>
        [Required(ErrorMessage = "新密码不能为空")]
        [StringLength(20, MinimumLength = 6, ErrorMessage = "密码长度为6到20个字符之间")]
        [Display(Name = "新密码")]
        [DisplayName("新密码")]
        [Description("新密码")]
        [DataType(DataType.Password)]
        public virtual String NewPassword { get; set; }

        /// <summary>
        /// 确认新密码
        /// </summary>
        [Required(ErrorMessage = "确认新密码不能为空")]
        [StringLength(20, MinimumLength = 6, ErrorMessage = "密码长度为6到20个字符之间")]
        [System.Web.Mvc.Compare("NewPassword", ErrorMessage = "两次输入的密码不一致")]
        [DataType(DataType.Password)]
        [Display(Name = "确认新密码")]
        [DisplayName("确认新密码")]
        [Description("确认新密码")]
        public virtual String ANewPassword { get; set; }
    }
}
