// A stand-in for the local analytics service that the SDK talks to: not the real service. It
// keeps the global permission in memory and answers each message as the SDK expects.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using QuavilorAnalyticsCommon.Domain.Base;
using QuavilorAnalyticsCommon.Domain.Entities.CommunicationResponse;
using QuavilorAnalyticsCommon.Domain.Messages;
using QuavilorAnalyticsCommon.Domain.Serializables;

namespace QuavilorService
{
    /// <summary>
    /// Listens on 127.0.0.1, registers its port in the hosts file that SocketClient reads, and
    /// answers one JSON message for each connection.
    /// </summary>
    public class AnalyticsServiceStub
    {
        /// <summary>
        /// The file SocketClient reads; off Windows, a file of that literal name in the working folder.
        /// </summary>
        public static readonly string HostFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Windows), @"system32\drivers\etc\hosts");

        private readonly TcpListener listener;
        private GlobalUserPermissionSerializable permission;

        /// <summary>
        /// Each message received, as one line of JSON.
        /// </summary>
        public List<string> Received { get; } = new List<string>();

        public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

        /// <param name="port">The port to listen on; 0 lets the system pick a free one.</param>
        public AnalyticsServiceStub(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
        }

        public void Start()
        {
            listener.Start();
            // Replaces only this service's line, so the other lines of the file stay.
            var lines = File.Exists(HostFile) ? File.ReadAllLines(HostFile).Where(l => !l.Contains("#Quavilor Analytics")) : Enumerable.Empty<string>();
            File.WriteAllLines(HostFile, lines.Append("127.0.0.1 " + Port + " #Quavilor Analytics"));
            Task.Run(acceptLoop);
        }

        public void Stop()
        {
            listener.Stop();
        }

        private async Task acceptLoop()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = await listener.AcceptTcpClientAsync();
                }
                catch (Exception)
                {
                    // The listener was stopped.
                    return;
                }
                try
                {
                    using (client)
                    {
                        answer(client.GetStream());
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine("Could not answer: " + e.Message);
                }
            }
        }

        /// <summary>
        /// The SDK sends one JSON object with no delimiter and waits for the reply, so one object
        /// is read rather than the whole stream.
        /// </summary>
        private void answer(NetworkStream stream)
        {
            var message = JObject.Load(new JsonTextReader(new StreamReader(stream, Encoding.UTF8)));
            var line = message.ToString(Formatting.None);
            Console.WriteLine(line);
            Received.Add(line);
            var reply = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(replyTo(message)));
            stream.Write(reply, 0, reply.Length);
        }

        private object replyTo(JObject message)
        {
            switch (message["MessageType"].ToObject<MessageType>())
            {
                case MessageType.GLOBAL_USER_PERMISSION:
                    permission = message["Log"].ToObject<GlobalUserPermissionSerializable>();
                    break;
                case MessageType.RETRIVE_USER_GLOBAL_PERMISSION:
                    return new RetriveGlobalUserPermissionSerializable { Status = SAStatusCodes.SUCCESS, Data = permission };
                case MessageType.VERIFICATION_LOG:
                    return new SuccessCommunicationResponse { Message = permission?.Agreed == true ? "True" : "False" };
            }
            return new SuccessCommunicationResponse();
        }
    }
}
