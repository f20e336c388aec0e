// Stand-in for Microsoft's VB runtime (Microsoft.VisualBasic.dll), written from the callers in
// HDM9000 and HDM9000Downloader: only the members they reference.
using System.IO;

namespace Microsoft.VisualBasic.FileIO
{
    public enum UIOption
    {
        OnlyErrorDialogs = 2,
        AllDialogs = 3,
    }

    public enum UICancelOption
    {
        DoNothing = 2,
        ThrowException = 3,
    }

    public class FileSystem
    {
        public FileSystem() { }

        // Copies the folder's files and subfolders into the destination, creating it. Windows shows
        // its copy dialog and asks before replacing a file; here there is no dialog and files are
        // replaced (the answer the callers, which copy a newer download over the device, expect).
        public static void CopyDirectory(string sourceDirectoryName, string destinationDirectoryName,
            UIOption showUI, UICancelOption onUserCancel)
        {
            var source = new DirectoryInfo(sourceDirectoryName);
            if (!source.Exists) throw new DirectoryNotFoundException("Could not find directory '" + sourceDirectoryName + "'.");
            Directory.CreateDirectory(destinationDirectoryName);
            foreach (FileInfo file in source.GetFiles())
                file.CopyTo(Path.Combine(destinationDirectoryName, file.Name), true);
            foreach (DirectoryInfo folder in source.GetDirectories())
                CopyDirectory(folder.FullName, Path.Combine(destinationDirectoryName, folder.Name), showUI, onUserCancel);
        }
    }
}
