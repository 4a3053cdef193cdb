using MimeLin.Base;
using QuavilorAnalyticsCommon.Domain.Base;
using MimeLin.Infrastructure.Communication;
using MimeLin.Infrastructure.Managers;
using MimeLin.Domain.Managers;

namespace MimeLin
{
    /// <summary>
    /// Base communication between the SDK and the ecosystem.
    /// It is a base class to use by classes that inherit it,
    /// e.g. QuavilorAnalytics and QuavilorDiagMon classes.
    /// </summary>
    
    /// <typeparam name="T">Type of the inherited class. Can be QuavilorAnalytics or QuavilorDiagMon, types that inherit from BaseCommunication.</typeparam>
    public class BaseCommunication<T> where T : BaseCommunication<T> {

        /// <summary>
        /// Each closed generic type gets its own static field, so QuavilorAnalytics and
        /// QuavilorDiagMon each hold a separate singleton.
        /// </summary>
        protected static T instance;

        protected ConfigBase configuration;
        protected IMessageManager messageManager;

        /// <summary>
        /// Every construction calls SocketClient.Initialize again, so the socket setup runs once
        /// per new subclass instance.
        /// </summary>
        public BaseCommunication(ConfigBase config)
        {
            configuration = config;
            messageManager = new MessageManager();
            SocketClient.Initialize();
        }

        public static T Instance
        {
            get
            {
                // Throws until the subclass Initialize has stored an instance; callers must
                // initialize before any static access.
                if (instance == null)
                {
                    throw new System.InvalidOperationException();
                }
                return instance;
            }
            
            protected set {
                BaseCommunication<T>.instance = value;
            }
        }

        /// <summary>
        /// Logs with the current established configuration.
        /// </summary>
        /// <param name="log">The BaseLog object reference.</param>
        /// <typeparam name="TLog">Any class that inherits from BaseLog.</typeparam>
        [System.Obsolete]
        public BaseCommunicationResponse Log<TLog>(TLog log)
                                                        where TLog : BaseLog
        {
            // A null log returns a FAIL response with INVALID_PARAMETER instead of throwing.
            if (log == null)
            {
                return new QuavilorAnalyticsCommon.Domain.Entities.CommunicationResponse.ErrorCommunicationResponse(SAStatusCodes.FAIL, SDKLogMessage.INVALID_PARAMETER);
            }

            // Uses this object's configuration and message manager, so a directly constructed
            // instance logs with its own configuration.
            log.SetApplicationData(configuration.ApplicationCommon);
            var message = messageManager.Build<TLog>(log);
            return SocketClient.Instance.SendMessage(message);
        }

        /// <summary>
        /// Runs the synchronous Log on a thread pool thread; any exception from Log surfaces when
        /// the task is awaited.
        /// </summary>
        public async System.Threading.Tasks.Task<BaseCommunicationResponse> LogAsync<TLog>(TLog log) where TLog : BaseLog
        {
            return await System.Threading.Tasks.Task.Run(() => Log(log));
        }
    }
}
