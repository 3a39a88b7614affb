/*
 * The result handed to a transfer callback. It is always created already completed, never
 * synchronously, with the client as both Client and AsyncState.
 */
using System;
using System.Threading;

namespace TFTP
{
    public class TFTPAsyncResult : IAsyncResult
    {
        private TFTPClient _Client;
        public TFTPClient Client { get { return _Client; } }

        private Boolean _IsCompleted;
        public Boolean IsCompleted { get { return _IsCompleted; } }

        private WaitHandle _AsyncWaitHandle;
        /// <summary>
        /// Created on the first read and kept for later reads.
        /// </summary>
        public WaitHandle AsyncWaitHandle { get { return _AsyncWaitHandle ?? (_AsyncWaitHandle = new Mutex(false)); } }

        private Boolean _CompletedSynchronously;
        public Boolean CompletedSynchronously { get { return _CompletedSynchronously; } }

        private object _AsyncState;
        public object AsyncState { get { return _AsyncState; } }

        public TFTPAsyncResult(TFTPClient Client)
        {
            _Client = Client;
            _AsyncState = Client;
            _IsCompleted = true;
            _CompletedSynchronously = false;
        }
    }
}
