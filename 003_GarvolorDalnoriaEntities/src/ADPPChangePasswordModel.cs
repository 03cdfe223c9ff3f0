/*
 * Validates the change-password form with data annotations. The current password is required, the
 * new one must be 6 to 16 characters, and MVC Compare rejects a confirmation that differs from
 * NewPassword.
 */
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;

namespace Garvolor.Dalnoria.Entities
{
    public class ADPPChangePasswordModel
    {
        [Required(ErrorMessage = "当前密码必须输入")]
        [DataType(DataType.Password)]
        [Display(Name = "当前密码")]
        public string OldPassword { get; set; }

        [Required(ErrorMessage = "新密码必须输入")]
        [Display(Name = "新密码")]
        [StringLength(16, ErrorMessage = "{0}必须介于{2}-16个字符之间。", MinimumLength = 6)]
        [DataType(DataType.Password)]
        public string NewPassword { get; set; }

        [DataType(DataType.Password)]
        [Display(Name = "确认新密码")]
        [System.Web.Mvc.Compare("NewPassword", ErrorMessage = "新密码和确认密码不匹配。")]
        public string ConfirmPassword { get; set; }

    }
}
