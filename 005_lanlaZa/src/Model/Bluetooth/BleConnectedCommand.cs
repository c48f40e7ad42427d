/*
 * Holds one command with its password, argument text and a flag for commands that wait long.
 */
namespace lanlaZa.Model.Bluetooth
{
    public class BleConnectedCommand
    {
        public string command { get; set; }
        public string password { get; set; }
        public string arguments { get; set; }
        public bool isLongWaitCommand { get; set; }
    }
}
