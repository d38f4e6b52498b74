using System;
using System.Collections;
using System.IO;
using JalriMex.BLL;
using JalriMex.IBLL;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Utility;
using JalriMex.StubServer;
using JalriMex.UI;
using Newtonsoft.Json.Linq;

namespace JalriMex.Tests.Templates
{
    /// <summary>
    /// The program logged in to a stand-in server of its own (in-process, fresh state) as an
    /// edition, through AccountBLL as FrmLogin does, with an empty local database and no cached
    /// templates; Dispose puts the edition, the server address and the settings back.
    /// </summary>
    sealed class Session : IDisposable
    {
        public readonly Server Server;
        readonly BaseBLL bll = (BaseBLL)AutoFac.Resolve<ITs_LabelFormatBLL>();

        /// <param name="accounts">accounts added to the stand-in's seed ones (JSON objects)</param>
        public Session(PTYPE edition, string username, params string[] accounts)
        {
            var state = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "templates-" + Guid.NewGuid().ToString("N"))).FullName;
            var seed = JArray.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "accounts.json")));
            foreach (var a in accounts) seed.Add(JObject.Parse(a));
            File.WriteAllText(Path.Combine(state, "accounts.json"), seed.ToString());
            Server = new Server(0, state).Start();

            PUtil.TYPE = edition;
            foreach (var file in new[] { DirUtil.LabelTemplate, DirUtil.LabelCategory, DirUtil.ScreenSize, DirUtil.EslColor, DirUtil.LabelPaper, DirUtil.UserData, DirUtil.DataBase })
                File.Delete(file.Replace('\\', Path.DirectorySeparatorChar));
            BaseUtil.ini.SetValue(Global.Remember, "ID_MASTERUSER", "");
            AutoFac.Resolve<IDbUpdateBLL>().Update();
            bll.domain = Server.Url;
            var login = AutoFac.Resolve<IAccountBLL>().Login(new Hashtable { { "username", username }, { "password", "123456" } }).Result;
            if (!login.Success) throw new InvalidOperationException(string.Join(",", login.Message));
        }

        public static T Resolve<T>() => AutoFac.Resolve<T>();

        public void Dispose()
        {
            bll.domain = bll.domain_esl = "";
            PUtil.TYPE = PTYPE.NONE;
            EditionConfig.STYPE = default;
            foreach (var key in new[] { "ID_MASTERUSER", "RegEslType", "SType", "StoreID" })
                BaseUtil.ini.SetValue(Global.Remember, key, "");
            Server.Stop();
            Directory.Delete(Server.StateDir, true);
        }
    }
}
