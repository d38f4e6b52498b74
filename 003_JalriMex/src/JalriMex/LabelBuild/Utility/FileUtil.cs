/*
 * Resolves ids to files in the resource, picture, paper and coms folders under cache in the
 * application base directory. Each folder property creates its folder whenever it is read. Every
 * lookup returns an empty string rather than null for an empty id or when nothing matches.
 */
using System;
using System.IO;
using System.Linq;

namespace JalriMex.LabelBuild.Utility
{
    public static class FileUtil
    {
        private static string BaseDir => AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// The folder is checked again on every access, so it is recreated if it was deleted while
        /// the program runs.
        /// </summary>
        private static string ResourceDir =>  GetDir(BaseDir + "cache\\resource\\");
        
        private static string PictureDir => GetDir(BaseDir + "cache\\picture\\");
        private static string PaperDir => GetDir(BaseDir + "cache\\paper\\");
        private static string ComponentDir => GetDir(BaseDir + "cache\\coms\\");

        private static string GetDir(string dir)
        {
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            return dir;
        }

        public static string GetPaperFile(string id)
        {
            if (string.IsNullOrEmpty(id))
            {
                return "";
            }
            DirectoryInfo path = new DirectoryInfo(PaperDir);
            // The id is used as a search pattern, so any wildcards in it match too. When several
            // files match, the first one the file system lists is returned.
            var f = path.GetFiles(id, SearchOption.TopDirectoryOnly).FirstOrDefault();

            return f != null ? f.FullName : "";
        }
        public static string GetComponentFile(this string id)
        {
            if (string.IsNullOrEmpty(id))
            {
                return "";
            }
            DirectoryInfo path = new DirectoryInfo(ComponentDir);
            // Only this lookup adds a trailing *, so the id matches as a prefix: abc finds
            // abc.json or abc_1.png.
            var f = path.GetFiles(id + "*", SearchOption.TopDirectoryOnly).FirstOrDefault();

            return f != null ? f.FullName : "";
        }
        public static string GetResourcePath(string id)
        {
            if (string.IsNullOrEmpty(id))
            {
                return "";
            }
            // Unlike GetFile, this only builds the path, and the file need not exist.
            return Path.Combine(ResourceDir, id);
        }
        public static string GetFile(string id)
        {
            if (string.IsNullOrEmpty(id))
            {
                return "";
            }
            DirectoryInfo path = new DirectoryInfo(ResourceDir);
            var f = path.GetFiles(id, SearchOption.TopDirectoryOnly).FirstOrDefault();

            return f != null ? f.FullName : "";
        }
        public static string GetPicture(string id)
        {
            if (string.IsNullOrEmpty(id))
            {
                return "";
            }
            DirectoryInfo path = new DirectoryInfo(PictureDir);
            var f = path.GetFiles(id, SearchOption.TopDirectoryOnly).FirstOrDefault();

            return f != null ? f.FullName : "";
        }
    }
}
