/*
 * Sends a "csc.ping" message to a Service Bus topic and then waits up to 30 seconds for one reply
 * on a session in a second namespace. The Charm config is read once in the constructor and stamped
 * on every outgoing message. The queue settings are fetched fresh on each Ping. Each message gets
 * a new random session id, and the receiver accepts that session before the ping is sent, so it
 * already holds the session when a reply arrives.
 */
using Azure;
using Azure.Messaging.ServiceBus;
using Galtefen.JSMS.Business.Services.CharmSysCloudQueue.Config;
using Galtefen.CharmSysCloud.Client.ClientConfig;
using System;
using System.Threading.Tasks;

public class CharmCloudQueuePingService
{
    private readonly CharmSysCloudQueueConfigRepository _repository;
    private readonly CharmSysCloudClientConfig _charmConfig;
    private static NLog.Logger Logger = NLog.LogManager.GetCurrentClassLogger();

    public CharmCloudQueuePingService(CharmSysCloudQueueConfigRepository repository, CharmConfigProvider charmConfigProvider)
    {
        this._repository = repository;
        // Read once here, so config changes after construction are not seen by this instance.
        this._charmConfig = charmConfigProvider.GetConfig();
    }

    /// <summary>
    /// Each call yields a new GUID session id, so replies to two pings are kept apart.
    /// </summary>
    public ServiceBusMessage CreateNewStoreToCloudMessage(string subject)
    {
        ServiceBusMessage newMsg = new ServiceBusMessage()
        {
            Subject = subject,
            SessionId = Guid.NewGuid().ToString(),
            ApplicationProperties =
            {
                { "computerGid", _charmConfig.ComputerGuid },
                { "secret", _charmConfig.Secret },
                { "apikey", _charmConfig.ApiKey }
            }
        };
        return newMsg;
    }

    public async Task Ping()
    {
        // Fetched on every call, so token or namespace changes take effect on the next ping.
        var configs = await _repository.GetConfig();
        var azureCredential = new AzureSasCredential(configs.Store2Cloud.Token);
        // Outgoing and reply traffic use separate clients because each direction has its own
        // namespace and SAS token.
        var store2CloudClient = new ServiceBusClient(configs.Store2Cloud.FullyQualifiedNameSpace, azureCredential);

        var azureCloud2StoreCredential = new AzureSasCredential(configs.Cloud2Store.Token);
        var cloud2StoreClient = new ServiceBusClient(configs.Cloud2Store.FullyQualifiedNameSpace, azureCloud2StoreCredential);

        var topicMessenger = store2CloudClient.CreateSender(configs.Store2Cloud.Topic);
        var message = CreateNewStoreToCloudMessage("csc.ping");


        var sessionReceiver = await cloud2StoreClient.AcceptSessionAsync(configs.Cloud2Store.Topic,
                                                                    configs.Cloud2Store.Subscription,
                                                                    message.SessionId);

        var sessionProcessorOptions = new ServiceBusSessionProcessorOptions();
        sessionProcessorOptions.SessionIds.Add(message.SessionId);

        await topicMessenger.SendMessageAsync(message);
        Logger.Info("Ping Message Sent");
        // Returns at most one message; the list is empty if nothing arrives within 30 seconds.
        var receivedMessages = await sessionReceiver.ReceiveMessagesAsync(1, TimeSpan.FromSeconds(30));
        Logger.Info("Received something.");




    }
}
