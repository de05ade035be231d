/*
 * Plain data holder with no logic: an IP address, a port, an IPEndPoint, a Main flag and four long
 * values T1 to T4, each read and written through a property over its own private field.
 */
using System.Net;

namespace RalreLor.model
{
    public class PtpClientModel
    {
        /// <summary>
        /// Iep is stored on its own; setting Ip or Port does not build or change it, and setting
        /// Iep does not update them.
        /// </summary>
        private IPEndPoint _iep;

        private IPAddress _ip;

        /// <summary>
        /// Main starts false until a caller sets it.
        /// </summary>
        private bool _main;

        private int _port;

        /// <summary>
        /// T1 to T4 are independent longs starting at 0; nothing here derives one from another.
        /// </summary>
        private long _t3;
        private long _t4;
        private long _t2;
        private long _t1;


        public IPAddress Ip
        {
            get
            {
                return _ip;
            }

            set
            {
                _ip = value;
            }
        }
        public int Port
        {
            get
            {
                return _port;
            }

            set
            {
                _port = value;
            }
        }

        public long T3
        {
            get
            {
                return _t3;
            }

            set
            {
                _t3 = value;
            }
        }

        public long T4
        {
            get
            {
                return _t4;
            }

            set
            {
                _t4 = value;
            }
        }

        public long T2
        {
            get
            {
                return _t2;
            }

            set
            {
                _t2 = value;
            }
        }

        public long T1
        {
            get
            {
                return _t1;
            }

            set
            {
                _t1 = value;
            }
        }

        public IPEndPoint Iep
        {
            get
            {
                return _iep;
            }

            set
            {
                _iep = value;
            }
        }

        public bool Main
        {
            get
            {
                return _main;
            }

            set
            {
                _main = value;
            }
        }
    }


}
