/*
 * Connects a client stub for the UWB anchor data service and streams its packets to subscribers of
 * evUwbDataReceived. connect validates the host and port, stores them and creates the stub.
 * StartUwbDataFlow then starts a dedicated thread that runs streamUwbDataFlow. That method opens
 * the server stream, registers it in m_streamingPool under the request's client id, and raises the
 * event for each non-null packet. The entry is removed when the stream ends or fails, and that
 * entry is what blocks a second start for the same client id.
 */
using System;
using System.Threading;
using System.Collections.Generic;

using Grpc.Core;
using Grpc.Core.Logging;

using JalnotorCommon;
using UwbAnchor;

using SyvoMex.Error;

using jalnotorMicroservicesGrpc;

using daldeTra.Tools;

using daldeTra.Core;
using daldeTra.Core.Uwb.Single.Interfaces;

namespace daldeTra.Core.Uwb.Single.Client
{
    public class JalnotorUwbBase : JalnotorGrpcClientBase, IUwbBase
    {
        #region Internal declarations

        /// <summary>
        /// Stays null until connect succeeds; StartUwbDataFlow refuses to start a stream while it
        /// is null.
        /// </summary>
        private UwbAnchorDataService.UwbAnchorDataServiceClient m_uwbClient;

        /// <summary>
        /// Holds at most one stream per client id. Every read and write of it is done under a lock
        /// on the dictionary itself, because the streaming threads and callers touch it
        /// concurrently.
        /// </summary>
        private Dictionary<string, StreamingThread> m_streamingPool = new Dictionary<string, StreamingThread>();

        /// <summary>
        /// Raised from the streaming code rather than from the thread that called StartUwbDataFlow,
        /// so handlers must not assume the caller's thread.
        /// </summary>
        public event UwbDataReceivedEventHandler evUwbDataReceived;

        #endregion
        #region IUwbBase implementation

        /// <summary>
        /// Reconnects using the host and port stored by the last successful validation in
        /// connect(host, port).
        /// </summary>
        public override uint connect()
        {
            return connect(m_strHost, m_iPort);
        }

        public override uint connect(string host, int port)
        {
            try
            {
                if (String.IsNullOrEmpty(host))
                {
                    throw new SyvoMexException(ErrorServiceHandlerClient.ERR_INVALID_HOST_ADDRESS);
                }

                // Only negative ports are rejected, so port 0 passes this check.
                if (port < 0)
                {
                    throw new SyvoMexException(ErrorServiceHandlerClient.ERR_INVALID_PORT_VALUE);
                }

                // Update host parameters
                m_strHost = host;
                // Host and port are stored before the channel is opened, so they are kept even if
                // openChannel throws.
                m_iPort = port;

                // Create stub object used to communicate with available service.
                m_uwbClient  = new UwbAnchorDataService.UwbAnchorDataServiceClient(openChannel(m_strHost, m_iPort));

                return ErrorServiceHandlerBase.ERR_OK;
            }
            catch(Exception e)
            {
                // Failures come back as a uint error code instead of an exception, the same
                // convention StartUwbDataFlow follows.
                return HandleClientException(e);
            }
        }

        private async void streamUwbDataFlow(Object data)
        {
            StreamingThread st  = new StreamingThread();

            st.CancellationToken = new CancellationTokenSource();
            st.setCancellation(false);
            try
            {
                if(data is JalnotorInputBaseRequest)
                {
                    JalnotorInputBaseRequest request = (data as JalnotorInputBaseRequest);

                    // Leaving the using block disposes the call, which ends the stream on the
                    // client side on every exit path, including the early return below.
                    using(AsyncServerStreamingCall<JalnotorUwbDataPacket> serverStream = m_uwbClient.StartUwbDataFlow(request))
                    {
                        st.ClientId = request.ClientId;
                        st.UwbServerStream = serverStream;

                        // Add the streaming object in the streaming thread pool. A second start
                        // that raced this one finds the entry taken and ends here, closing its
                        // own stream and leaving the first one's entry.
                        lock (m_streamingPool)
                        {
                            if (!m_streamingPool.TryAdd(request.ClientId, st))
                                return;
                        }

                        // The loop ends when the server completes the stream. Cancelling
                        // st.CancellationToken makes MoveNext throw, which is handled by the catch
                        // below.
                        while(await serverStream.ResponseStream.MoveNext(st.CancellationToken.Token)) 
                        {
                            JalnotorUwbDataPacket packet = serverStream.ResponseStream.Current;
                            
                            if(null != packet)
                            {

                                /// Raise the event a new data has been received from the server
                                evUwbDataReceived?.Invoke(this, packet);
                            }

                            // Pauses 10 ms after every received item, including skipped null
                            // packets.
                            Thread.Sleep(10);
                        }
                    }
                }
            }
            catch( Exception e)
            {
                // Stream errors are not returned to StartUwbDataFlow, which has already reported
                // ERR_OK. They are kept only as the last error message.
                m_strLastErrorMessage   = e.Message;
            }

            lock (m_streamingPool)
            {
                // Removing the entry lets a later StartUwbDataFlow for the same client id open a
                // new stream.
                if(m_streamingPool.ContainsKey(st.ClientId))
                {   // Clean the streaming pool
                    m_streamingPool.Remove(st.ClientId);
                }
            }
        }

        public uint StartUwbDataFlow()
        {
            try
            {
                if(null == m_uwbClient)
                {
                    throw new SyvoMexException(ErrorServiceHandlerClient.ERR_CLIENT_NOT_CONNECTED);
                }

                JalnotorInputBaseRequest request = getRequest();

                bool started;
                lock (m_streamingPool)
                {
                    // Only reads the pool. The entry is added later by the streaming thread, and
                    // its TryAdd is what settles two starts that both pass this check.
                    started = m_streamingPool.ContainsKey(request.ClientId);
                }
                if(!started)
                {
                    //
                    // Create a new thread and execute the streaming thread continously
                    //
                    Thread streamingThread = new Thread(new ParameterizedThreadStart(streamUwbDataFlow));
                    // Returns ERR_OK as soon as the thread starts, before the stream is opened.
                    streamingThread.Start(request);
                }
                else
                {
                    return ErrorServiceHandlerClient.ERR_STREAMING_THREAD_ALREADY_STARTED;
                }

                return ErrorServiceHandlerBase.ERR_OK;
            }
            catch(Exception e)
            {
                return HandleClientException(e);
            }
        }
        #endregion
    }
}
