/*
 * Resolves every on-disk path the application uses, each built under the application base
 * directory. Most directory properties rebuild their path on every get and create the folder when
 * it is missing, so reading a property is enough to make that folder exist. File properties only
 * append a name to a directory property: the parent folder gets created, the file does not. Nested
 * folders such as DataEdiInitDir create each missing level through their chain of getters.
 * LangExcel caches its path in the public _LangExcel field and seeds the language workbook through
 * WriteInit on first use, while LangInit rewrites its workbook on every get.
 */
using JalriMex.LabelBuild.Model.Enums;
using System;

namespace JalriMex.LabelBuild.Utility
{
    public class DirUtil
    {
        /// <summary>
        /// Backing field for LangExcel. It is public, so any code can assign it directly. A null or
        /// empty value makes the next LangExcel get rebuild the path from the current
        /// LangUtil.Lang.
        /// </summary>
        public static string _LangExcel = null;

        public static string BaseDir
        {
            get
            {
                // Unlike the other directory properties, this one neither checks nor creates
                // anything. The concatenations below append names straight onto this value, so
                // they rely on it ending with a directory separator.
                var tmpApi = AppDomain.CurrentDomain.BaseDirectory;
                return tmpApi;
            }
        }

        /// <summary
        /// 缓存
        /// </summary
        public static string CacheDir
        {
            get
            {
                // The separators are Windows-style backslash literals. Each get performs an Exists
                // check, and CreateDirectory runs only when that check fails, so every read costs
                // a filesystem call. Example: with base C:\App\ this yields C:\App\cache\.
                var tmpApi = AppDomain.CurrentDomain.BaseDirectory + @"cache\";
                if (!System.IO.Directory.Exists(tmpApi))
                {
                    System.IO.Directory.CreateDirectory(tmpApi);
                }
                return tmpApi;
            }
        }
        public static string DataDir /* 数据 */ {
            get {
                // Going through CacheDir means that one read of DataDir ensures both cache\ and
                // cache\data\ exist, e.g. C:\App\cache\data\.
                var tmpApi = CacheDir + @"data\";
                if (!System.IO.Directory.Exists(tmpApi)) {
                    System.IO.Directory.CreateDirectory(tmpApi);
                }
                return tmpApi;
            }
        }
        public static string CompareDir /* 数据对比 */ {
            get {
                var tmpApi = CacheDir + @"compare\";
                if (!System.IO.Directory.Exists(tmpApi)) {
                    System.IO.Directory.CreateDirectory(tmpApi);
                }
                return tmpApi;
            }
        }
        public static string ComponentDir /* 组件 */ {
            get {
                var tmpApi = CacheDir + @"coms\";
                if (!System.IO.Directory.Exists(tmpApi)) {
                    System.IO.Directory.CreateDirectory(tmpApi);
                }
                return tmpApi;
            }
        }

        /// <summary
        /// 数据文件
        /// </summary
        public static string DataEdiDir {
            get {
                // DataEdiDir builds on DataDir, so a single read creates up to three levels:
                // cache, data and edi.
                var tmpApi = DataDir + @"edi\";
                if (!System.IO.Directory.Exists(tmpApi)) {
                    System.IO.Directory.CreateDirectory(tmpApi);
                }
                return tmpApi;
            }
        }
        public static string DataEdiInitDir {
            get {
                // Reading this property creates up to four folders, e.g.
                // C:\App\cache\data\edi\init\.
                var tmpApi = DataEdiDir + @"init\";
                if (!System.IO.Directory.Exists(tmpApi)) {
                    System.IO.Directory.CreateDirectory(tmpApi);
                }
                return tmpApi;
            }
        }
        public static string DataEdiTempDir {
            get {
                // This is cache\data\edi\temp\, a different folder from TempDir (cache\temp\)
                // further down.
                var tmpApi = DataEdiDir + @"temp\";
                if (!System.IO.Directory.Exists(tmpApi)) {
                    System.IO.Directory.CreateDirectory(tmpApi);
                }
                return tmpApi;
            }
        }

        /// <summary
        /// 日志
        /// </summary
        public static string LogsDir {
            get {
                var tmpApi = CacheDir + @"logs\";
                if (!System.IO.Directory.Exists(tmpApi)) {
                    System.IO.Directory.CreateDirectory(tmpApi);
                }
                return tmpApi;
            }
        }
        
        /// <summary
        /// 模板
        /// </summary
        public static string TemplateDir {
            get {
                var tmpApi = CacheDir + @"template\";
                if (!System.IO.Directory.Exists(tmpApi)) {
                    System.IO.Directory.CreateDirectory(tmpApi);
                }
                return tmpApi;
            }
        }

        /// <summary
        /// 数据文件
        /// </summary
        public static string DataBase {
            get {
                // Reading any of these file paths creates cache\data\ through DataDir, but never
                // creates or checks the file itself.
                return DataDir + "dbmain.db";
            }
        }
        public static string ItemData {
            get {
                return DataDir + "data.json";
            }
        }
        public static string BillTitle {
            get {
                return DataDir + "billtitle.json";
            }
        }
        public static string ShopData {
            get {
                return DataDir + "shopdata.json";
            }
        }
        public static string UserData {
            get {
                return DataDir + "userdata.json";
            }
        }
        public static string ItemConfig {
            get {
                // ItemConfig and LabelConfig both resolve to the same data\config.json, so reads
                // and writes through either name use one file.
                return DataDir + "config.json";
            }
        }
        public static string DgvConfig {
            get {
                return DataDir + "dgvconfig.json";
            }
        }
        public static string SpflData {
            get {
                return DataDir + "spfldata.json";
            }
        }
        public static string LabelConfig {
            get {
                return DataDir + "config.json";
            }
        }
        public static string LabelCategory {
            get {
                return DataDir + "category.json";
            }
        }
        public static string ScreenSize {
            get {
                return DataDir + "screensize.json";
            }
        }
        public static string EslColor {
            get {
                return DataDir + "eslcolor.json";
            }
        }

        /// <summary
        /// 资源
        /// </summary
        public static string LabelResource {
            get {
                return DataDir + "resource.json";
            }
        }
        public static string LabelPaper {
            get {
                return DataDir + "paper.json";
            }
        }
        public static string LabelTemplate {
            get {
                return DataDir + "template.json";
            }
        }
        public static string ComponentData {
            get {
                return DataDir + "component.json";
            }
        }

        /// <summary
        /// 资源
        /// </summary
        public static string ResourceDir {
            get {
                var tmpApi = CacheDir + @"resource\";
                if (!System.IO.Directory.Exists(tmpApi)) {
                    System.IO.Directory.CreateDirectory(tmpApi);
                }
                return tmpApi;
            }
        }
        public static string ResourceTmpDir {
            get {
                // Nested under ResourceDir, so reading it creates both resource\ and resource\tmp\
                // when they are missing.
                var tmpApi = ResourceDir + @"tmp\";
                if (!System.IO.Directory.Exists(tmpApi)) {
                    System.IO.Directory.CreateDirectory(tmpApi);
                }
                return tmpApi;
            }
        }

        /// <summary>
        /// 用纸
        /// </summary>
        public static string PaperDir
        {
            get
            {
                var tmpApi = CacheDir + @"paper\";
                if (!System.IO.Directory.Exists(tmpApi))
                {
                    System.IO.Directory.CreateDirectory(tmpApi);
                }
                return tmpApi;
            }
        }

        /// <summary
        /// 更新
        /// </summary
        public static string UpdateDir {
            get {
                var tmpApi = CacheDir + @"update\";
                if (!System.IO.Directory.Exists(tmpApi)) {
                    System.IO.Directory.CreateDirectory(tmpApi);
                }
                return tmpApi;
            }
        }
        public static string LangExcel
        {
            get
            {
                // The path is computed only while _LangExcel is null or empty. Once it is cached,
                // a later change of LangUtil.Lang does not change the returned path unless the
                // setter resets the cache.
                if (string.IsNullOrEmpty(_LangExcel))
                {
                    //初始化文件
                    var tmpApi = CacheDir + @"files\";
                    // One sheet a language, so the sheet of the language used before is not read as this one's.
                    var fileName = tmpApi + $"language_{LangUtil.Lang}.xlsx";
                    // The folder must exist before WriteInit, because File.WriteAllBytes does not
                    // create missing directories and would throw.
                    if (!System.IO.Directory.Exists(tmpApi))
                    {
                        System.IO.Directory.CreateDirectory(tmpApi);
                    }
                    // The workbook is seeded only when it is absent, so edits later saved to this
                    // path by FilesUtil.SaveLangExcel are not overwritten. If WriteInit writes
                    // nothing for the current language, the path is still cached even though no
                    // file exists.
                    if (!System.IO.File.Exists(fileName))
                    {
                        WriteInit(fileName);
                    }
                    _LangExcel = fileName;
                }
                return _LangExcel;
            }
            set
            {
                _LangExcel = value;
            }
        }

        public static string LangInit
        {
            get
            {
                //初始化文件
                var tmpApi = CacheDir + @"files\";
                var fileName = tmpApi + @"lang_init_jq.xlsx";
                if (!System.IO.Directory.Exists(tmpApi))
                {
                    System.IO.Directory.CreateDirectory(tmpApi);
                }
                // Unlike LangExcel, this get calls WriteInit unconditionally. Every read therefore
                // overwrites lang_init_jq.xlsx with the embedded workbook for the current
                // language. The file name is fixed and does not depend on the language.
                WriteInit(fileName);
                return fileName;
            }
        }

        /// <summary>
        /// Chooses the embedded bytes from LangUtil.Lang: en_us writes lang, pt_pt writes lang_pt,
        /// es_es writes lang_es and ru_ru writes lang_ru. Any other language value writes nothing.
        /// WriteAllBytes replaces any existing file at the path.
        /// </summary>
        private static void WriteInit(string fileName)
        {
            if (LangUtil.Lang == MultiLang.en_us)
                System.IO.File.WriteAllBytes(fileName, UI.Properties.Resources.lang);
            else if (LangUtil.Lang == MultiLang.pt_pt)
                System.IO.File.WriteAllBytes(fileName, UI.Properties.Resources.lang_pt);
            else if (LangUtil.Lang == MultiLang.es_es)
                System.IO.File.WriteAllBytes(fileName, UI.Properties.Resources.lang_es);
            else if (LangUtil.Lang == MultiLang.ru_ru)
                System.IO.File.WriteAllBytes(fileName, UI.Properties.Resources.lang_ru);
        }

        /// <summary
        /// 小工具更新
        /// </summary
        public static string AuxiliaryToolUpdate {
            get {
                return UpdateDir + "AuxiliaryToolUpdate.exe";
            }
        }
        /// <summary>
        /// 字体
        /// </summary>
        public static string FontDir
        {
            get
            {
                var tmpApi = CacheDir + @"font\";
                if (!System.IO.Directory.Exists(tmpApi))
                {
                    System.IO.Directory.CreateDirectory(tmpApi);
                }
                return tmpApi;
            }
        }

        /// <summary
        /// 动态链接库
        /// </summary
        public static string DllDir {
            get {
                var tmpApi = CacheDir + @"dll\";
                if (!System.IO.Directory.Exists(tmpApi))
                {
                    System.IO.Directory.CreateDirectory(tmpApi);
                }
                return tmpApi;
            }
        }
        /// <summary
        /// 预览
        /// </summary
        public static string ViewDir {
            get {
                var tmpApi = CacheDir + @"view\";
                if (!System.IO.Directory.Exists(tmpApi))
                {
                    System.IO.Directory.CreateDirectory(tmpApi);
                }
                return tmpApi;
            }
        }
        public static string CombinedImage {
            get {
                // CombinedImage and CombinedImageTmp are sibling files in cache\view\. Reading
                // either one creates that folder.
                return ViewDir + "combined_image.png";
            }
        }
        public static string CombinedImageTmp {
            get {
                return ViewDir + "combined_image_tmp.png";
            }
        }
        public static string PictureDir {
            get {
                var tmpApi = CacheDir + @"picture\";
                if (!System.IO.Directory.Exists(tmpApi))
                {
                    System.IO.Directory.CreateDirectory(tmpApi);
                }
                return tmpApi;
            }
        }
        public static string FFmpegDir {
            get {
                var tmpApi = CacheDir + @"ffmpeg\";
                if (!System.IO.Directory.Exists(tmpApi))
                {
                    System.IO.Directory.CreateDirectory(tmpApi);
                }
                return tmpApi;
            }
        }

        public static string VideoDir {
            get {
                // The video folder is named mp4 and the audio folder below is named mp3. Both sit
                // directly under cache\.
                var tmpApi = CacheDir + @"mp4\";
                if (!System.IO.Directory.Exists(tmpApi))
                {
                    System.IO.Directory.CreateDirectory(tmpApi);
                }
                return tmpApi;
            }
        }

        public static string AudioDir {
            get {
                var tmpApi = CacheDir + @"mp3\";
                if (!System.IO.Directory.Exists(tmpApi))
                {
                    System.IO.Directory.CreateDirectory(tmpApi);
                }
                return tmpApi;
            }
        }

        public static string TempDir {
            get {
                // A general temp folder directly under cache\, distinct from DataEdiTempDir.
                var tmpApi = CacheDir + @"temp\";
                if (!System.IO.Directory.Exists(tmpApi))
                {
                    System.IO.Directory.CreateDirectory(tmpApi);
                }
                return tmpApi;
            }
        }
    }
}
