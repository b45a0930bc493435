/*
 * Checks that BackupConfiguration reads "PlatformBackup:"-prefixed keys, falls back to defaults
 * for missing or blank values, and throws when the connection string is missing.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using SolviLix.Platform.SF.ActorsSvc.Configuration;
using Xunit;

namespace SolviLix.Platform.Tests
{
    public class BackupConfigurationTests
    {
        [Fact]
        public void ReadsGivenValuesAndFallsBackToDefaults()
        {
            var data = new ConcurrentDictionary<string, string>();
            data["PlatformBackup:MaxIncrementalBackups"] = "5";
            // A single space counts as unset, because the assertion below expects the default
            // container name rather than the space.
            data["PlatformBackup:ContainerName"] = " ";
            var config = new BackupConfiguration(data);

            Assert.Equal(5, config.MaxIncrementalBackups);
            Assert.Equal("solvilix-backup-container", config.ContainerName);
            Assert.Equal(81920, config.ZipBufferSize);
            Assert.Throws<KeyNotFoundException>(() => config.StorageConnectionString);
        }
    }
}
