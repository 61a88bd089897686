/*
 * Shares one device connection per device hash through a static, reference-counted pool. The first
 * instance for a hash runs the connect function and registers itself. Later instances only raise
 * the count. Each Dispose lowers it until the last holder runs the disconnect action.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IxdaTor.TimeAndAttendance.Core.SATC;

namespace IxdaTor.TimeAndAttendance.Core
{

  internal class DeviceConnection : IDisposable
  {

    /// <summary>
    /// Keyed by device hash; the SingleOrDefault lookups expect at most one entry per hash.
    /// </summary>
    private static readonly IList<ConnectionPoolItem> ConnectionPool = new List<ConnectionPoolItem>();

    private readonly ulong DeviceHash;
    private readonly Func<DeviceOperationResult> DisconnectAction;
    public DeviceOperationResult OperationResult { get; }

    public DeviceConnection( Device device, Func<DeviceOperationResult> connectionFunc, Func<DeviceOperationResult> disconnectAction)
    {
      DeviceHash = device.Hash;
      var poolItem = ConnectionPool.SingleOrDefault( o => o.DeviceHash == device.Hash );

      if( poolItem == null )
      {
        DisconnectAction = disconnectAction;
        // Only a successful connect is pooled, so a failed instance leaves no entry, and its
        // Dispose usually finds nothing to release.
        OperationResult = connectionFunc();

        if( OperationResult.IsSuccess )
          ConnectionPool.Add( new ConnectionPoolItem( DeviceHash, this ) );
      }
      else
      {
        poolItem.Count++;
        DisconnectAction = disconnectAction;
        // Reuses the open connection without calling connectionFunc, so a third instance for the
        // same hash just raises Count from 2 to 3.
        OperationResult = DeviceOperationResult.Success;
      }
    }

    public void Dispose()
    {
      var poolItem = ConnectionPool.SingleOrDefault( o => o.DeviceHash == DeviceHash );

      if( poolItem != null )
      {
        // The disconnect runs only for the last holder; with Count 3, Dispose just lowers it to 2.
        if( poolItem.Count == 1 && DisconnectAction().IsSuccess )
          ConnectionPool.Remove( poolItem );
        else
          poolItem.Count--;
      }
    }

    private class ConnectionPoolItem
    {
      public ulong DeviceHash { get; }

      public int Count { get; set; }

      public DeviceConnection DeviceConnection { get; }

      public ConnectionPoolItem( ulong deviceHash, DeviceConnection deviceConnection ) {
        Count = 1;
        DeviceConnection = deviceConnection;
        DeviceHash = deviceHash;
      }
    }

  }

}
