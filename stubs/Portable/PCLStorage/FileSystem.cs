// Stand-in for PCLStorage (not served by any registry here): the app's local storage is a real
// folder on this machine. The device and the tests choose it through LocalStoragePath.
using System;
using System.IO;
using System.Threading.Tasks;

namespace PCLStorage
{
    public enum ExistenceCheckResult { NotFound, FileExists, FolderExists }

    public enum CreationCollisionOption { ReplaceExisting }

    public interface IFile
    {
        Task<string> ReadAllTextAsync();
        Task WriteAllTextAsync(string contents);
    }

    public interface IFolder
    {
        Task<ExistenceCheckResult> CheckExistsAsync(string name);
        Task<IFile> GetFileAsync(string name);
        Task<IFile> CreateFileAsync(string desiredName, CreationCollisionOption option);
    }

    public class FileSystem
    {
        /// <summary>The app's private files folder; set by the device and by tests.</summary>
        public static string LocalStoragePath { get; set; } =
            Environment.GetEnvironmentVariable("COPADOBRASIL_APPDATA") ?? System.IO.Path.Combine(System.IO.Path.GetTempPath(), "copadobrasil-appdata");

        public static FileSystem Current { get; } = new FileSystem();

        public IFolder LocalStorage
        {
            get
            {
                Directory.CreateDirectory(LocalStoragePath);
                return new LocalFolder(LocalStoragePath);
            }
        }
    }

    // Every call completes synchronously, so the app's .Result reads on the main thread cannot block.
    internal class LocalFolder : IFolder
    {
        public LocalFolder(string path) { Path = path; }

        public string Path { get; }

        public Task<ExistenceCheckResult> CheckExistsAsync(string name)
        {
            string full = System.IO.Path.Combine(Path, name);
            if (File.Exists(full)) return Task.FromResult(ExistenceCheckResult.FileExists);
            if (Directory.Exists(full)) return Task.FromResult(ExistenceCheckResult.FolderExists);
            return Task.FromResult(ExistenceCheckResult.NotFound);
        }

        public Task<IFile> GetFileAsync(string name)
        {
            string full = System.IO.Path.Combine(Path, name);
            if (!File.Exists(full)) return Task.FromException<IFile>(new FileNotFoundException(name));
            return Task.FromResult<IFile>(new LocalFile(full));
        }

        public Task<IFile> CreateFileAsync(string desiredName, CreationCollisionOption option)
        {
            string full = System.IO.Path.Combine(Path, desiredName);
            File.WriteAllText(full, string.Empty);
            return Task.FromResult<IFile>(new LocalFile(full));
        }
    }

    internal class LocalFile : IFile
    {
        public LocalFile(string path) { Path = path; }

        public string Path { get; }

        public Task<string> ReadAllTextAsync() => Task.FromResult(File.ReadAllText(Path));

        public Task WriteAllTextAsync(string contents)
        {
            File.WriteAllText(Path, contents);
            return Task.CompletedTask;
        }
    }
}
