/*
 * Two states a server can be in: Started or Stoppped.
 */
using System;

namespace daldeTra.Core.Bluetooth.Single
{
    public enum EnuServerState
    {
        Started,
        Stoppped
    }
}
