/*
 * Runs a two-party exchange inside one room: each user gets a GenericView side holding their items
 * and acceptance flag. The constructor announces the exchange to both users. SendOffers and
 * ClearAccepted touch the sides only while holding a lock taken with a zero wait, so contention
 * throws instead of blocking. SendToAll delivers each built message to whichever side still has a
 * session, and EncodeWireInt supplies the variable-length integer encoding used in every payload.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using MySql.Data.MySqlClient.Properties;
using MySql.Data.MySqlClient;

namespace MySql.Data.Types
{
  public partial class TraceMailSurrogate
  {
    /// <summary>
    /// Index 0 is built for FirstUserId and index 1 for SecondUserId; lookups skip null entries.
    /// </summary>
    public GenericView[] Sides;
    public int Stage;
    public uint RoomId;
    public uint FirstUserId;
    public uint SecondUserId;

    /// <summary>
    /// Stage starts at 1. A unit gets the ListWindows status only if it lacks one, and only then is
    /// flagged for update.
    /// </summary>
    public TraceMailSurrogate(uint firstUserId, uint secondUserId, uint roomId)
    {
      this.FirstUserId = firstUserId;
      this.SecondUserId = secondUserId;
      this.Sides = new GenericView[]
      {
        new GenericView( firstUserId, roomId ),
        new GenericView( secondUserId, roomId )
      };
      this.Stage = 1;
      this.RoomId = roomId;
      foreach ( GenericView side in this.Sides )
      {
        if ( side.GetUnit().Statuses.ContainsKey( Bar.ListWindows ) == false )
        {
          side.GetUnit().Statuses[ Bar.ListWindows ] = ArgsEnumerator.Builder;
          side.GetUnit().NeedsUpdate = true;
        }
      }
      // Message 104 carries each user id followed by true, in first-then-second order.
      EnumSmtp message = new EnumSmtp( 104u );
      message.AppendBytes( EncodeWireInt( ( int ) firstUserId ) );
      message.AppendBoolean( true );
      message.AppendBytes( EncodeWireInt( ( int ) secondUserId ) );
      message.AppendBoolean( true );
      this.SendToAll( message );
    }

    /// <summary>
    /// A linear scan that matches the first non-null side with this user id; GetSide uses the same
    /// scan and returns null when nothing matches.
    /// </summary>
    public bool HasUser( uint userId )
    {
      for ( int index = 0; index < this.Sides.Length; index++ )
      {
        if ( this.Sides[ index ] != null && this.Sides[ index ].UserId == userId )
          return true;
      }
      return false;
    }

    public GenericView GetSide( uint userId )
    {
      for ( int index = 0; index < this.Sides.Length; index++ )
      {
        if ( this.Sides[ index ] != null && this.Sides[ index ].UserId == userId )
          return this.Sides[ index ];
      }
      return null;
    }

    /// <summary>
    /// A side whose user has no session is skipped silently, so a user who has left simply misses
    /// the message.
    /// </summary>
    public void SendToAll( EnumSmtp message )
    {
      if ( this.Sides != null )
      {
        for ( int index = 0; index < this.Sides.Length; index++ )
        {
          GenericView side = this.Sides[ index ];
          if ( side != null )
          {
            ViewMethod session = FlagsIntroducedNavigator.Game.Sessions.GetByUserId( side.UserId );
            if ( session != null )
            {
              FlagsIntroducedNavigator.Game.Sessions.GetByUserId( side.UserId ).Send( message );
            }
          }
        }
      }
    }

    /// <summary>
    /// Clears acceptance on both sides under the Sides lock.
    /// </summary>
    public void ClearAccepted()
    {
      InheritanceDownTask sidesLock = AcquireLock( this.Sides );
      try
      {
        foreach ( GenericView side in this.Sides )
        {
          side.Accepted = false;
        }
      }
      finally
      {
        sidesLock.Dispose();
      }
    }

    public void SendOffers()
    {
      // The message object is created before the lock is taken and sent only after both locks are
      // disposed, so no send happens while the lock is held.
      EnumSmtp message = new EnumSmtp( 108u );
      InheritanceDownTask sidesLock = AcquireLock( this.Sides );
      try
      {
        for ( int index = 0; index < this.Sides.Length; index++ )
        {
          GenericView side;
          if ( ( side = this.Sides[ index ] ) != null )
          {
            // Per side the layout is: user id, item count, then one record per item.
            message.AppendBytes( EncodeWireInt( ( int ) side.UserId ) );
            // The items lock is taken while the outer Sides lock is still held; keep this
            // Sides-then-items order wherever both are taken. The count is read under it too.
            InheritanceDownTask itemsLock = AcquireLock( side.Items );
            try
            {
              message.AppendBytes( EncodeWireInt( side.Items.Count ) );
              foreach ( EffectsQuoter item in side.Items )
              {
                message.AppendBytes( EncodeWireInt( ( int ) item.Id ) );
                // The kind text is the definition's type character, lower-cased.
                string kind = FlagsIntroducedNavigator.Game.Definitions.GetDefinition( item.DefinitionId ).Type.ToString().ToLower();
                message.AppendRawText( kind, FlagsIntroducedNavigator.Encoding );
                message.Body.Add( 2 );
                message.AppendBytes( EncodeWireInt( ( int ) item.Id ) );
                message.AppendBytes( EncodeWireInt( FlagsIntroducedNavigator.Game.Definitions.GetDefinition( item.DefinitionId ).SpriteId ) );
                message.AppendBoolean( true );
                message.AppendBoolean( true );
                message.AppendRawText( ArgsEnumerator.Builder, FlagsIntroducedNavigator.Encoding );
                message.Body.Add( 2 );
                message.AppendBoolean( false );
                message.AppendBoolean( false );
                message.AppendBoolean( false );
                // Only items whose definition type is 's' get a trailing -1 integer, so record
                // length varies by type.
                if ( FlagsIntroducedNavigator.Game.Definitions.GetDefinition( item.DefinitionId ).Type == 's' )
                {
                  message.AppendBytes( EncodeWireInt( -1 ) );
                }
              }
            }
            finally
            {
              itemsLock.Dispose();
            }
          }
        }
      }
      finally
      {
        sidesLock.Dispose();
      }
      this.SendToAll( message );
    }

    /// <summary>
    /// Null sides are ignored. With every side null, or every side accepted, the result is true.
    /// </summary>
    public bool AllAccepted()
    {
      for ( int index = 0; index < this.Sides.Length; index++ )
      {
        if ( this.Sides[ index ] != null && this.Sides[ index ].Accepted == false )
          return false;
      }
      return true;
    }

    /// <summary>
    /// The zero timeout makes this a non-blocking attempt: if another thread holds the monitor,
    /// AnchorCryptoFind is thrown at once.
    /// </summary>
    private static InheritanceDownTask AcquireLock( object target )
    {
      InheritanceDownTask handle = new InheritanceDownTask( target );
      if ( !Monitor.TryEnter( target, TimeSpan.FromSeconds( 0d ) ) )
        throw new AnchorCryptoFind();
      return handle;
    }

    /// <summary>
    /// The first byte holds the low 2 bits, the sign flag (4) and the byte count shifted left by 3.
    /// Each later byte holds 6 more bits, with 64 added to every byte. Example: 5 gives 65, then
    /// 65, and the first byte becomes 65|16, so the result is [81, 65]. For 0 the result is [72].
    /// Math.Abs throws OverflowException for int.MinValue.
    /// </summary>
    private static byte[] EncodeWireInt( int value )
    {
      // Six bytes is enough for 2 + 5×6 bits, which covers any non-negative int.
      byte[] buffer = new byte[ 6 ];
      int position = 0;
      int length = 1;
      int negative = value < 0 ? 4 : 0;
      int remaining = Math.Abs( value );
      buffer[ position++ ] = ( byte ) ( 64 + ( remaining & 3 ) );
      remaining >>= 2;
      while ( remaining != 0 )
      {
        length++;
        buffer[ position++ ] = ( byte ) ( 64 + ( remaining & 63 ) );
        remaining >>= 6;
      }
      buffer[ 0 ] = ( byte ) ( buffer[ 0 ] | length << 3 | negative );
      byte[] result = new byte[ length ];
      Array.Copy( buffer, result, length );
      return result;
    }
  }
}
