/*
 * Holds the three logon form inputs: user name, password and verification code. Each one is
 * required. The Display names and error messages drive MVC labels and validation, and Password
 * renders as a password input.
 */
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// 登录View的实体模型类
    /// </summary>
    public class ASSLogOn
    {
        [Required(ErrorMessage = "用户名不能为空")]
        [Display(Name = "用户名")]
        public  string UserName { get; set; }
        [Required(ErrorMessage = "密码不能为空")]
        [DataType(DataType.Password)]
        [Display(Name = "密码")]
        public string Password { get; set; }
        [Required(ErrorMessage = "验证码不能为空")]
        [Display(Name = "验证码")]
        public string VerificationCode { get; set; }
    }
}
