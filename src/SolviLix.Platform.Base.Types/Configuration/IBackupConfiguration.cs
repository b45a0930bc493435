/*
 * Read-only backup settings: the blob storage target and naming, a cap on incremental backups, and
 * a zip buffer size.
 */
using System;

namespace SolviLix.Platform.Base.Types.Configuration
{
    public interface IBackupConfiguration
    {
        string StorageConnectionString { get; }
        string ContainerName { get; }
        string LibrarianBlobName { get; }
        string BackupBlobRootFolderName { get; }
        Int32 MaxIncrementalBackups { get; }
        Int32 ZipBufferSize { get; }
    }
}
