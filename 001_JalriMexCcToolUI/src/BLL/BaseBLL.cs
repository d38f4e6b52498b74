/*
 * Shared helpers for the BLL classes: settings access, short-lived SQLite connections run through
 * Dapper, form encoding and a JSON POST to the label clouds. Each Query or Execute opens its own
 * connection and disposes it at once, so no connection or transaction is shared between calls.
 * Form builds request bodies that Post sends and reads back into a BaseResult.
 */
using Dapper;
using JalriMex.CcTool.Model;
using JalriMex.CcTool.Utility;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace JalriMex.CcTool.BLL
{
    /// <summary>
    /// What the BLL classes share: the settings, the local database (Cache\Data\cctool.db, SQLite)
    /// and posting to the label clouds.
    /// </summary>
    public class BaseBLL
    {
        /// <summary>
        /// A new IniUtil is built on every access; this class keeps no settings object of its own.
        /// </summary>
        protected static IniUtil ini => new IniUtil(DirUtil.CacheDir + "Setting.ini");

        /// <summary>
        /// The connection is returned unopened; Dapper opens and closes a closed connection around
        /// each call, while callers needing a transaction call Open themselves.
        /// </summary>
        protected static SQLiteConnection Open() => new SQLiteConnection($"Data Source={DirUtil.DataDir}cctool.db");

        protected static List<T> Query<T>(string sql, object param = null)
        {
            using var conn = Open();
            // ToList materializes the rows before the connection is disposed.
            return conn.Query<T>(sql, param).ToList();
        }

        protected static int Execute(string sql, object param = null)
        {
            using var conn = Open();
            return conn.Execute(sql, param);
        }

        /// <summary>
        /// Only values are escaped, with null sent as empty; for example {a: "x y"} gives
        /// "a=x%20y". Keys go out as they are.
        /// </summary>
        protected static string Form(Dictionary<string, string> values) => string.Join("&", values.Select(t => $"{t.Key}={Uri.EscapeDataString(t.Value ?? "")}"));

        /// <summary>
        /// Posts body to url and reads the cloud's answer {State, Message, Data}: Success when State
        /// is "Done", Data as JSON text. A failed request gives Success false with its message.
        /// </summary>
        protected static BaseResult Post(string url, string body, string contentType = "application/x-www-form-urlencoded", X509Certificate2 cert = null)
        {
            BaseResult br = new BaseResult();
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "POST";
                request.ContentType = contentType + "; charset=utf-8";
                request.Timeout = 30000;
                if (cert != null)
                {
                    request.ClientCertificates.Add(cert);
                }
                byte[] bytes = Encoding.UTF8.GetBytes(body);
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(bytes, 0, bytes.Length);
                }
                using WebResponse response = request.GetResponse();
                using StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8);
                // A non-success HTTP status makes GetResponse throw, and a body that is not JSON
                // makes Parse throw; both end in the catch with Success false.
                JObject json = JObject.Parse(reader.ReadToEnd());
                br.Success = json["State"]?.ToString() == "Done";
                // A string Data keeps its raw text without quotes, other tokens become compact
                // JSON, and a missing or null Data gives null. For example, Data {"a":1} gives the
                // text {"a":1}.
                br.Data = json["Data"] is JToken data && data.Type != JTokenType.Null ? (data.Type == JTokenType.String ? data.ToString() : data.ToString(Newtonsoft.Json.Formatting.None)) : null;
                br.Message.Add(json["Message"]?.ToString());
            }
            catch (Exception ex)
            {
                Log.Error($"{url}=>{ex.Message}");
                br.Success = false;
                br.Message.Add(ex.Message);
            }
            return br;
        }
    }
}
