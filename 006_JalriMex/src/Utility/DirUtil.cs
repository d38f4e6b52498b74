/*
 * Resolves the application's cache folder tree and the file paths inside it, all rooted at a Cache
 * folder under the application's base directory. The directory properties check on every read that
 * their folder exists and create it if not, so callers can write into the returned path at once.
 * The file properties only build a path, getting their parent folder ensured through DataDir or
 * UpdateDir, and never create the file itself. Paths use backslash separators and directory values
 * end with one, so names are appended by plain concatenation.
 */
using System;

namespace JalriMex.Utility
{
    /// <summary>
    /// 目录
    /// </summary>
    public class DirUtil
    {
        #region 缓存目录

        /// <summary>
        /// 缓存目录
        /// </summary>
        public static string CacheDir
        {
            get
            {
                // Built by concatenation rather than Path.Combine, so the result relies on
                // BaseDirectory ending in a separator; every read touches the file system.
                string path = AppDomain.CurrentDomain.BaseDirectory + "Cache\\";
                if (!System.IO.Directory.Exists(path))
                {
                    // CreateDirectory also creates missing parents and does nothing when the
                    // folder already exists, so a second reader creating it at the same moment
                    // does not fail.
                    System.IO.Directory.CreateDirectory(path);
                }
                return path;
            }
        }

        /// <summary>
        /// 数据目录
        /// </summary>
        public static string DataDir
        {
            get
            {
                // Reading DataDir first reads CacheDir, so both folders are ensured; the result
                // ends in \Cache\Data\.
                string path = CacheDir + "Data\\";
                if (!System.IO.Directory.Exists(path))
                {
                    System.IO.Directory.CreateDirectory(path);
                }
                return path;
            }
        }

        /// <summary>
        /// 日志目录
        /// </summary>
        public static string LogsDir
        {
            get
            {
                string path = CacheDir + "Logs\\";
                if (!System.IO.Directory.Exists(path))
                {
                    System.IO.Directory.CreateDirectory(path);
                }
                return path;
            }
        }

        /// <summary>
        /// 数据库
        /// </summary>
        public static string DataBase
        {
            get
            {
                // Reading this creates the Data folder but not the database file, which callers
                // create or open themselves.
                return DataDir + "dbmain.db";
            }
        }

        /// <summary>
        /// 数据
        /// </summary>
        public static string ItemData
        {
            get
            {
                return DataDir + "data.json";
            }
        }

        /// <summary>
        /// 门店数据
        /// </summary>
        public static string ShopData
        {
            get
            {
                return DataDir + "shopdata.json";
            }
        }

        /// <summary>
        /// 身份数据
        /// </summary>
        public static string UserData
        {
            get
            {
                return DataDir + "userdata.json";
            }
        }

        /// <summary>
        /// 配置数据
        /// </summary>
        public static string ItemConfig
        {
            get
            {
                // Same file as LabelConfig, so anything written through one path is read through
                // the other.
                return DataDir + "config.json";
            }
        }

        /// <summary>
        /// 搜索配置数据
        /// </summary>
        public static string DgvConfig
        {
            get
            {
                return DataDir + "dgvconfig.json";
            }
        }

        /// <summary>
        /// 商品分类数据
        /// </summary>
        public static string SpflData
        {
            get
            {
                return DataDir + "spfldata.json";
            }
        }

        /// <summary>
        /// 配置数据
        /// </summary>
        public static string LabelConfig
        {
            get
            {
                return DataDir + "config.json";
            }
        }

        /// <summary>
        /// 分类数据
        /// </summary>
        public static string LabelCategory
        {
            get
            {
                return DataDir + "category.json";
            }
        }

        /// <summary>
        /// 资源数据
        /// </summary>
        public static string LabelResource
        {
            get
            {
                return DataDir + "resource.json";
            }
        }

        /// <summary>
        /// 纸张数据
        /// </summary>
        public static string LabelPaper
        {
            get
            {
                return DataDir + "paper.json";
            }
        }

        /// <summary>
        /// 模板数据
        /// </summary>
        public static string LabelTemplate
        {
            get
            {
                return DataDir + "template.json";
            }
        }

        /// <summary>
        /// 资源目录
        /// </summary>
        public static string ResourceDir
        {
            get
            {
                // Resource, Paper, Update, Font and Dll follow the same check-then-create pattern
                // under CacheDir.
                string path = CacheDir + "Resource\\";
                if (!System.IO.Directory.Exists(path))
                {
                    System.IO.Directory.CreateDirectory(path);
                }
                return path;
            }
        }

        /// <summary>
        /// 纸张目录
        /// </summary>
        public static string PaperDir
        {
            get
            {
                string path = CacheDir + "Paper\\";
                if (!System.IO.Directory.Exists(path))
                {
                    System.IO.Directory.CreateDirectory(path);
                }
                return path;
            }
        }

        /// <summary>
        /// 更新目录
        /// </summary>
        public static string UpdateDir
        {
            get
            {
                string path = CacheDir + "Update\\";
                if (!System.IO.Directory.Exists(path))
                {
                    System.IO.Directory.CreateDirectory(path);
                }
                return path;
            }
        }

        /// <summary>
        /// 语言包Excel
        /// </summary>
        public static string LangExcel
        {
            get
            {
                // The Files folder has no directory property of its own, so this getter creates it
                // before appending lang.xlsx.
                string path = CacheDir + "Files\\";
                if (!System.IO.Directory.Exists(path))
                {
                    System.IO.Directory.CreateDirectory(path);
                }
                return path + "lang.xlsx";
            }
        }

        /// <summary>
        /// 工具更新
        /// </summary>
        public static string AuxiliaryToolUpdate
        {
            get
            {
                // Goes through UpdateDir, so the Update folder exists after this read, but the
                // executable itself may not.
                return UpdateDir+ "AuxiliaryToolUpdate.exe";
            }
        }


        /// <summary>
        /// 字体目录
        /// </summary>
        public static string FontDir
        {
            get
            {
                string path = CacheDir + "Font\\";
                if (!System.IO.Directory.Exists(path))
                {
                    System.IO.Directory.CreateDirectory(path);
                }
                return path;
            }
        }

        /// <summary>
        /// 组件目录
        /// </summary>
        public static string DllDir
        {
            get
            {
                string path = CacheDir + "Dll\\";
                if (!System.IO.Directory.Exists(path))
                {
                    System.IO.Directory.CreateDirectory(path);
                }
                return path;
            }
        }

        #endregion
    }
}
