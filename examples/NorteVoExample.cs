/*
 * Decodes each file given through the shared payload factory and prints the decoded type's name.
 * When nothing is decoded, it prints the factory's last exception message instead.
 */
using System;
using System.IO;
using System.Text.Json;
using NorteVo.Model.Wirepas.Payload;

namespace Examples
{
    public static class NorteVoExample
    {
        /// <summary>
        /// Prints what WirepasPayloadFactory decodes from each file (a serialized GenericMessage).
        /// </summary>
        public static void Run(string[] files)
        {
            foreach (string file in files)
            {
                object decoded = WirepasPayloadFactory.GetInstance().Get(File.ReadAllBytes(file));
                Console.WriteLine($"{file}: {decoded?.GetType().Name ?? "nothing (" + WirepasPayloadFactory.GetInstance().StrLastExceptionMessage + ")"}");
                // Only these four types print their results; any other decoded type prints its
                // name alone. Diagnostics print their four result lists as one JSON array in a
                // fixed order: traffic, neighbour, node, boot.
                if (decoded is WirepasLocation location)
                    Console.WriteLine(JsonSerializer.Serialize(location.LocationResults));
                else if (decoded is WirepasSensorData sensor)
                    Console.WriteLine(JsonSerializer.Serialize(sensor.SensorResult));
                else if (decoded is WirepasBatteryVoltage battery)
                    Console.WriteLine(JsonSerializer.Serialize(battery.BatVoltResult));
                else if (decoded is WirepasDiagnostics diagnostics)
                    Console.WriteLine(JsonSerializer.Serialize(new object[] { diagnostics.TrafficDiagResults, diagnostics.NeighbourDiagResults, diagnostics.NodeDiagResults, diagnostics.BootDiagResults }));
            }
        }
    }
}
