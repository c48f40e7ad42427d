/*
 * Holds the state of one running stream: the client id used as its pool key, a cancellation token
 * source, and the server streaming call for either packet type. It also keeps a cancellation flag
 * that is read and written only under a Mutex, so threads see a consistent value.
 */
using System.Threading;

using Grpc.Core;
using JalnotorCommon;

using RenroRio;
using UwbAnchor;

using SyvoMex.Error;

namespace daldeTra.Tools
{
    public class StreamingThread
    {
        public string           ClientId            { get; set; }

        public CancellationTokenSource  CancellationToken { get; set; }

        public AsyncServerStreamingCall<RenroRioDataPacket>   ServerStream { get; set; }
        public AsyncServerStreamingCall<JalnotorUwbDataPacket>       UwbServerStream { get; set; }

        #region Create a thread safe system to stop a streaming thread

        public Mutex    m_mutex                     = new Mutex();
        bool            m_cancellationRequiered     = false;

        public void setCancellation(bool state)
        {
            // WaitOne with no timeout blocks until the mutex is acquired. The flag is changed only
            // when it succeeds.
            if (m_mutex.WaitOne())
            {
                m_cancellationRequiered = state;
                m_mutex.ReleaseMutex();
            }
        }

        public bool getCancellation()
        {
            // If the mutex wait does not succeed, the method reports false (no cancellation
            // requested).
            bool ret    = false;

            if (m_mutex.WaitOne())
            {
                ret     = m_cancellationRequiered;                
                m_mutex.ReleaseMutex();             
            }

            return ret;
        }
        #endregion
    }
}
