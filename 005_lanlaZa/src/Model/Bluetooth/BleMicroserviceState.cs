using System.Threading;

namespace lanlaZa.Model.Bluetooth
{
    /// <summary>
    /// Shared state read and written under one mutex; it starts as pending.
    /// </summary>
    public class BleMicroserviceState
    {

        private EnuMicroserviceState m_state=EnuMicroserviceState.pending;

        private Mutex m_mutex = new Mutex();
        public BleMicroserviceState() { }

        public EnuMicroserviceState getCurrentState() {

            // Returned only if the wait does not succeed and the state is not read.
            EnuMicroserviceState currentState = EnuMicroserviceState.unknown;
            if (m_mutex.WaitOne())
            {
                currentState = m_state;
                // Released in the same method and thread that acquired it, as a Mutex requires.
                m_mutex.ReleaseMutex();
            }
            return currentState;
        }

        public void setCurrentState(EnuMicroserviceState state) {

            if (m_mutex.WaitOne())
            {
                m_state = state;
                m_mutex.ReleaseMutex();
            }
        }
    }
}
