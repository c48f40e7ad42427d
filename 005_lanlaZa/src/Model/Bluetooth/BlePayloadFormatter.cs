/*
 * Builds strings of the form "UUID:<key>;Buffer:<value>" from key/value pairs. Later it reads such
 * strings back to assemble a hex advertising payload. That payload is a flags structure, then a
 * service-data structure with the short UUID for each recognised full UUID, then an optional
 * local-name structure. For example, ids
 * ["UUID:00002a6e-0000-1000-8000-00805f9b34fb;Buffer:0A-1B"] with name "AB" give "020106" +
 * "05166e2a0a1b" + "03094142".
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace lanlaZa.Model.Bluetooth
{
    public class BlePayloadFormatter
    {
        public static readonly string UUID_TEMPERATURE="00002a6e-0000-1000-8000-00805f9b34fb";
        public static readonly string UUID_HUMIDITY="00002a6f-0000-1000-8000-00805f9b34fb";
        public static readonly string UUID_ALERT_LEVEL="00002a06-0000-1000-8000-00805f9b34fb"; 
        public static readonly string UUID_ALERT_STATUS="00002a3f-0000-1000-8000-00805f9b34fb";
        public static readonly string UUID_MAGNETIC_FLUX_DENSITY_3D="00002aa1-0000-1000-8000-00805f9b34fb";
        public static readonly string UUID_ANALOG="00002a58-0000-1000-8000-00805f9b34fb";
        public static readonly string UUID_BATTERY_INF_210="0000180f-0000-1000-8000-00805f9b34fb";
        public static readonly string UUID_BATTERY_EQU_220="00002a19-0000-1000-8000-00805f9b34fb";

        public static readonly string UUID_JALNOTOR_SHORT_TEMPERATURE="6e2a";
        public static readonly string UUID_JALNOTOR_SHORT_HUMIDITY="6f2a";
        public static readonly string UUID_JALNOTOR_SHORT_ALERT_LEVEL="062a"; 
        public static readonly string UUID_JALNOTOR_SHORT_ALERT_STATUS="3f2a";
        public static readonly string UUID_JALNOTOR_SHORT_MAGNETIC_FLUX_DENSITY_3D="a12a";
        public static readonly string UUID_JALNOTOR_SHORT_ANALOG="582a";
        public static readonly string UUID_JALNOTOR_SHORT_BATTERY="0f18";
        private static string KEY_UUID = "UUID:";
        private static string KEY_BUFFER = "Buffer:";
        private static char KEY_SEP = ';';

        /// <summary>
        /// Takes the text after the first ";", strips "Buffer:" and dashes, and lowercases it.
        /// "UUID:x;Buffer:0A-1B" gives "0a1b". Input without ";" gives an empty string. Text after
        /// a second ";" is dropped.
        /// </summary>
        private static string getBufferValues(string value){
            string res = string.Empty;
            string[] translate = value.Split(KEY_SEP, StringSplitOptions.None);
            if (translate.Length > 1)
            {
                res = translate[1].Replace(KEY_BUFFER, string.Empty);
                res = res.Replace("-", string.Empty);
            }
            return res.ToLower();
        }

        /// <summary>
        /// Byte arrays go through BitConverter.ToString, which gives dash-separated uppercase pairs
        /// such as "0A-1B". getBufferValues later removes the dashes. Other values use their own
        /// ToString, and a null value throws.
        /// </summary>
        public static string formatBluezDataPair(string key, object value){
            string data;
            if (value is Byte[] || value is byte[])
            {
                data = string.Format("{0}{1}{2}{3}{4}", KEY_UUID, key, KEY_SEP, KEY_BUFFER, BitConverter.ToString((Byte[])value));
            }
            else
            {
                data = string.Format("{0}{1}{2}{3}{4}", KEY_UUID, key, KEY_SEP, KEY_BUFFER, value.ToString());
            }
            return data;
        }

        /// <summary>
        /// Upper limit on how many characters of the local name go into the payload.
        /// </summary>
        private const int MAX_BLE_LEN=15;

        /// <summary>
        /// Each id is matched by substring search against the full UUIDs, in the order listed, and
        /// the first match wins. Ids matching none of them add nothing. An empty list still yields
        /// the flags structure.
        /// </summary>
        public static string getPayloadFromServiceId(List<string> serviceIds, string localname){
            string res = string.Empty;
            // Flags structure: length 2, type 01, value 06.
            res+="02" + "0106";
            foreach (string serviceId in serviceIds){
                bool hasServiceFounded=false;
                string eladatashortname=string.Empty;
                if (serviceId.Contains(UUID_TEMPERATURE)){
                    eladatashortname=UUID_JALNOTOR_SHORT_TEMPERATURE;
                    hasServiceFounded = true;
                }
                else if (serviceId.Contains(UUID_HUMIDITY)){
                    eladatashortname=UUID_JALNOTOR_SHORT_HUMIDITY;
                    hasServiceFounded = true;
                }
                else if (serviceId.Contains(UUID_ALERT_LEVEL)){
                    eladatashortname=UUID_JALNOTOR_SHORT_ALERT_LEVEL;
                    hasServiceFounded = true;
                }
                else if (serviceId.Contains(UUID_ALERT_STATUS)){
                    eladatashortname=UUID_JALNOTOR_SHORT_ALERT_STATUS;
                    hasServiceFounded = true;
                }
                else if (serviceId.Contains(UUID_MAGNETIC_FLUX_DENSITY_3D)){
                    eladatashortname=UUID_JALNOTOR_SHORT_MAGNETIC_FLUX_DENSITY_3D;
                    hasServiceFounded = true;
                }
                else if (serviceId.Contains(UUID_ANALOG)){
                    eladatashortname=UUID_JALNOTOR_SHORT_ANALOG;
                    hasServiceFounded = true;
                }

                if (hasServiceFounded){
                    string serviceBuffer = getBufferValues(serviceId);
                    // The length counts the bytes that follow it: the type byte, the two bytes of
                    // the short UUID and the buffer's bytes, two hex characters each. For buffer
                    // "aabb" it writes "05".
                    res += (serviceBuffer.Length/2+3).ToString("X2");
                    // AD type 0x16, service data with a 16-bit UUID. The short constants are
                    // written low byte first.
                    res += "16";
                    res += eladatashortname;
                    res += serviceBuffer;
                }
            }

            // A null localname throws here. The name is cut at 15 characters, and the length
            // counts them and the type byte.
            if (!localname.Equals(string.Empty)){
                // A name of 20 characters is cut to its first 15, so the length byte becomes "10"
                // (15+1 in hex).
                string shortname = localname.Substring(0, Math.Min(localname.Length, MAX_BLE_LEN));
                res += (shortname.Length+1).ToString("X2");
                res += "09";
                // ToHex yields "0x41 0x42" for "AB". Removing "0x" and the spaces leaves "4142".
                string hexLocahname = StringExtensions.ToHex(shortname).Replace("0x","");
                hexLocahname = hexLocahname.Replace(" ","");
                res += hexLocahname;
            }

            return res;
        }
        
    }
}
