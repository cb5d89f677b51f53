// Stand-in for Medallion.Threading.SqlServer (not served here). The real lock is an application
// lock kept by SQL Server; here there is no SQL Server, so the lock holds within this machine:
// one holder at a time per (connection string, name) inside the process, and across processes
// through an exclusively opened file under the temporary folder.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Medallion.Threading.SqlServer
{
    public sealed class SqlDistributedLock
    {
        private static readonly ConcurrentDictionary<string, SemaphoreSlim> Locks = new ConcurrentDictionary<string, SemaphoreSlim>();

        private readonly string _key;

        public SqlDistributedLock(string name, string connectionString)
        {
            if (name == null) throw new ArgumentNullException(nameof(name));
            Name = name;
            _key = (connectionString ?? string.Empty) + "\n" + name;
        }

        public string Name { get; }

        /// <summary>Waits for the lock; throws TimeoutException when it is not had within the timeout (null: wait forever).</summary>
        public async Task<SqlDistributedLockHandle> AcquireAsync(TimeSpan? timeout = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            var handle = await TryAcquireAsync(timeout ?? Timeout.InfiniteTimeSpan, cancellationToken).ConfigureAwait(false);
            if (handle == null)
                throw new TimeoutException($"Timeout exceeded when trying to acquire the lock '{Name}'");
            return handle;
        }

        /// <summary>Returns the held lock, or null when it is not had within the timeout.</summary>
        public async Task<SqlDistributedLockHandle> TryAcquireAsync(TimeSpan timeout = default(TimeSpan), CancellationToken cancellationToken = default(CancellationToken))
        {
            var started = DateTime.UtcNow;
            var semaphore = Locks.GetOrAdd(_key, _ => new SemaphoreSlim(1, 1));
            if (!await semaphore.WaitAsync(timeout, cancellationToken).ConfigureAwait(false))
                return null;
            try
            {
                var path = Path.Combine(Path.GetTempPath(), "charm-lock-" + Hash(_key) + ".lock");
                while (true)
                {
                    try
                    {
                        var file = new FileStream(path, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None, 1, FileOptions.DeleteOnClose);
                        return new SqlDistributedLockHandle(semaphore, file);
                    }
                    catch (IOException)
                    {
                        if (timeout != Timeout.InfiniteTimeSpan && DateTime.UtcNow - started >= timeout)
                            break;
                        await Task.Delay(50, cancellationToken).ConfigureAwait(false);
                    }
                }
            }
            catch
            {
                semaphore.Release();
                throw;
            }
            semaphore.Release();
            return null;
        }

        private static string Hash(string key)
        {
            using (var sha = SHA1.Create())
            {
                var bytes = sha.ComputeHash(Encoding.UTF8.GetBytes(key));
                var sb = new StringBuilder();
                foreach (var b in bytes) sb.Append(b.ToString("x2"));
                return sb.ToString();
            }
        }
    }

    /// <summary>The held lock; disposing it releases the lock.</summary>
    public sealed class SqlDistributedLockHandle : IDisposable
    {
        private SemaphoreSlim _semaphore;
        private FileStream _file;

        internal SqlDistributedLockHandle(SemaphoreSlim semaphore, FileStream file)
        {
            _semaphore = semaphore;
            _file = file;
        }

        public void Dispose()
        {
            var file = Interlocked.Exchange(ref _file, null);
            if (file == null) return;
            file.Dispose();
            _semaphore.Release();
            _semaphore = null;
        }
    }
}
