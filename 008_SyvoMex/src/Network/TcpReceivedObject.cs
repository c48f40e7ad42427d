/*
 * Base for objects that handle a connected client socket through Process and signal their end
 * through onTerminated.
 */
using System.Net.Sockets;

namespace SyvoMex.Network
{
	public abstract class TcpReceivedObject {
		
		#region CLASS CONST
		protected const int TCP_OK = 0;
		protected const int TCP_KO = -1;
		#endregion

		#region ATTRIBUTES
		public bool bDisconnectionStateDetected;
		public event NotifyTcpReceivedObjectTerminateEventHandler	evTcpObjectTerminated;
		#endregion

		#region PUBLIC
		public abstract int Process(Socket clientSocket);
		public void onTerminated(){
			// Set before raising the event so handlers already see the flag.
			bDisconnectionStateDetected = true;
			if(evTcpObjectTerminated != null)evTcpObjectTerminated(this);
		}
		#endregion
	}
}
