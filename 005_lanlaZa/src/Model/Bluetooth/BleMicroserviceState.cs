/*
 * Keeps one scanner status that any thread can read or replace, with every get and set taking the
 * same mutex so they never overlap.
 */
using System.Threading;
using ElbeTec;

namespace lanlaZa.Model.Bluetooth
{
    /// <summary>
    /// Shared state read and written under one mutex; it starts as idle.
    /// </summary>
    public class BleMicroserviceState
    {

        private ElbeTecMicroserviceStatus.Types.ScannerStatus m_state=ElbeTecMicroserviceStatus.Types.ScannerStatus.Idle;

        private Mutex m_mutex = new Mutex();
        public BleMicroserviceState() { }

        public ElbeTecMicroserviceStatus.Types.ScannerStatus getCurrentState() {

            // Unknown is returned only if WaitOne reports failure; the parameterless WaitOne
            // blocks until the mutex is acquired.
            ElbeTecMicroserviceStatus.Types.ScannerStatus currentState = ElbeTecMicroserviceStatus.Types.ScannerStatus.Unknown;
            if (m_mutex.WaitOne())
            {
                currentState = m_state;
                // Released right after the copy so threads waiting in either method can proceed.
                m_mutex.ReleaseMutex();
            }
            return currentState;
        }

        public void setCurrentState(ElbeTecMicroserviceStatus.Types.ScannerStatus state) {

            if (m_mutex.WaitOne())
            {
                m_state = state;
                m_mutex.ReleaseMutex();
            }
        }
    }
}
