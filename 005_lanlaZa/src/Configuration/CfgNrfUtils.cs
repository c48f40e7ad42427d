/*
 * Settings for the "nrfutils" section, holding one serial port name under the "comPort" key; it
 * starts as COM1 and the copy constructor copies it.
 */
namespace lanlaZa.Configuration
{
    public class CfgNrfUtils
    {
        public static readonly string KEY_SECTION_NRF_UTILS = "nrfutils";
        public static readonly string KEY_PORT_COM = "comPort";

        private const string DEFAULT_COM_PORT = "COM1";
        public string portCom { get; set; }
        public CfgNrfUtils()
        {
            this.portCom = DEFAULT_COM_PORT;
        }

        public CfgNrfUtils(CfgNrfUtils config)
        {
            this.portCom = config.portCom;
        }
    }
}
