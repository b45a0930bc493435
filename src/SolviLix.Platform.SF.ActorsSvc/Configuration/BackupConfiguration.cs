/*
 * Exposes backup settings by looking up keys in a shared concurrent string dictionary on every
 * property read, so the current dictionary contents are always used. Text settings fall back to a
 * fixed default when the key is missing or blank, and number settings when it is missing or fails
 * to parse.
 */
using System;
using System.Collections.Concurrent;
using SolviLix.Platform.Base.Types.Configuration;

namespace SolviLix.Platform.SF.ActorsSvc.Configuration
{
    public class BackupConfiguration : IBackupConfiguration
    {

        private readonly ConcurrentDictionary<string, string> _data;

        public BackupConfiguration(ConcurrentDictionary<string, string> data)
        {
            _data = data;
        }

        /// <summary>
        /// The indexer throws KeyNotFoundException when this key is absent, so unlike every other
        /// setting here it has no default.
        /// </summary>
        public string StorageConnectionString => _data["PlatformBackup:StorageConnectionString"];
        public string ContainerName {
            get {
                string value;
                // A whitespace-only value such as "  " counts as missing and yields the default.
                return _data.TryGetValue("PlatformBackup:ContainerName", out value) && !String.IsNullOrWhiteSpace(value) ? value : "solvilix-backup-container";
            }
            
        }


        public string LibrarianBlobName
        {
            get {
                string value;
                return _data.TryGetValue("PlatformBackup:LibrarianBlobName", out value) && !String.IsNullOrWhiteSpace(value) ? value : "Librarian";
            }
        }

        public string BackupBlobRootFolderName
        {
            get {
                string value;
                return _data.TryGetValue("PlatformBackup:BackupBlobRootFolderName", out value) && !String.IsNullOrWhiteSpace(value) ? value : "BackupRoot";
            }        
        }

        public Int32 MaxIncrementalBackups
        {
            get
            {
                string value;
                int i;
                // A value such as "abc" or "" yields 20; any parsed number, including zero or a
                // negative one, is returned as is.
                return _data.TryGetValue("PlatformBackup:MaxIncrementalBackups", out value) && Int32.TryParse(value, out i) ? i : 20;
            }
        }

        public Int32 ZipBufferSize
        {
            get
            {
                string value;
                int i;
                return _data.TryGetValue("PlatformBackup:ZipBufferSize", out value) && Int32.TryParse(value, out i) ? i : 81920;
            }
        }
    }
}
