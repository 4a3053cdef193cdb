using System;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using Newtonsoft.Json;
using QuavilorAnalyticsCommon.Domain.Base;
using QuavilorAnalyticsCommon.Domain.Entities.CommunicationResponse;
using QuavilorAnalyticsCommon.Domain.Messages;
using MimeLin.Infrastructure.Managers;

namespace MimeLin.Infrastructure.Communication
{
    public class SocketClient
    {
        static SocketClient instance = null;
        static ResponseMessageManager responseMessageManager = null;
        static string serverIp = "127.0.0.1";
        SocketClient()
        {
        }

        public static void Initialize()
        {
            // A second call does nothing, so the client and the response manager are each created
            // only once.
            if (instance == null)
            {
                instance = new SocketClient();
                responseMessageManager = new ResponseMessageManager();
            }
        }
        public static SocketClient Instance
        {
            get
            {
                // Throws InvalidOperationException until Initialize has run.
                if (instance == null)
                {
                    throw new InvalidOperationException();
                }
                return instance;
            }
            private set => instance = value;
        }

        private static int? readPortFromHostFile(){
            var hostFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Windows), @"system32\drivers\etc\hosts");
            int? port = null;
            try{
                string[] lines = File.ReadAllLines(hostFile);
                for (int i=0; i<lines.Length; i++){
                    if (lines[i].Contains("#Quavilor Analytics")){
                        string p = lines[i].Split(' ').ElementAt(1);
                        port = int.Parse(p);
                        break;
                    }
                }
            }catch(Exception e){
                Console.WriteLine(e.Message);
            }
            return port;
        }

        /// <summary>
        /// Opens a new client on every call, so concurrent sends never share one. With no port or a
        /// failed connect, the returned client is unconnected.
        /// </summary>
        private TcpClient socketConnection()
        {
            TcpClient socket = new TcpClient();
            try
            {
                int? port = readPortFromHostFile();
                if (port!=null)
                    socket.Connect(serverIp, port.Value);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            return socket;
        }

        public BaseCommunicationResponse SendMessage(BaseMessage message)
        {
            // The using declaration disposes the client on every path, including exceptions.
            // ArgumentNullException maps to LOG_FILE_BROKEN, while socket errors and any other
            // errors map to SERVICE_UNAVAILABLE.
            try
            {
                using TcpClient client = socketConnection();
                // A missing port or a failed connect leaves the client unconnected, and this is
                // reported as LOG_FILE_BROKEN without any exception.
                if (client.Connected)
                {
                    NetworkStream stream = client.GetStream();
                    writeToStream(message, stream);
                    // The reply is read only after the whole message has been written, on the same
                    // stream.
                    var response = readFromStream(message.MessageType, stream);
                    stream.Close();
                    client.Close();
                    return response;
                }
                return new ErrorCommunicationResponse(SAStatusCodes.LOG_FILE_BROKEN, "Not connected to socket.");
            }
            catch (ArgumentNullException e)
            {
                Console.WriteLine("ArgumentNullException: {0}", e);
                return new ErrorCommunicationResponse(SAStatusCodes.LOG_FILE_BROKEN, e.Message);
            }
            catch (SocketException e)
            {
                Console.WriteLine("SocketException: {0}", e);
                return new ErrorCommunicationResponse(SAStatusCodes.SERVICE_UNAVAILABLE, e.Message);
            }
            catch (Exception e)
            {
                Console.WriteLine("Exception: {0}", e);
                return new ErrorCommunicationResponse(SAStatusCodes.SERVICE_UNAVAILABLE, e.Message);
            }
        }

        private BaseCommunicationResponse readFromStream(MessageType type, NetworkStream dataStream)
        {
            Byte[] data = new byte[1024];
            // A single Read takes up to 1024 bytes, and NUL characters are trimmed from both ends
            // before parsing.
            Int32 bytes = dataStream.Read(data, 0, data.Length);
            String responseData = Encoding.UTF8.GetString(data, 0, bytes).Trim('\0');
            Console.WriteLine("Received: {0}", responseData);
            return responseMessageManager.GetResponseMessage(type, responseData);
        }

        private void writeToStream(BaseMessage message, NetworkStream dataStream)
        {
            // The message is sent as UTF-8 JSON with no length prefix or terminator.
            string messageToSend = JsonConvert.SerializeObject(message);
            Byte[] data = Encoding.UTF8.GetBytes(messageToSend);
            dataStream.Write(data, 0, data.Length);
        }
    }
}
