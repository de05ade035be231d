using RalreLor.control;
using RalreLor.model;
using System;
using System.Security.Authentication;
using System.Threading;
using WebSocket4Net;

namespace RalreLor.socket
{
    public class WSocketClient : IDisposable
    {
        private WebSocket _webSocket = null;
        private Thread _thread = null;
        private int _sendIndex = 0;

        private string ServerPath { get; set; }

        private int id { get; set; }
        public string sn { get; set; }
        public string ip { get; set; }

        private int port { get; set; }

        private string path { get; set; }

        /// <summary>
        /// Increments and then wraps: starting from 1 it returns 2, 3, … 254, and the call after
        /// 254 reaches 255 and returns 1, so 0 and 255 never come out.
        /// </summary>
        public int GetSendIndex()
        {
            _sendIndex += 1;
            if (_sendIndex >= 255)
                _sendIndex = 1;
            return _sendIndex;
        }

        public void SetSendIndex(int value)
        {
            _sendIndex = value;
        }

        private bool _isRunning = true;

        public WSocketClient(int _id, string _ip, int _port, string _path, string _sn)
        {
            id = _id;
            ip = _ip;
            port = 7110;
            path = _path;
            sn = _sn;

            ServerPath = "ws://" + ip + ":" + port;
            SetSendIndex(1);

            _webSocket = new WebSocket(ServerPath);
            // WebSocket4Net sends a ping every 5000 ms.
            _webSocket.EnableAutoSendPing = true;
            _webSocket.AutoSendPingInterval = 5000;

            _webSocket.Opened += WebSocket_Opened;
            _webSocket.Error += WebSocket_Error;
            _webSocket.Closed += WebSocket_Closed;
            _webSocket.MessageReceived += WebSocket_MessageReceived;
        }

        public WebSocketState State()
        {
            return _webSocket.State;
        }

        /// <summary>
        /// Returns false only when Open throws; otherwise it starts the polling thread, and each
        /// further call starts another thread.
        /// </summary>
        public bool Start()
        {
            bool ret = true;
            try
            {
                _webSocket.Open();
                _isRunning = true;
                _thread = new Thread(CheckConnection);
                _thread.Start();
            }
            catch (Exception ex)
            {
                ret = false;
            }

            return ret;
        }

        public event Action<string, string> MessageReceived;

        private void WebSocket_MessageReceived(object sender, MessageReceivedEventArgs e)
        {
            // The sn given to the constructor is passed first, which lets one handler tell devices
            // apart.
            MessageReceived?.Invoke(sn, e.Message);
        }

        private void WebSocket_Closed(object sender, EventArgs e)
        {
        }

        private void WebSocket_Error(object sender, SuperSocket.ClientEngine.ErrorEventArgs e)
        {
        }

        private void WebSocket_Opened(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Loops every 5 s until Dispose sets _isRunning to false; exceptions are written to the
        /// console and do not end the loop.
        /// </summary>
        private void CheckConnection()
        {
            do
            {
                try
                {
                    if (_webSocket.State != WebSocketState.Open && _webSocket.State != WebSocketState.Connecting)
                    {
                    }

                    if (_webSocket.State == WebSocketState.Open)
                    {
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine("出错:" + ex.Message);
                }

                Thread.Sleep(5000);
            } while (_isRunning);
        }

        /// <summary>
        /// When the socket is not Open, the message is dropped and false is returned; nothing is
        /// queued for later.
        /// </summary>
        public bool SendMessage(string Message)
        {
            if (_webSocket != null && _webSocket.State == WebSocketState.Open)
            {
                _webSocket.Send(Message);

                return true;
            }
            return false;
        }

        public bool SendByte(byte[] buf)
        {
            if (_webSocket != null && _webSocket.State == WebSocketState.Open)
            {
                _webSocket.Send(buf, 0, buf.Length);

                return true;
            }

            return false;
        }

        /// <summary>
        /// After Dispose, _webSocket is null: SendMessage and SendByte then return false, while
        /// State() or a second Dispose throws NullReferenceException.
        /// </summary>
        public void Dispose()
        {
            _isRunning = false;
            try
            {
                _thread.Abort();
            }
            catch
            {
            }

            _webSocket.Close();
            _webSocket.Dispose();
            _webSocket = null;
        }
    }


    public class WebSocketParam
    {
        private int _index;

        public int Index
        {
            get { return _index; }
            set { _index = value; }
        }

        public WebSocketParam()
        {

        }
    }

}
