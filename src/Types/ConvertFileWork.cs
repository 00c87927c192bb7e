/*
 * Wraps a copy of a Hashtable that can be switched off once. Valid starts false and becomes true
 * on the first Deactivate. Later calls return at once, so the table is cleared at most one time.
 */
using System;
using System.Collections;

namespace MySql.Data.Types
{
  public class ConvertFileWork : Hashtable, IDisposable
  {
    public bool Valid;

    public ConvertFileWork(Hashtable @params) : base(@params)
    {
      Valid = false;
    }

    public void Dispose()
    {
      Deactivate(true);
      GC.SuppressFinalize(this);
    }

    public void Deactivate(bool free)
    {
      if(this.Valid)
        return;

      Valid = true;

      // With free false the entries stay, but Valid still turns true, so a later Dispose will not
      // clear them.
      if(free)
        this.Clear();
    }
  }
}
