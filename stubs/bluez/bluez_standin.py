'''Stand-in for BlueZ, the Linux Bluetooth host, on a private D-Bus bus (a python-dbusmock
template built on its bluez5 one). These machines have no Bluetooth radio: it shows an adapter
hci0, a few advertising devices and one tag with the Nordic UART service. The tag answers what
is written on its TX characteristic with a notification on RX:
  "<command> <password> <arguments>"  with password 1234
  PING              -> PONG
  SET <name> <v>    -> OK (stored in the tag)
  GET <name>        -> <v>, or ERR NOT SET
  other commands    -> ERR UNKNOWN COMMAND <command>; a wrong password -> ERR PASSWORD
'''
import dbus
from dbusmock import mockobject
from dbusmock.templates import bluez5
from dbusmock.templates.bluez5 import *  # noqa: F401,F403 (the adapter and device methods)

GATT_SERVICE_IFACE = 'org.bluez.GattService1'
GATT_CHARACTERISTIC_IFACE = 'org.bluez.GattCharacteristic1'
NORDIC_UART_SERVICE = '6e400001-b5a3-f393-e0a9-e50e24dcca9e'
NORDIC_UART_TX = '6e400002-b5a3-f393-e0a9-e50e24dcca9e'
NORDIC_UART_RX = '6e400003-b5a3-f393-e0a9-e50e24dcca9e'
TAG_PASSWORD = '1234'
TAG_ADDRESS = 'C0:FF:EE:00:00:01'

TEMPERATURE_SERVICE = '00002a6e-0000-1000-8000-00805f9b34fb'

# address, alias, RSSI, company id, manufacturer data, service data
ADVERTISERS = [
    ('AA:BB:CC:00:00:01', 'beacon-1', -48, 0x0059, [0x01, 0x02, 0x03], {TEMPERATURE_SERVICE: [0x34, 0x08]}),
    ('AA:BB:CC:00:00:02', 'beacon-2', -71, 0x004C, [0x10, 0x20], {}),
    (TAG_ADDRESS, 'tag-uart', -60, 0x0059, [0xCA, 0xFE], {}),
]

tag_registers = {}


def tag_answer(text):
    parts = text.strip().split()
    if len(parts) < 2 or parts[1] != TAG_PASSWORD:
        return 'ERR PASSWORD'
    command, arguments = parts[0].upper(), parts[2:]
    if command == 'PING':
        return 'PONG'
    if command == 'SET' and len(arguments) >= 2:
        tag_registers[arguments[0]] = ' '.join(arguments[1:])
        return 'OK'
    if command == 'GET' and len(arguments) == 1:
        return tag_registers.get(arguments[0], 'ERR NOT SET')
    return 'ERR UNKNOWN COMMAND ' + parts[0]


@dbus.service.method(GATT_CHARACTERISTIC_IFACE, in_signature='aya{sv}', out_signature='')
def WriteValue(characteristic, value, _options):
    answer = tag_answer(bytes(value).decode('ascii', 'replace'))
    rx = mockobject.objects[characteristic.rx_path]
    rx.UpdateProperties(GATT_CHARACTERISTIC_IFACE, {
        'Value': dbus.Array([dbus.Byte(b) for b in answer.encode('ascii')], signature='y', variant_level=1)})


@dbus.service.method(GATT_CHARACTERISTIC_IFACE, in_signature='a{sv}', out_signature='ay')
def ReadValue(characteristic, _options):
    return characteristic.props[GATT_CHARACTERISTIC_IFACE]['Value']


def add_characteristic(service_path, name, uuid, flags):
    path = service_path + '/' + name
    properties = {
        'UUID': dbus.String(uuid, variant_level=1),
        'Service': dbus.ObjectPath(service_path, variant_level=1),
        'Value': dbus.Array([], signature='y', variant_level=1),
        'Notifying': dbus.Boolean(False, variant_level=1),
        'Flags': dbus.Array(flags, signature='s', variant_level=1),
    }
    mockobject.objects['/'].AddObject(path, GATT_CHARACTERISTIC_IFACE, properties, [
        ('ReadValue', 'a{sv}', 'ay', ReadValue),
        ('WriteValue', 'aya{sv}', '', WriteValue),
        ('StartNotify', '', '', "self.UpdateProperties('%s', {'Notifying': dbus.Boolean(True, variant_level=1)})" % GATT_CHARACTERISTIC_IFACE),
        ('StopNotify', '', '', "self.UpdateProperties('%s', {'Notifying': dbus.Boolean(False, variant_level=1)})" % GATT_CHARACTERISTIC_IFACE),
    ])
    mockobject.objects['/'].EmitSignal(OBJECT_MANAGER_IFACE, 'InterfacesAdded', 'oa{sa{sv}}',
                                       [dbus.ObjectPath(path), {GATT_CHARACTERISTIC_IFACE: properties}])
    return path


def load(mock, parameters):
    bluez5.load(mock, parameters)
    mockobject.objects.setdefault('/', mock)
    adapter_path = mock.AddAdapter('hci0', 'standin')
    mockobject.objects[adapter_path].AddMethods('org.bluez.Adapter1', [
        ('StartDiscovery', '', '', "self.UpdateProperties('org.bluez.Adapter1', {'Discovering': dbus.Boolean(True, variant_level=1)})"),
        ('StopDiscovery', '', '', "self.UpdateProperties('org.bluez.Adapter1', {'Discovering': dbus.Boolean(False, variant_level=1)})"),
    ])

    for address, alias, rssi, company, data, service_data in ADVERTISERS:
        path = mock.AddDevice('hci0', address, alias)
        props = mockobject.objects[path].props['org.bluez.Device1']
        props['RSSI'] = dbus.Int16(rssi, variant_level=1)
        props['ManufacturerData'] = dbus.Dictionary(
            {dbus.UInt16(company): dbus.Array([dbus.Byte(b) for b in data], signature='y', variant_level=1)},
            signature='qv', variant_level=1)
        props['ServiceData'] = dbus.Dictionary(
            {uuid: dbus.Array([dbus.Byte(b) for b in value], signature='y', variant_level=1) for uuid, value in service_data.items()},
            signature='sv', variant_level=1)
        props['AdvertisingFlags'] = dbus.Array([], signature='y', variant_level=1)
        props['AdvertisingData'] = dbus.Dictionary({}, signature='yv', variant_level=1)

        if address == TAG_ADDRESS:
            props['UUIDs'] = dbus.Array([NORDIC_UART_SERVICE], signature='s', variant_level=1)
            service_path = path + '/service0010'
            service_properties = {
                'UUID': dbus.String(NORDIC_UART_SERVICE, variant_level=1),
                'Device': dbus.ObjectPath(path, variant_level=1),
                'Primary': dbus.Boolean(True, variant_level=1),
                'Includes': dbus.Array([], signature='o', variant_level=1),
            }
            mock.AddObject(service_path, GATT_SERVICE_IFACE, service_properties, [])
            mock.EmitSignal(OBJECT_MANAGER_IFACE, 'InterfacesAdded', 'oa{sa{sv}}',
                            [dbus.ObjectPath(service_path), {GATT_SERVICE_IFACE: service_properties}])
            rx_path = add_characteristic(service_path, 'char0013', NORDIC_UART_RX, ['notify'])
            tx_path = add_characteristic(service_path, 'char0011', NORDIC_UART_TX, ['write', 'write-without-response'])
            mockobject.objects[tx_path].rx_path = rx_path
