// Stand-in for the Windows Script Host Object Model (COM, IWshRuntimeLibrary / WScript.Shell) that the
// installer uses for its desktop shortcut. There is no COM here: CreateShortcut gives a shortcut
// whose Save writes its properties as a text file at the shortcut's path, in the form of a desktop
// entry (Exec runs the target under mono). Only the members the installer calls.
using System.IO;

namespace IWshRuntimeLibrary
{
    public interface IWshShortcut
    {
        string TargetPath { get; set; }
        string WorkingDirectory { get; set; }
        int WindowStyle { get; set; }
        string Description { get; set; }
        string IconLocation { get; set; }
        void Save();
    }

    public class WshShell
    {
        public object CreateShortcut(string PathLink) => new WshShortcut { FullName = PathLink };
    }

    class WshShortcut : IWshShortcut
    {
        public string FullName;
        public string TargetPath { get; set; }
        public string WorkingDirectory { get; set; }
        public int WindowStyle { get; set; }
        public string Description { get; set; }
        public string IconLocation { get; set; }

        public void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FullName.Replace('\\', '/')));
            File.WriteAllText(FullName, $"[Desktop Entry]\nType=Application\nName={Description}\nExec=mono \"{TargetPath}\"\nPath={WorkingDirectory}\nIcon={IconLocation}\n");
        }
    }
}
