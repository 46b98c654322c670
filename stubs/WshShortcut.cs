// Stand-in for the Windows Script Host shortcut classes (COM library IWshRuntimeLibrary), which a
// Linux machine does not have. A plain replacement: Save writes a small text file at the shortcut's
// path holding its target, working folder and description.
using System.IO;

namespace IWshRuntimeLibrary
{
    public interface IWshShell
    {
        object CreateShortcut(string PathLink);
    }

    public interface IWshShortcut
    {
        string Description { get; set; }
        string WorkingDirectory { get; set; }
        string TargetPath { get; set; }
        void Save();
    }

    public class WshShell : IWshShell
    {
        public object CreateShortcut(string PathLink)
        {
            return new WshShortcut(PathLink);
        }
    }

    public class WshShortcut : IWshShortcut
    {
        private readonly string path;

        public WshShortcut(string path)
        {
            this.path = path;
        }

        public string Description { get; set; }
        public string WorkingDirectory { get; set; }
        public string TargetPath { get; set; }

        /// <summary>Windows always has the desktop folder that a new home folder here may lack.</summary>
        public void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllLines(path, new[] { "[Shortcut]", "TargetPath=" + TargetPath, "WorkingDirectory=" + WorkingDirectory, "Description=" + Description });
        }
    }
}
