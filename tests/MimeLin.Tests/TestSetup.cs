using System;
using System.IO;
using Xunit;

// The SDK keeps process-wide singletons and reads one hosts file, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MimeLin.Tests
{
    static class TestSetup
    {
        /// <summary>
        /// The file SocketClient reads the service's port from.
        /// </summary>
        public static readonly string HostFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Windows), @"system32\drivers\etc\hosts");
    }
}
