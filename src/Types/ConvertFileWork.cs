/*
 * A Hashtable that is copied from the given table when constructed and can be deactivated once.
 * Dispose calls Deactivate(true), which clears the entries.
 */
using System;
using System.Collections;

namespace MySql.Data.Types
{
  public class ConvertFileWork : Hashtable, IDisposable
  {
    public bool Disposed;

    public ConvertFileWork(Hashtable @params) : base(@params)
    {
      Disposed = false;
    }

    public void Dispose()
    {
      Deactivate(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// After the first call, later calls return at once, so a Deactivate(false) followed by Dispose
    /// never clears the table.
    /// </summary>
    public void Deactivate(bool free)
    {
      if(this.Disposed)
        return;

      Disposed = true;

      if(free)
        this.Clear();
    }
  }
}
