/*
 * Contract for logging in from Hashtable input and a parameterless Get.
 */
using JalriMex.LabelBuild.Model;
using System.Collections;

namespace JalriMex.IBLL
{
    public interface IAccountBLL
    {
        BaseResult Login(Hashtable ht);

        BaseResult Get();
    }
}
