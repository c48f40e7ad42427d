/*
 * Walks through the client libraries in order against locally running services. It logs in and
 * lists users, then scans for Bluetooth devices through a pooled base and sends a tag a set
 * command and a get command. Next it registers that base with a master client and starts its
 * scanner, uploads a file through the OTAP client, and prints the first few UWB distance packets.
 * Each step prints its result and goes on whatever the previous step returned; only the Bluetooth
 * part is skipped, when the pool holds no client under the id just added.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using daldeTra.Core.Authentication.Client;
using daldeTra.Core.Bluetooth.Connector;
using daldeTra.Core.Bluetooth.Single.Client;
using daldeTra.Core.Uwb.Single.Client;
using ElbeTec;
using lanlaZa.Configuration;

namespace Examples
{
    public static class DaldeTraExample
    {
        private const string TAG = "C0:FF:EE:00:00:01";

        /// <summary>
        /// Against the authentication (50050) and Bluetooth (50051) daemons and the stand-ins of
        /// stubs/services (50060 master, 50061 OTAP, 50062 UWB), all on 127.0.0.1.
        /// </summary>
        public static void Run()
        {
            JalnotorAuthenticationClient authentication = new JalnotorAuthenticationClient();
            authentication.connect("127.0.0.1", 50050);
            Console.WriteLine("login admin: " + authentication.login("admin", "admin"));
            // A null user list is replaced by an empty one, so the line prints no names instead of
            // throwing.
            Console.WriteLine("users: " + string.Join(", ", (authentication.getUsers("admin", "admin") ?? new List<SyvoMex.Model.Users.UserAuthenticate>()).ConvertAll(u => u.StrLogin + " (" + u.ERole + ")")));

            BluetoothBasePool pool = new BluetoothBasePool();
            CfgBluetooth config = new CfgBluetooth { id = "base-1", login = "admin", password = "admin" };
            Console.WriteLine("add Bluetooth base: " + pool.addClient(config));
            // The client is looked up by the id of the configuration just added. Null here skips
            // every Bluetooth step below.
            ElbeTecClient bluetooth = pool.get("base-1");
            if (bluetooth != null)
            {
                bluetooth.StartListening(null);
                // The two-second wait gives the scan time to collect devices before the list is
                // read.
                Thread.Sleep(2000);
                Dictionary<string, ElbeTecScanResultItem> devices = new Dictionary<string, ElbeTecScanResultItem>();
                // Keying by MAC address keeps one entry per device; a later result for the same
                // address replaces the earlier one.
                foreach (ElbeTecScanResultItem device in bluetooth.GetScannedDevices())
                    devices[device.MacAddress] = device;
                foreach (ElbeTecScanResultItem device in devices.Values)
                    Console.WriteLine($"  {device.MacAddress} {device.LocalName} {device.Rssi} dBm {string.Join(" ", device.ManufacturerData)}");
                bluetooth.StopListening();
                Console.WriteLine("tag SET color blue: " + bluetooth.SendCommand(TAG, "SET", "1234", "color blue").Item2);
                Console.WriteLine("tag GET color: " + bluetooth.SendCommand(TAG, "GET", "1234", "color").Item2);
            }

            ElbeTecMasterClient master = new ElbeTecMasterClient();
            master.connect("127.0.0.1", 50060);
            master.connectAuthentication("admin", "admin");
            // Item2 of the returned tuple is passed on as the id of the base whose scanner starts.
            Tuple<uint, string> added = master.AddMicroservice("127.0.0.1", 50051, "base-1", "admin", "admin");
            master.startBluetoothScanner(new ElbeTecFilter(), new List<string> { added.Item2 });
            Console.WriteLine("master scanning: " + string.Join(", ", master.getJsonScannedDevices()));

            ElbeTecOtapClient otap = new ElbeTecOtapClient();
            otap.connect("127.0.0.1", 50061);
            otap.connectAuthentication("admin", "admin");
            // GetTempFileName creates an empty file, so the upload sends zero bytes.
            string firmware = Path.GetTempFileName();
            Console.WriteLine($"OTAP upload: {otap.UploadOtapFile(firmware)}, ready: {otap.CheckOtapReady()}, update {TAG}: {otap.Otap(TAG, "1234", "")}");

            JalnotorUwbBase uwb = new JalnotorUwbBase();
            uwb.connect("127.0.0.1", 50062);
            int received = 0;
            uwb.evUwbDataReceived += (sender, packet) =>
            {
                // Interlocked keeps the count correct if packets arrive on several threads. Only
                // the first three print, though later packets are still counted.
                if (Interlocked.Increment(ref received) <= 3)
                    Console.WriteLine($"UWB {packet.AnchorId} -> {packet.TagId}: {packet.DistanceMeters} m");
            };
            uwb.StartUwbDataFlow();
            // Run returns after one second without stopping the data flow.
            Thread.Sleep(1000);
        }
    }
}
