/*
 * Contract for registration, image captcha, SMS code request and password reset, all
 * Hashtable-driven.
 */
using JalriMex.LabelBuild.Model;
using System.Collections;

namespace JalriMex.IBLL
{
    public interface IRegisterBLL
    {
        BaseResult Register(Hashtable ht);
        BaseResult GetVaildCode(Hashtable ht);
        BaseResult GetPhoneCode(Hashtable ht);
        BaseResult ResetPwd(Hashtable ht);
    }
}
