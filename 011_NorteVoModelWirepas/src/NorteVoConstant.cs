/*
 * Holds the fixed numbers and labels used to read Wirepas traffic: source endpoints 251 to 254 for
 * diagnostics, destination endpoints for location, diagnostics, battery and each sensor kind, a
 * separate run of sensor type codes 1 to 13, and text for several of these. It also holds MQTT
 * topic prefixes for talking to the gateway and the labels for data and node kinds. Numeric values
 * are static readonly and cannot be reassigned after type initialisation, while the topic and
 * label strings are plain static fields.
 */
using System;

namespace NorteVo.Model.Wirepas
{
    public class NorteVoConstant
    {        
        /// <summary>
        /// The four diagnostic source endpoints are consecutive, 251 to 254, and each has a
        /// matching DESC_SOURCE_ENDPOINT_ text below.
        /// </summary>
        public static readonly UInt32 SOURCE_ENDPOINT_TRAFFIC_DIAGNOSTIC = 251;
        public static readonly UInt32 SOURCE_ENDPOINT_NEIGHTBOUR_DIAGNOSTIC = 252;
        public static readonly UInt32 SOURCE_ENDPOINT_NODE_DIAGNOSTIC = 253;
        public static readonly UInt32 SOURCE_ENDPOINT_BOOT_DIAGNOSTIC = 254;

        public static readonly String DESC_SOURCE_ENDPOINT_TRAFFIC_DIAGNOSTIC = "Traffic diagnostics";
        public static readonly String DESC_SOURCE_ENDPOINT_NEIGHTBOUR_DIAGNOSTIC = "Neighbour diagnostics";
        public static readonly String DESC_SOURCE_ENDPOINT_NODE_DIAGNOSTIC = "Node diagnostics";
        public static readonly String DESC_SOURCE_ENDPOINT_BOOT_DIAGNOSTIC = "Boot diagnostics";

        /// <summary>
        /// Destination endpoints and sensor type codes are separate numberings, so temperature is
        /// endpoint 100 but sensor code 2.
        /// </summary>
        public static readonly UInt32 DESTINATION_ENDPOINT_LOCATION = 238;
        public static readonly UInt32 DESTINATION_ENDPOINT_DIAGNOSTIC = 255;
        public static readonly UInt32 DESTINATION_ENDPOINT_BATTERY = 11;
        public static readonly UInt32 DESTINATION_ENDPOINT_MOVEMENT = 160;

        public static readonly UInt32 DESTINATION_ENDPOINT_TEMPERATURE = 100;
        public static readonly UInt32 DESTINATION_ENDPOINT_TEMPERATURE_HUMIDITY = 110;

        public static readonly UInt32 DESTINATION_ENDPOINT_DIGITAL_INPUT = 120;
        public static readonly UInt32 DESTINATION_ENDPOINT_DIGITAL_OUTPUT = 130;

        public static readonly UInt32 DESTINATION_ENDPOINT_ANTI_TEARING = 140;
        public static readonly UInt32 DESTINATION_ENDPOINT_MAGNETIC_DETECTION = 150;
        public static readonly UInt32 DESTINATION_ENDPOINT_ANGULAR = 170;

        public static readonly UInt32 DESTINATION_ENDPOINT_ANALOG_INPUT = 180;
        public static readonly UInt32 DESTINATION_ENDPOINT_TPROBE = 190;
        public static readonly UInt32 DESTINATION_ENDPOINT_PIR = 200;
        public static readonly UInt32 DESTINATION_ENDPOINT_TOUCH = 210;


        /// <summary>
        /// Sensor codes run without gaps from 1 to 13, with code 1 for battery voltage rather than
        /// a sensor.
        /// </summary>
        public static readonly UInt32 BATTERY_VOLTAGE = 1;
        public static readonly UInt32 SENSOR_TEMPERATURE = 2;
        public static readonly UInt32 SENSOR_TEMPERATURE_HUMIDITY = 3;
        public static readonly UInt32 SENSOR_DIGITAL_INPUT = 4;
        public static readonly UInt32 SENSOR_DIGITAL_OUTPUT = 5;
        public static readonly UInt32 SENSOR_ANTI_TEARING = 6;
        public static readonly UInt32 SENSOR_MAGNETIC_DETECTION = 7;
        public static readonly UInt32 SENSOR_MOVEMENT = 8;
        public static readonly UInt32 SENSOR_ANGULAR = 9;
        public static readonly UInt32 SENSOR_ANALOG_INPUT = 10;
        public static readonly UInt32 SENSOR_TEMPERATURE_PROBE = 11;
        public static readonly UInt32 SENSOR_PIR = 12;       
        public static readonly UInt32 SENSOR_TOUCH = 13;    
        
        /// <summary>
        /// Description strings exist only for sensor codes 2 through 8, so codes 1 and 9 to 13 have
        /// no text here.
        /// </summary>
        public static readonly String DESC_SENSOR_TEMPERATURE = "Temperature";
        public static readonly String DESC_SENSOR_TEMPERATURE_HUMIDITY = "Temperature and humidity";
        public static readonly String DESC_SENSOR_DIGITAL_INPUT = "Digital input";
        public static readonly String DESC_SENSOR_DIGITAL_OUTPUT = "Digital output";
        public static readonly String DESC_SENSOR_ANTI_TEARING = "Anti-tearing detection";
        public static readonly String DESC_SENSOR_MAGNETIC_DETECTION = "Magnetic detection";
        public static readonly String DESC_SENSOR_MOVEMENT = "Movement detection";

        
        /// <summary>
        /// This MQTT topic is used to communicate with the Wirepas Gateway microservice 
        /// over the MQTT messaging protocol 
        /// </summary>
        public static string SEND_PACKET_TOPIC = "gw-request/send_data/";
        /// <summary>
        /// This MQTT topic is used to communicate with the Wirepas Gateway microservice 
        /// over the MQTT messaging protocol 
        /// </summary>
        public static string SET_CONFIG_TOPIC = "gw-response/set_config/";

        /// <summary>
        /// SEND__TOPIC holds the same text as SEND_PACKET_TOPIC, while SET_TOPIC ends in
        /// get_configs instead of the set_config of SET_CONFIG_TOPIC.
        /// </summary>
        public static string SEND__TOPIC = "gw-request/send_data/";

        public static string SET_TOPIC = "gw-response/get_configs/";

        /// <summary>
        /// These labels are plain static strings, so an assignment anywhere in the process changes
        /// them for every reader.
        /// </summary>
        public static String DATA_TYPE_BAT_VOLT = "Battery voltage";
        public static String DATA_TYPE_DIAGNOSTICS = "Diagnostics";
        public static String DATA_TYPE_LOCATION = "Location";
        public static String DATA_TYPE_SENSOR = "Sensor";

        public static String NODE_TYPE_NODE = "Node";
        public static String NODE_TYPE_SINK = "Sink";
    }
}
