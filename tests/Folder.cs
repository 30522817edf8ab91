using System;
using System.IO;

namespace CyleDor.Tests
{
    /// <summary>
    /// A new empty folder that is the working folder (where the launcher keeps its files) until
    /// disposed.
    /// </summary>
    sealed class Folder : IDisposable
    {
        readonly string previous = Directory.GetCurrentDirectory();

        public Folder()
        {
            Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "cyledor-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(System.IO.Path.Combine(Path, "work"));
            Path = System.IO.Path.Combine(Path, "work");
            Directory.SetCurrentDirectory(Path);
        }

        public string Path { get; private set; }

        public void Dispose()
        {
            Directory.SetCurrentDirectory(previous);
            Directory.Delete(System.IO.Path.GetDirectoryName(Path), true);
        }
    }
}
