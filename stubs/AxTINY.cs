// Stand-in for the TINY hardware-key (dongle) ActiveX control (AxTINYLib), which Mono cannot host.
// It is a stand-in: no key is ever found, so TinyErrCode is always 1 ("no key"), the code that
// LoginNetwork answers with the lock-missing message; nothing passes the check.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace AxTINYLib
{
    public class AxTiny : Control, ISupportInitialize
    {
        /// <summary>
        /// The error code for "no key found".
        /// </summary>
        public const int NoKeyFound = 1;

        private string serverIP = "";
        private bool netWorkINIT;
        private string userPassWord = "";
        private bool showTinyInfo;

        public AxHost.State OcxState { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public string ServerIP
        {
            get { return serverIP; }
            set { serverIP = value; }
        }

        /// <summary>
        /// Setting it looks for the key on ServerIP: none is found.
        /// </summary>
        public bool NetWorkINIT
        {
            get { return netWorkINIT; }
            set { netWorkINIT = value; }
        }

        /// <summary>
        /// The result of the last key operation: always no key found.
        /// </summary>
        public int TinyErrCode
        {
            get { return NoKeyFound; }
        }

        public string UserPassWord
        {
            get { return userPassWord; }
            set { userPassWord = value; }
        }

        /// <summary>
        /// Setting it reads the key's information: there is no key to read.
        /// </summary>
        public bool ShowTinyInfo
        {
            get { return showTinyInfo; }
            set { showTinyInfo = value; }
        }

        /// <summary>
        /// The key's data partition: empty, as there is no key.
        /// </summary>
        public string DataPartition
        {
            get { return ""; }
        }
    }
}
