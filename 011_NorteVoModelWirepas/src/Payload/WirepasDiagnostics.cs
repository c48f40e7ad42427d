/*
 * Decodes a binary diagnostics payload into one of four results objects, picking the byte layout
 * from the source endpoint the payload came from. The constructor asks the ParserFactory singleton
 * for the ParserBlock that matches the endpoint and keeps it in Parser. Parse then walks that
 * block's items in order: it cuts a run of bytes off the payload for each item, lets the item
 * decode its run, and picks out values by block name. Picked values are held in locals and copied
 * into the matching results object only after the whole block has been read. Exceptions raised
 * inside Parse are caught and written to the console.
 */
using NorteVo.Model.Wirepas.Parser;
using NorteVo.Model.Wirepas.Payload.DataItems;
using NorteVo.Model.Wirepas.Tools;
using System;

namespace NorteVo.Model.Wirepas.Payload
{
    /// <summary>
    /// Holds the decoded diagnostics for one payload. Parse writes only the results object whose
    /// branch matches the endpoint; the other three keep the state their own constructors gave
    /// them.
    /// </summary>
    public class WirepasDiagnostics
    {
        /// <summary>
        /// Filled by the node-diagnostics branch of Parse. The property is getter-only, so the
        /// instance never changes and Parse sets its properties instead of replacing it.
        /// </summary>
        public WirepasNodeDiagDataItem NodeDiagResults { get; } = new WirepasNodeDiagDataItem();

        /// <summary>
        /// Written by the boot branch only after every boot item has been read, so a decoding
        /// failure partway through leaves this object as constructed.
        /// </summary>
        public WirepasBootDiagDataItem BootDiagResults { get; } = new WirepasBootDiagDataItem();

        /// <summary>
        /// Traffic results are assigned together after the traffic loop, never item by item while
        /// the loop runs.
        /// </summary>
        public WirepasTrafficDiagDataItem TrafficDiagResults { get; } =  new WirepasTrafficDiagDataItem();
         

        /// <summary>
        /// Neighbour results hold a single address, channel, power, node info and RSSI. If the
        /// block has more than one item with the same name, the last matching item sets the value.
        /// </summary>
        public WirepasNeighbourDiagDataItem NeighbourDiagResults { get; } = new WirepasNeighbourDiagDataItem();

        /// <summary>
        /// Decodes nothing: Parser stays null and all four results objects stay as freshly
        /// constructed.
        /// </summary>
        public WirepasDiagnostics()
        {
        }

        /// <summary>
        /// The layout Parse reads by. Only the payload constructor sets it, and it stays null when
        /// the endpoint matches none of the four diagnostic endpoints.
        /// </summary>
        private ParserBlock Parser { get; set; }

        /// <summary>
        /// The endpoint picks both the layout here and the branch in Parse, so the two must stay
        /// matched. Each branch reads Parser.Items and would dereference a null Parser if no layout
        /// had been chosen here for its endpoint.
        /// </summary>
        public WirepasDiagnostics(byte[] payload, uint src_endpoint)
        {
            // An endpoint that matches none of these four constants leaves Parser null. Parse then
            // does nothing, because its branches test the same constants.
            if (NorteVoConstant.SOURCE_ENDPOINT_TRAFFIC_DIAGNOSTIC == src_endpoint)
            {
                Parser = ParserFactory.getInstance().getTrafficDiagnostics();
            }
            else if (NorteVoConstant.SOURCE_ENDPOINT_NEIGHTBOUR_DIAGNOSTIC == src_endpoint)
            {
                Parser = ParserFactory.getInstance().getNeighbourDiagnostics();
            }
            else if (NorteVoConstant.SOURCE_ENDPOINT_NODE_DIAGNOSTIC == src_endpoint)
            {
                Parser = ParserFactory.getInstance().getNodeDiagnostics();
            }
            else if (NorteVoConstant.SOURCE_ENDPOINT_BOOT_DIAGNOSTIC == src_endpoint)
            {
                Parser = ParserFactory.getInstance().getBootDiagnostics();
            }
            // Parse runs even when Parser is null. That only works because every branch in Parse
            // is gated on the same endpoint constants tested above.
            Parse(payload, src_endpoint);
        }


        /// <summary>
        /// Reads the payload in the order of Parser.Items, with each item taking item.blockSize
        /// bytes from where the previous item stopped. The layout's item order and sizes are
        /// therefore the wire format. For example, items of sizes 2, 1 and 4 read bytes 0–1, byte 2
        /// and bytes 3–6, leaving offset at 7. Any bytes after the last item are ignored.
        /// </summary>
        private void Parse(byte[] _ba ,  uint src_endpoint)
        {
            // The try covers the whole method body, so a failure in any branch is reported by the
            // catch at the end instead of leaving the constructor.
            try
            {
            // A null payload returns before any results object is touched. An empty array is not
            // caught here: it fails at the first BlockCopy whose blockSize is above zero, and the
            // catch below reports that.
            if (_ba == null)
            {
                return ;
            }
            else
            {
                   
                // Index in _ba of the next unread byte. It starts at 0 on each call and only moves
                // inside an endpoint branch that runs.
                int offset = 0;
                // Every local starts at 0 and is copied into its results object whether or not an
                // item supplied it. A field that is missing from the layout, or whose item result
                // is null or not numeric, is therefore stored as 0.
                uint access_cycles = 0;
                uint cluster_channel = 0;
                uint channel_reliability = 0;
                uint rx_amount = 0;
                uint tx_amount = 0;
                uint aloha_rx_ratio = 0;
                uint Reserved_Rx_success_ratio = 0;
                uint Data_rx_ratio = 0;
                uint Rx_duplicate_ratio = 0;
                uint CCA_success_ratio = 0;
                uint CB_MAC_Load = 0; 
                uint Failed_unicast_ratio = 0; 
                uint Max_reserved_slot_usage = 0;
                uint Average_reserved_slot_usage = 0;
                uint Max_aloha_slot_usage = 0; 
                uint Node_role = 0;
                uint Node_Voltage = 0; 
                uint Max_buffer_usage = 0; 
                uint Average_buffer_usage = 0;
                uint Mem_Alloc_Fails = 0; 
                uint Normal_Priority_buf_delay = 0;
                uint Router_In_Neigbourhood = 0; 
                uint Scans = 0; 
                uint Average_Delay_from_sink_1 = 0; 
                uint Max_Delay_from_sink_1 = 0; 
                uint Min_Delay_from_sink_1 = 0; 
                uint Samples_received_1 = 0; 
                uint Average_Delay_from_sink_2 = 0; 
                uint Max_Delay_from_sink_2 = 0; 
                uint Min_Delay_from_sink_2 = 0;
                uint Samples_received_2 = 0;
                uint Dropped_Packets = 0; 
                uint Sink_Address = 0; 
                uint Next_hop_Address_1 = 0; 
                uint Cost_1 = 0; 
                uint Link_quality_1 = 0;
                uint Next_hop_Address_2 = 0; 
                uint Cost_2 = 0; 
                uint Link_quality_2 = 0; 
                uint address = 0; 
                uint Power = 0; 
                uint node_info = 0;
                uint rssi = 0;
                uint Boot_Count = 0;
                uint Node_Role = 0;
                uint SW_Version_Development = 0;
                uint SW_Version_Main = 0; 
                uint SW_Version_Minor = 0; 
                uint SW_Version_Major = 0; 
                uint scratchpad_seq = 0; 
                uint Hw_Magic = 0; 
                uint NodeEvents = 0; 
                uint Stack_Profiles = 0; 
                uint ModemDutyCycle = 0;
                uint OTAP_Enabled = 0; 
                uint Boot_Line_Number = 0;
                uint File_Hash = 0; 
                uint Stack_Trace = 0;
                uint Antenna = 0;

                    // Traffic branch: slices the payload per item, keeps the values whose block
                    // names match the traffic keys, then writes all of them into
                    // TrafficDiagResults.
                    if (NorteVoConstant.SOURCE_ENDPOINT_TRAFFIC_DIAGNOSTIC == src_endpoint)
                    {
                        // Position in Parser.Items, not block name, decides which bytes an item
                        // decodes. Reordering the layout changes which bytes feed every later
                        // item.
                        foreach (ParserItem item in Parser.Items)
                        {
                            // A new array of exactly blockSize bytes per item, so ParseFromBytes
                            // sees only its own slice, starting at index 0.
                            byte[] bytesBlock = new byte[item.blockSize];
                            // Throws ArgumentException when offset + blockSize runs past the end
                            // of _ba. For example, a 6-byte payload with the 2, 1, 4 layout fails
                            // at the third item, since 3 + 4 > 6. That skips the
                            // TrafficDiagResults assignments below.
                            Buffer.BlockCopy(_ba, offset, bytesBlock, 0, item.blockSize);

                            // ParseFromBytes leaves its decoded value in item.result, which the
                            // checks below read in this same iteration. The reads must therefore
                            // come after this call.
                            item.ParseFromBytes(bytesBlock);
                            // Moved forward before the name checks, so the next item starts right
                            // after this slice whether or not this item's value is used.
                            offset += item.blockSize;
                            // A value is taken only when the result is non-null, the block name
                            // equals the key and IsNumber accepts the result. Otherwise the local
                            // keeps its earlier value: 0, unless an earlier item with the same
                            // name set it.
                            if (item.result != null && item.blockName.Equals(ParserFactory.KEY_TRAFFIC_ACCESS_CYCLE) && NumberConversion.IsNumber(item.result))
                            {
                                // access_cycles is cast straight to uint and keeps all 32 bits,
                                // while most traffic fields are cast through UInt16 first.
                                access_cycles = (uint)NumberConversion.toInt(item.result);
                            }
                            if (item.result != null && item.blockName.Equals(ParserFactory.KEY_TRAFFIC_CLUSTER_CHANNEL) && NumberConversion.IsNumber(item.result))
                            {
                                // The UInt16 cast keeps only the low 16 bits before the value
                                // widens back to uint. In the default unchecked context, a toInt
                                // result of 65537 is stored as 1.
                                cluster_channel = (UInt16)NumberConversion.toInt(item.result);
                            }
                            if (item.result != null && item.blockName.Equals(ParserFactory.KEY_TRAFFIC_CHANNEL_RELIABILITY) && NumberConversion.IsNumber(item.result))
                            {
                                channel_reliability = (UInt16)NumberConversion.toInt(item.result);
                            }
                            if (item.result != null && item.blockName.Equals(ParserFactory.KEY_TRAFFIC_RX_AMOUNT) && NumberConversion.IsNumber(item.result))
                            {
                                rx_amount = (UInt16)NumberConversion.toInt(item.result);
                            }
                            if (item.result != null && item.blockName.Equals(ParserFactory.KEY_TRAFFIC_TX_AMOUNT) && NumberConversion.IsNumber(item.result))
                            {
                                tx_amount = (UInt16)NumberConversion.toInt(item.result);
                            }
                            if (item.result != null && item.blockName.Equals(ParserFactory.KEY_TRAFFIC_ALOHA_RX_RATIO) && NumberConversion.IsNumber(item.result))
                            {
                                aloha_rx_ratio = (UInt16)NumberConversion.toInt(item.result);
                            }
                            if (item.result != null && item.blockName.Equals(ParserFactory.KEY_TRAFFIC_RESERVED_RX_SUCCESS_RATIO) && NumberConversion.IsNumber(item.result))
                            {
                                Reserved_Rx_success_ratio = (UInt16)NumberConversion.toInt(item.result);
                            }
                            if (item.result != null && item.blockName.Equals(ParserFactory.KEY_TRAFFIC_DATA_RX_RATIO) && NumberConversion.IsNumber(item.result))
                            {
                                Data_rx_ratio = (UInt16)NumberConversion.toInt(item.result);
                            }
                            if (item.result != null && item.blockName.Equals(ParserFactory.KEY_TRAFFIC_RX_DUPLICATE_RATIO) && NumberConversion.IsNumber(item.result))
                            {
                                Rx_duplicate_ratio = (UInt16)NumberConversion.toInt(item.result);
                            }
                            if (item.result != null && item.blockName.Equals(ParserFactory.KEY_TRAFFIC_CCA_SUCCESS_RATIO) && NumberConversion.IsNumber(item.result))
                            {
                                CCA_success_ratio = (UInt16)NumberConversion.toInt(item.result);
                            }
                            if (item.result != null && item.blockName.Equals(ParserFactory.KEY_TRAFFIC_CB_MAC_LOAD) && NumberConversion.IsNumber(item.result))
                            {
                                CB_MAC_Load = (UInt16)NumberConversion.toInt(item.result);
                            }
                            if (item.result != null && item.blockName.Equals(ParserFactory.KEY_TRAFFIC_FAILED_UNICAST_RATIO) && NumberConversion.IsNumber(item.result))
                            {
                                // Together with access_cycles, Failed_unicast_ratio is one of only
                                // two traffic fields cast straight to uint, so it is not cut to 16
                                // bits.
                                Failed_unicast_ratio = (uint)NumberConversion.toInt(item.result);
                            }
                            if (item.result != null && item.blockName.Equals(ParserFactory.KEY_TRAFFIC_MAX_RESERVED_SLOT_USAGE) && NumberConversion.IsNumber(item.result))
                            {
                                Max_reserved_slot_usage = (UInt16)NumberConversion.toInt(item.result);
                            }
                            if (item.result != null && item.blockName.Equals(ParserFactory.KEY_TRAFFIC_AVERAGE_RESERVED_SLOT_USAGE) && NumberConversion.IsNumber(item.result))
                            {
                                Average_reserved_slot_usage = (UInt16)NumberConversion.toInt(item.result);
                            }
                            if (item.result != null && item.blockName.Equals(ParserFactory.KEY_TRAFFIC_MAX_ALOHA_SLOT_USAGE) && NumberConversion.IsNumber(item.result))
                            {
                                Max_aloha_slot_usage = (UInt16)NumberConversion.toInt(item.result);
                            }

                        }
                     
                        // Runs only once the loop has finished. If any BlockCopy or ParseFromBytes
                        // call throws, none of these traffic fields are written.
                        TrafficDiagResults.Access_cycles = access_cycles;
                        TrafficDiagResults.Cluster_channel = cluster_channel;
                        TrafficDiagResults.Channel_reliability = channel_reliability;
                        TrafficDiagResults.Rx_amount = rx_amount;
                        TrafficDiagResults.Tx_amount = tx_amount;
                        TrafficDiagResults.Aloha_Rx_ratio = aloha_rx_ratio;
                        TrafficDiagResults.Reserved_Rx_success_ratio = Reserved_Rx_success_ratio;
                        TrafficDiagResults.Data_rx_ratio = Data_rx_ratio;
                        TrafficDiagResults.Rx_duplicate_ratio = Rx_duplicate_ratio;
                        TrafficDiagResults.CCA_success_ratio = CCA_success_ratio;
                        TrafficDiagResults.CB_MAC_load = CB_MAC_Load;
                        TrafficDiagResults.Failed_unicast_ratio = Failed_unicast_ratio;
                        TrafficDiagResults.Max_reserved_slot_usage = Max_reserved_slot_usage;
                        TrafficDiagResults.Average_reserved_slot_usage = Average_reserved_slot_usage;
                        TrafficDiagResults.Max_aloha_slot_usage = Max_aloha_slot_usage;


                    }


                    // Node branch: uses the same slicing loop. offset is still 0 here unless the
                    // traffic branch also ran for this endpoint.
                    if (NorteVoConstant.SOURCE_ENDPOINT_NODE_DIAGNOSTIC == src_endpoint)
                    {
                        foreach (ParserItem item in Parser.Items)
                        {
                            byte[] bytesBlock = new byte[item.blockSize];
                            Buffer.BlockCopy(_ba, offset, bytesBlock, 0, item.blockSize);

                            item.ParseFromBytes(bytesBlock);
                            offset += item.blockSize;
                            // Node access cycles reuse the access_cycles local declared for all
                            // branches and keep 32 bits through the uint cast.
                            if (item.result != null && item.blockName.Equals(ParserFactory.KEY_NODE_ACCESS_CYCLE) && NumberConversion.IsNumber(item.result))
                            {
                                access_cycles = (uint)NumberConversion.toInt(item.result);
                            }
                            if (item.result != null && item.blockName.Equals(ParserFactory.KEY_NODE_ROLE) && NumberConversion.IsNumber(item.result))
                            {
                                Node_role = (UInt16)NumberConversion.toInt(item.result);
                            }
                            if (item.result != null && item.blockName.Equals(ParserFactory.KEY_NODE_VOLTAGE) && NumberConversion.IsNumber(item.result))
                            {
                                Node_Voltage = (UInt16)NumberConversion.toInt(item.result);
                            }
                            if (item.result != null && item.blockName.Equals(ParserFactory.KEY_NODE_MAX_BUFFER_USAGE) && NumberConversion.IsNumber(item.result))
                            {
                                Max_buffer_usage = (UInt16)NumberConversion.toInt(item.result);
                            }
                            if (item.result != null && item.blockName.Equals(ParserFactory.KEY_NODE_AVERAGE_BUFFER_USAGE) && NumberConversion.IsNumber(item.result))
                            {
                                Average_buffer_usage = (UInt16)NumberConversion.toInt(item.result);
                            }
                            if (item.result != null && item.blockName.Equals(ParserFactory.KEY_NODE_MEM_ALLOC_FAILS) && NumberConversion.IsNumber(item.result))
                            {
                                Mem_Alloc_Fails = (UInt16)NumberConversion.toInt(item.result);
                            }
                            if (item.result != null && item.blockName.Equals(ParserFactory.KEY_NODE_NORMAL_PRIORITY_BUF_DELAY) && NumberConversion.IsNumber(item.result))
                            {
                                Normal_Priority_buf_delay = (UInt16)NumberConversion.toInt(item.result);
                            }
                            if (item.result != null && item.blockName.Equals(ParserFactory.KEY_NODE_ROUTER_IN_NEIGHBOURGOOD) && NumberConversion.IsNumber(item.result))
                            {
                                Router_In_Neigbourhood = (UInt16)NumberConversion.toInt(item.result);
                            }
                            if (item.result != null && item.blockName.Equals(ParserFactory.KEY_NODE_SCANS) && NumberConversion.IsNumber(item.result))
                            {
                                Scans = (UInt16)NumberConversion.toInt(item.result);            

                            }

                            if (item.result != null && item.blockName.Equals(ParserFactory.KEY_NODE_AVERAGE_DELAY_FROM_SINK_1) && NumberConversion.IsNumber(item.result))
                            {
                                Average_Delay_from_sink_1 = (UInt16)NumberConversion.toInt(item.result);

                            }
                            if (item.result != null && item.blockName.Equals(ParserFactory.KEY_NODE_MAXIMUM_DELAY_FROM_SINC_1) && NumberConversion.IsNumber(item.result))
                            {
                                Max_Delay_from_sink_1 = (UInt16)NumberConversion.toInt(item.result);

                            }

                            if (item.result != null && item.blockName.Equals(ParserFactory.KEY_NODE_MINIMUM_DELAY_FROM_SINC_1) && NumberConversion.IsNumber(item.result))
                            {
                                Min_Delay_from_sink_1 = (UInt16)NumberConversion.toInt(item.result);

                            }

                            if (item.result != null && item.blockName.Equals(ParserFactory.KEY_NODE_SAMPLES_RECEIVED_1) && NumberConversion.IsNumber(item.result))
                            {
                                // Samples_received_1 is cast to uint and keeps 32 bits, whereas
                                // Samples_received_2 below goes through UInt16 and keeps only 16.
                                Samples_received_1 = (uint)NumberConversion.toInt(item.result);

                            }

                            if (item.result != null && item.blockName.Equals(ParserFactory.KEY_NODE_AVERAGE_DELAY_FROM_SINC_2) && NumberConversion.IsNumber(item.result))
                            {
                                Average_Delay_from_sink_2 = (UInt16)NumberConversion.toInt(item.result);

                            }

                            if (item.result != null && item.blockName.Equals(ParserFactory.KEY_NODE_MAXIMUM_DELAY_FROM_SINC_2) && NumberConversion.IsNumber(item.result))
                            {
                                Max_Delay_from_sink_2 = (UInt16)NumberConversion.toInt(item.result);

                            }
                            if (item.result != null && item.blockName.Equals(ParserFactory.KEY_NODE_MINIMUM_DELAY_FROM_SINC_2) && NumberConversion.IsNumber(item.result))
                            {
                                Min_Delay_from_sink_2 = (UInt16)NumberConversion.toInt(item.result);

                            }
                            if (item.result != null && item.blockName.Equals(ParserFactory.KEY_NODE_SAMPLES_RECEIVED_2) && NumberConversion.IsNumber(item.result))
                            {
                                Samples_received_2 = (UInt16)NumberConversion.toInt(item.result);

                            }
                            if (item.result != null && item.blockName.Equals(ParserFactory.KEY_NODE_DROPPED_PACKETS) && NumberConversion.IsNumber(item.result))
                            {
                                Dropped_Packets = (UInt16)NumberConversion.toInt(item.result);

                            }

                            if (item.result != null && item.blockName.Equals(ParserFactory.KEY_NODE_NEXT_HOP_ADDRESS_1) && NumberConversion.IsNumber(item.result))
                            {
                                // Next hop addresses 1 and 2 are cast to uint and keep all 32 bits.
                                Next_hop_Address_1 = (uint)NumberConversion.toInt(item.result);
                            }

                            // The sink address is cut to its low 16 bits by the UInt16 cast,
                            // unlike the two next hop addresses, which keep 32.
                            if (item.result != null && item.blockName.Equals(ParserFactory.KEY_NODE_SINC_ADDRESS) && NumberConversion.IsNumber(item.result))
                            {
                                Sink_Address = (UInt16)NumberConversion.toInt(item.result);
                            }

                            if (item.result != null && item.blockName.Equals(ParserFactory.KEY_NODE_COST_1) && NumberConversion.IsNumber(item.result))
                            {
                                Cost_1 = (UInt16)NumberConversion.toInt(item.result);
                            }

                            if (item.result != null && item.blockName.Equals(ParserFactory.KEY_NODE_LINK_QUALITY_1) && NumberConversion.IsNumber(item.result))
                            {
                                Link_quality_1 = (UInt16)NumberConversion.toInt(item.result);
                            }

                            if (item.result != null && item.blockName.Equals(ParserFactory.KEY_NODE_NEXT_HOP_ADDRESS_2) && NumberConversion.IsNumber(item.result))
                            {
                                Next_hop_Address_2 = (uint)NumberConversion.toInt(item.result);
                            }

                            if (item.result != null && item.blockName.Equals(ParserFactory.KEY_NODE_COST_2) && NumberConversion.IsNumber(item.result))
                            {
                                Cost_2 = (UInt16)NumberConversion.toInt(item.result);
                            }

                            if (item.result != null && item.blockName.Equals(ParserFactory.KEY_NODE_LINK_QUALITY_2) && NumberConversion.IsNumber(item.result))
                            {
                                // Link_quality_2 is cast straight to uint and keeps 32 bits, while
                                // Link_quality_1 above goes through UInt16.
                                Link_quality_2 = (uint)NumberConversion.toInt(item.result);
                            }

                            if (item.result != null && item.blockName.Equals(ParserFactory.KEY_NODE_EVENTS) && NumberConversion.IsNumber(item.result))
                            {
                                NodeEvents = (UInt16)NumberConversion.toInt(item.result);
                            }
                            if (item.result != null && item.blockName.Equals(ParserFactory.KEY_NODE_DUTY_CYCLE) && NumberConversion.IsNumber(item.result))
                            {
                                ModemDutyCycle = (UInt16)NumberConversion.toInt(item.result);
                            }
                            if (item.result != null && item.blockName.Equals(ParserFactory.KEY_NODE_ANTENNA) && NumberConversion.IsNumber(item.result))
                            {
                                Antenna = (UInt16)NumberConversion.toInt(item.result);
                            }

                        }
                        // Every node field is written here, including fields whose items were
                        // absent or not numeric; those are stored as 0.
                        NodeDiagResults.Access_cycles = access_cycles;
                        NodeDiagResults.Role = Node_role;
                        NodeDiagResults.Voltage = Node_Voltage;
                        NodeDiagResults.Max_buffer_usage = Max_buffer_usage;
                        NodeDiagResults.Average_buffer_usage = Average_buffer_usage;
                        NodeDiagResults.Mem_alloc_fails = Mem_Alloc_Fails;
                        NodeDiagResults.Normal_Priority_buf_delay = Normal_Priority_buf_delay;
                        NodeDiagResults.Routers_in_neighborhood = Router_In_Neigbourhood;
                        NodeDiagResults.Scans = Scans;
                        NodeDiagResults.Average_Delay_from_sink_1 = Average_Delay_from_sink_1;
                        NodeDiagResults.MaximumDelay_from_sink_1 = Max_Delay_from_sink_1;
                        NodeDiagResults.Minimum_Delay_from_sink_1 = Min_Delay_from_sink_1;
                        NodeDiagResults.Samples_received_1 = Samples_received_1;
                        NodeDiagResults.Average_Delay_from_sink_2 = Average_Delay_from_sink_2;
                        NodeDiagResults.Maximum_Delay_from_sink_2 = Max_Delay_from_sink_2;
                        NodeDiagResults.Minimum_Delay_from_sink_2 = Min_Delay_from_sink_2;
                        NodeDiagResults.Samples_received_2 = Samples_received_2;
                        NodeDiagResults.Dropped_packets = Dropped_Packets;
                        NodeDiagResults.Sink_Address = Sink_Address;
                        NodeDiagResults.Next_hop_address_1 = Next_hop_Address_1;
                        NodeDiagResults.Cost_1 = Cost_1;
                        NodeDiagResults.Link_quality_1 = Link_quality_1;
                        NodeDiagResults.Next_hop_address_2 = Next_hop_Address_2;
                        NodeDiagResults.Cost_2 = Cost_2;
                        NodeDiagResults.Link_quality_2 = Link_quality_2;
                        NodeDiagResults.Events = NodeEvents;
                        NodeDiagResults.Duty_cycle = ModemDutyCycle;
                        NodeDiagResults.Antenna = Antenna;
                }
                  
                    // Neighbour branch: reads one address, cluster channel, radio power, node info
                    // and RSSI with the same ordered slicing.
                    if (NorteVoConstant.SOURCE_ENDPOINT_NEIGHTBOUR_DIAGNOSTIC == src_endpoint)
                    {                        
                         foreach (ParserItem item in Parser.Items)
                        {
                            byte[] bytesBlock = new byte[item.blockSize];
                            Buffer.BlockCopy(_ba, offset, bytesBlock, 0, item.blockSize);

                            item.ParseFromBytes(bytesBlock);
                            offset += item.blockSize;
                            // The neighbour address keeps all 32 bits through the uint cast. The
                            // other neighbour fields go through UInt16.
                            if (item.result != null && item.blockName.Equals(ParserFactory.KEY_NEIGHBOUR_ADDRESS) && NumberConversion.IsNumber(item.result))
                            {
                                address = (uint)NumberConversion.toInt(item.result);
                            }

                            // Reuses the cluster_channel local that the traffic branch also fills.
                            if (item.result != null && item.blockName.Equals(ParserFactory.KEY_NEIGHBOUR_CLUSTERCHANNEL) && NumberConversion.IsNumber(item.result))
                            {
                                cluster_channel = (UInt16)NumberConversion.toInt(item.result);
                            }

                            if (item.result != null && item.blockName.Equals(ParserFactory.KEY_NEIGHBOUR_RATIO_POWER) && NumberConversion.IsNumber(item.result))
                            {
                                Power = (UInt16)NumberConversion.toInt(item.result);

                            }

                            if (item.result != null && item.blockName.Equals(ParserFactory.KEY_NEIGHBOUR_NODE_INFO) && NumberConversion.IsNumber(item.result))
                            {
                                node_info = (UInt16)NumberConversion.toInt(item.result);

                            }

                            // In the default unchecked context, the UInt16 cast turns a toInt
                            // result of -1 into 65535, which is then stored as that uint value.
                            if (item.result != null && item.blockName.Equals(ParserFactory.KEY_NEIGHBOUR_RSSI) && NumberConversion.IsNumber(item.result))
                            {
                                rssi = (UInt16)NumberConversion.toInt(item.result);

                            }
                        }

                        // Copied only after the loop completes, so a payload too short for the
                        // neighbour layout leaves NeighbourDiagResults as constructed.
                        NeighbourDiagResults.Address = address;
                        NeighbourDiagResults.Cluster_channel = cluster_channel;
                        NeighbourDiagResults.Radio_power = Power;
                        NeighbourDiagResults.Node_info = node_info;
                        NeighbourDiagResults.RSSI = rssi;



                    }
                    // Boot diagnostics: boot count, boot line number, file hash and stack trace are
                    // cast to uint and keep 32 bits. Every other boot field goes through UInt16.
                    if (NorteVoConstant.SOURCE_ENDPOINT_BOOT_DIAGNOSTIC == src_endpoint)
                    {
                     // Boot branch: uses the same slicing loop, so each boot item decodes the
                     // bytes at the offset left by the item before it.
                     foreach (ParserItem item in Parser.Items)
                    {
                        byte[] bytesBlock = new byte[item.blockSize];
                        Buffer.BlockCopy(_ba, offset, bytesBlock, 0, item.blockSize);

                        item.ParseFromBytes(bytesBlock);
                        offset += item.blockSize;
                        // The boot count item is matched by name like every other item. If the
                        // layout lacks it, boot_count is stored as 0.
                        if (item.result != null && item.blockName.Equals(ParserFactory.KEY_BOOT_BOOT_COUNT) && NumberConversion.IsNumber(item.result))
                        {
                                Boot_Count = (uint)NumberConversion.toInt(item.result);
                        }
                        if (item.result != null && item.blockName.Equals(ParserFactory.KEY_BOOT_NODE_ROLE) && NumberConversion.IsNumber(item.result))
                        {
                                Node_Role = (UInt16)NumberConversion.toInt(item.result);
                        }
                        if (item.result != null && item.blockName.Equals(ParserFactory.KEY_BOOT_SW_DEV_VERSION) && NumberConversion.IsNumber(item.result))
                        {
                                SW_Version_Development = (UInt16)NumberConversion.toInt(item.result);
                        }
                        if (item.result != null && item.blockName.Equals(ParserFactory.KEY_BOOT_SW_MAIN_VERSION) && NumberConversion.IsNumber(item.result))
                        {
                                SW_Version_Main = (UInt16)NumberConversion.toInt(item.result);
                        }
                        if (item.result != null && item.blockName.Equals(ParserFactory.KEY_BOOT_SW_MINOR_VERSION) && NumberConversion.IsNumber(item.result))
                        {
                                SW_Version_Minor = (UInt16)NumberConversion.toInt(item.result);
                        }
                        if (item.result != null && item.blockName.Equals(ParserFactory.KEY_BOOT_SW_MAJOR_VERSION) && NumberConversion.IsNumber(item.result))
                        {
                                SW_Version_Major = (UInt16)NumberConversion.toInt(item.result);
                        }
                        if (item.result != null && item.blockName.Equals(ParserFactory.KEY_BOOT_SCRATCHPAD_SEQUENCE) && NumberConversion.IsNumber(item.result))
                        {
                                scratchpad_seq = (UInt16)NumberConversion.toInt(item.result);
                        }
                        if (item.result != null && item.blockName.Equals(ParserFactory.KEY_BOOT_HW_MAGIC) && NumberConversion.IsNumber(item.result))
                        {
                                Hw_Magic = (UInt16)NumberConversion.toInt(item.result);
                        }
                        if (item.result != null && item.blockName.Equals(ParserFactory.KEY_BOOT_STACK_PROFILES) && NumberConversion.IsNumber(item.result))
                        {
                                Stack_Profiles = (UInt16)NumberConversion.toInt(item.result);
                        }
                        if (item.result != null && item.blockName.Equals(ParserFactory.KEY_BOOT_OTAP_ENABLED) && NumberConversion.IsNumber(item.result))
                        {
                                OTAP_Enabled = (UInt16)NumberConversion.toInt(item.result);
                        }
                        if (item.result != null && item.blockName.Equals(ParserFactory.KEY_BOOT_BOOT_LINE_NUMBER) && NumberConversion.IsNumber(item.result))
                        {
                                Boot_Line_Number = (uint)NumberConversion.toInt(item.result);
                        }
                        if (item.result != null && item.blockName.Equals(ParserFactory.KEY_BOOT_FILE_HASH) && NumberConversion.IsNumber(item.result))
                        {
                                File_Hash = (uint)NumberConversion.toInt(item.result);
                        }
                        if (item.result != null && item.blockName.Equals(ParserFactory.KEY_BOOT_STACK_TRACE) && NumberConversion.IsNumber(item.result))
                        {
                                Stack_Trace = (uint)NumberConversion.toInt(item.result);
                        }
                        }
                    // As in the other branches, boot fields whose items never appeared are stored
                    // as 0, and an exception inside the loop skips all of these assignments.
                    BootDiagResults.boot_count = Boot_Count;
                    BootDiagResults.node_role = Node_Role;
                    BootDiagResults.sw_dev_version = SW_Version_Development;
                    BootDiagResults.sw_main_version = SW_Version_Main;
                    BootDiagResults.sw_minor_version = SW_Version_Minor;
                    BootDiagResults.sw_major_version = SW_Version_Major;
                    BootDiagResults.scratchpad_equence = scratchpad_seq;
                    BootDiagResults.hw_magic = Hw_Magic;
                    BootDiagResults.stack_profile = Stack_Profiles;
                    BootDiagResults.otap_enabled = OTAP_Enabled;
                    BootDiagResults.boot_line_number = Boot_Line_Number;
                    BootDiagResults.file_hash = File_Hash;
                    BootDiagResults.stack_trace = Stack_Trace;



                }
            }
               

            }
            catch (Exception e)
            {
                // The exception is logged by message only and swallowed, so the constructor
                // returns normally. For a failure inside a loop, that branch has written none of
                // its fields, so callers see only the constructed defaults.
                Console.WriteLine("Parsing diagnostics data failed: " + e.Message);
                
            }

            

        }
    }
}
