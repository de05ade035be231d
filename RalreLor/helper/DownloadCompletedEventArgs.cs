/*
 * Event data for a finished download: the remote endpoint, the HTTP status code and an optional
 * message, which defaults to null.
 */
using System;
using System.Net;

namespace RalreLor.helper
{
    public class DownloadCompletedEventArgs : EventArgs
    {
        public IPEndPoint RemoteEndPoint;
        public HttpStatusCode StatusCode;
        public string Message;

        public DownloadCompletedEventArgs(IPEndPoint endpoint, HttpStatusCode code, string message = null)
        {
            RemoteEndPoint = endpoint;
            StatusCode = code;
            Message = message;
        }
    }
}
