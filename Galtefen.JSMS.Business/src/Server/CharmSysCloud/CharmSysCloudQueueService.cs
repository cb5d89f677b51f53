/*
 * Keeps a SignalR hub connection to the cloud service alive from a background loop. WorkerThread
 * polls every two seconds: it connects when no connection is held and rebuilds the connection
 * every fifteen minutes. Connect, Reconnect and Disconnect all take the same one-slot semaphore,
 * so only one of them changes _connection at a time. ConnectToServer sets _connection only after
 * Start succeeds, and DisconnectFromServer always clears it, so after a failed attempt the next
 * pass retries. On each change to the Connected state the hub's JoinStoreGroup is called, and the
 * returned channel name is kept for the farewell message.
 */
using Microsoft.AspNet.SignalR.Client;
using NLog;
using Galtefen.Charm.Configuration;
using Galtefen.Framework.Application;
using Galtefen.JSMS.Business.Application;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Galtefen.JSMS.Business.Server.CharmSysCloud
{
    public class CharmSysCloudQueueService
    {
        private HubConnection _connection;
        private IHubProxy _proxy;
        private String _storeChannelName;
        /// <summary>
        /// Initial and maximum count of 1 makes this a mutual-exclusion lock that async callers can
        /// await.
        /// </summary>
        private SemaphoreSlim _semaphoreSlimShady = new SemaphoreSlim(1, 1);
        private IAppState _appState;
        private static Logger _logger = LogManager.GetCurrentClassLogger();
        private ICharmConfigurationService _configProvider;

        public CharmSysCloudQueueService(ICharmConfigurationService config, IAppState appState)
        {
            _configProvider = config;
            _appState = appState;
        }

        /// <summary>
        /// Blocks the calling thread until the app's shutdown token is cancelled, so run it on a
        /// dedicated thread.
        /// </summary>
        public void WorkerThread()
        {
            var lastReconnect = DateTime.Now;
            while (!_appState.AppShuttingDownToken.IsCancellationRequested)
            {
                Thread.Sleep(2000);

                if (_connection == null)
                {
                    // If the connect attempt throws, the error is logged and the next pass retries.
                    try
                    {
                        // Wait wraps failures in AggregateException, which the general catch below
                        // still handles.
                        Connect().Wait();
                    }
                    catch (Exception ex)
                    {
                        _logger.Error(ex, "Error connecting");
                    }
                }

                // every 15 minutes, refresh the connection
                if ((DateTime.Now.Subtract(lastReconnect).TotalMinutes > 15))
                {
                    // lastReconnect moves forward only on success, so after a failed reconnect the
                    // rebuild is tried again on every two-second pass.
                    try
                    {
                        Reconnect().Wait();
                        lastReconnect = DateTime.Now;
                    }
                    catch (Exception ex)
                    {
                        _logger.Error(ex, "Error reconnecting");
                    }
                }
            }
        }

        public async Task Connect()
        {
            // Connect must not be called while a connection is held, because ConnectToServer then
            // throws InvalidOperationException.
            await _semaphoreSlimShady.WaitAsync();
            try
            {

                await ConnectToServer();
            }
            finally
            {
                _semaphoreSlimShady.Release();
            }
        }



        private async Task Reconnect()
        {
            await _semaphoreSlimShady.WaitAsync();
            try
            {
                // DisconnectFromServer handles its own errors and always clears _connection, so
                // ConnectToServer here never hits the "Already connected" check.
                await DisconnectFromServer();
                await ConnectToServer();
            }
            finally
            {
                _semaphoreSlimShady.Release();
            }
        }


        public async Task Disconnect()
        {
            await _semaphoreSlimShady.WaitAsync();
            try
            {
                await DisconnectFromServer();
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "Error stopping connection");
            }
            finally
            {
                _semaphoreSlimShady.Release();
            }
        }




        private async Task ConnectToServer()
        {
            if (_connection != null)
            {
                throw new InvalidOperationException("Already connected");

            }
            // Falls back to the built-in URL when the configured URL is null.
            var url = _configProvider.Config.CharmCloud.CharmCloudUrl ?? "https://cloud.storecloud.example";
            var conn = new HubConnection(url);
            // The configured secret and the computer GUID are sent as request headers, and a null
            // GUID is sent as an empty string.
            conn.Headers.Add("X-Secret", _configProvider.Config.CharmCloud.Secret);
            conn.Headers.Add("X-ComputerGuid", _configProvider.Config.ComputerGuid?.ToString() ?? "");


            _proxy = conn.CreateHubProxy("StoreServerHub");

            conn.TraceLevel = TraceLevels.All;
            conn.TraceWriter = Console.Out;
            conn.Closed += () =>
            {
                _logger.Debug("Connection Closed");
            };

            conn.ConnectionSlow += () =>
            {
                _logger.Debug("Connection Slow");
            };

            conn.Error += (Exception ex) =>
            {
                _logger.Debug(ex, "Connection Error");
            };

            conn.Received += (string s) =>
            {
                _logger.Debug("Received: " + s);
            };
            conn.Reconnected += () =>
            {
                _logger.Debug("Reconnected");
            };
            conn.Reconnecting += () =>
            {
                _logger.Debug("Reconnecting");
            };


                  // This runs on every change to Connected, including after SignalR reconnects on
                  // its own, so the store group is joined again each time. Errors are logged
                  // rather than thrown, because nothing awaits this async handler.
                  conn.StateChanged += async (StateChange change) =>
                   {
                       _logger.Debug($"State Changed from {change.OldState} to {change.NewState} ");
                       if (change.NewState == ConnectionState.Connected)
                       {
                           _logger.Debug("Joining store group");
                           try
                           {
                               var channelName = await _proxy.Invoke<string>("JoinStoreGroup");
                               _logger.Debug("Joined " + channelName);
                               _storeChannelName = channelName;
                               await _proxy.Invoke("SendGlobalMessage", "Hello From " + channelName);

                           }
                           catch (Exception ex)
                           {
                               _logger.Error(ex, "Error joining group");
                           }
                       }
                   };
            try
            {
                // On failure the new connection is disposed and the exception rethrown, leaving
                // _connection null.
                await conn.Start();
            }
            catch
            {
                conn.Dispose();
                throw;
            }
            // Set only after Start succeeds; WorkerThread uses a null value here as its signal to
            // connect.
            _connection = conn;
        }

        private async Task DisconnectFromServer()
        {
            try
            {
                if (_connection == null) return;
                if (_proxy != null)
                {
                    try
                    {
                        // The farewell is best effort, and a failure does not stop the shutdown.
                        await _proxy.Invoke("SendGlobalMessage", "Bye from " + _storeChannelName);
                    }
                    catch (Exception)
                    {
                    }
                }

                _connection.Stop();
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "Error stopping connection");
            }
            finally
            {
                // Cleared even when stopping fails, so the next connect attempt is never blocked.
                _connection = null;
            }
        }
    }
}
