/*
 * Defines a disposable type whose Dispose releases nothing and which holds no state.
 */
using System;

namespace RemoteInspection.VM
{
    public class DeleteFiles : IDisposable
    {
      public void Dispose()
        {

        }
    }
}
