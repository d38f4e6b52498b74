/*
 * Contract for registration, password reset, and fetching the image and phone verification codes,
 * each async from a Hashtable and returning BaseResult.
 */
using JalriMex.LabelBuild.Model;
using System.Collections;
using System.Threading.Tasks;

namespace JalriMex.IBLL
{
    public interface IRegisterBLL
    {
        Task<BaseResult> Register(Hashtable ht);

        Task<BaseResult> GetVaildCode(Hashtable ht);

        Task<BaseResult> GetPhoneCode(Hashtable ht);

        Task<BaseResult> ResetPwd(Hashtable ht);
    }
}
