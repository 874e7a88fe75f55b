// Stand-in for XNA 3.1's Microsoft.Xna.Framework.Storage, which no package registry serves. The one
// local storage device keeps each container as a folder under the user's local data folder
// (LocalApplicationData/SavedGames/<container name>), made when it is opened.
using System;
using System.IO;

namespace Microsoft.Xna.Framework.Storage
{
    /// <summary>
    /// The local storage device; it is always connected.
    /// </summary>
    public class StorageDevice
    {
        public bool IsConnected
        {
            get { return true; }
        }

        public StorageContainer OpenContainer(string titleName)
        {
            string path = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "SavedGames", titleName);
            Directory.CreateDirectory(path);
            return new StorageContainer(path);
        }
    }

    /// <summary>
    /// A folder of save files.
    /// </summary>
    public class StorageContainer : IDisposable
    {
        private readonly string path;

        internal StorageContainer(string path)
        {
            this.path = path;
        }

        /// <summary>
        /// The folder that holds the game and its Content folder.
        /// </summary>
        public static string TitleLocation
        {
            get { return AppContext.BaseDirectory; }
        }

        public string Path
        {
            get { return path; }
        }

        public void Dispose()
        {
        }
    }
}
