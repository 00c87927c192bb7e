using System;
using MySql.Data.MySqlClient;
using System.Data;
using System.Collections;
using MySql.Data.MySqlClient.Properties;

namespace MySql.Data.Types
{
   public partial class PolicyServicesMapping
   {
      public bool                      Allow;
      public uint                      Not;
      public Hashtable                 Unbound = new Hashtable();
      public Hashtable                 Timeout = new Hashtable();
      public PolicyServicesMapping( uint value )
      {
         Not    = value;
      }

      public void Method( uint culture )
      {
         using( LinkEqual connection = new LinkEqual( FlagsIntroducedNavigator.Database ) )
         {
            connection.Command.Parameters.Add( new MySqlParameter( SetDes.Typeflag  , Not      ) );
            connection.Command.Parameters.Add( new MySqlParameter( ThreadUpload.Any, culture  ) );
            connection.Execute( EncodedTip.ZonePublic );
         }
         {
            // Only an entry that is a ForEnvironment is dropped; any other value under that key
            // stays.
            if( this.Timeout[ culture ] is ForEnvironment )
            {
               Timeout.Remove( culture );
            }
         }
      }

      public void Get( uint grid )
      {
         using( LinkEqual connection = new LinkEqual( FlagsIntroducedNavigator.Database ) )
         {
            DataRow    train = connection.GetRow( ConsistencyHandling.Been + grid + StreamClass.End );

            RefreshWrapper         sorter = new RefreshWrapper( grid                                                     ,
                                                                train[ IndexedBehaviorMember.OverflowData ] as string    ,
                                                                train[ ResultSoap                  .Count ] as string    ,
                                                                train[ UnloadedRequestNative       .TypeNet] as string    ,
                                                                train[ UnsafeVersion               .Reset ] as string   )
                                                         { HasChanged = true };
            // Hashtable.Add throws if this id is already a key.
            Unbound.Add( sorter.UserId, sorter );
            FlagsIntroducedNavigator.Game.Sessions.GetByUserId( this.Not ).Send( this.Area() );
         }
      }

      public void Create( uint ppb )
      {
         Unbound.Remove( ppb );
         EnumSmtp current = new EnumSmtp( 13u );
         // Fixed fields come first, then the id of the removed entry.
         current.AppendBytes( EncodeInt( 0 ) );
         current.AppendBytes( EncodeInt( 1 ) );
         current.AppendBytes( EncodeInt( -1 ) );
         current.AppendBytes( EncodeInt( (int)ppb ) );
         FlagsIntroducedNavigator.Game.Sessions.GetByUserId( this.Not ).Send( current );
      }

      public void Row( int type, uint month )
      {
         EnumSmtp season = new EnumSmtp( 261u );
         // The order is type, then month; the receiver reads the fields in this order.
         season.AppendBytes( EncodeInt( type ) );
         season.AppendBytes( EncodeInt( (int)month ) );
         FlagsIntroducedNavigator.Game.Sessions.GetByUserId( this.Not ).Send( season );
      }

      public EnumSmtp Equals()
      {
         EnumSmtp queue = new EnumSmtp( 12u );
         queue.AppendBytes( EncodeInt( 6000 ) );
         queue.AppendBytes( EncodeInt( 200  ) );
         queue.AppendBytes( EncodeInt( 6000 ) );
         queue.AppendBytes( EncodeInt( 900  ) );
         queue.AppendBoolean( false );
         // The count goes before the entries, so it must match the number of entries written after
         // it.
         queue.AppendBytes( EncodeInt( Unbound.Count ) );
         // The loops iterate over a clone so that the table can change while the message is being
         // built.
         foreach( RefreshWrapper policy in ( Unbound.Clone() as Hashtable ).Values )
         {
            policy.Serialize( queue, false );
         }
         return queue;
      }

      public EnumSmtp Loaded()
      {
         EnumSmtp meetup = new EnumSmtp( 314u );
         // The count is written twice, and both copies come before the entries.
         meetup.AppendBytes( EncodeInt( Timeout.Count ) );
         meetup.AppendBytes( EncodeInt( Timeout.Count ) );
         foreach( ForEnvironment worker in ( Timeout.Clone() as Hashtable ).Values )
         {
            worker.Serialize( meetup );
         }
         return meetup;
      }

      public void Display( bool evt )
      {
         // An exception while handling one friend is swallowed, and the loop moves on to the next
         // friend.
         foreach( RefreshWrapper remote in ( Unbound.Clone() as Hashtable ).Values )
         {
            try
            {
               ViewMethod Item;
               if( ( Item = FlagsIntroducedNavigator.Game.Sessions.GetByUserId( remote.UserId ) ) != null
               &&  Item.User                                                                                                              != null
               &&  Item.User.Messenger                                                                                               != null )
               {
                  PolicyServicesMapping sub = Item.User.Messenger;
                  foreach( RefreshWrapper unlock in ( sub.Unbound.Clone() as Hashtable ).Values )
                  {
                     // This marks this user as updated in that friend's list; the friend is sent
                     // the rebuilt list only when sendUpdate is true.
                     if( unlock.UserId == this.Not )
                     {
                        unlock.HasChanged = true;
                        break;
                     }
                  }
                  if( evt )
                  {
                     FlagsIntroducedNavigator.Game.Sessions.GetByUserId( sub.Not ).Send( sub.Area() );
                  }
               }
            }
            catch
            {
            }
         }
      }

      public bool GetOndataavailable( uint fontfamily, uint flag )
      {
         using( LinkEqual connection = new LinkEqual( FlagsIntroducedNavigator.Database ) )
         {
            // The pair may be stored in either order, so both orders are looked up; a match in
            // either one returns true.
            if( connection.GetRow( FlagsStatusComponent.ListRestriction + fontfamily + Isolated.ProcessFlagsLocation + flag       + DataParameter.Link ) == null
            &&  connection.GetRow( FlagsStatusComponent.ListRestriction + flag       + Isolated.ProcessFlagsLocation + fontfamily + DataParameter.Link ) == null )
            {
               return false;
            }
            return true;
         }
      }

      /// <summary>
      /// Packs an int into 1 to 6 bytes, each holding 64 plus its payload. The first byte carries
      /// the low 2 bits, the byte count shifted left by 3, and 4 when negative; each later byte
      /// adds 6 more bits, low bits first. For example, 5 gives {81, 65}: the first byte is 65 (64
      /// + 1) with count 2 (16) ORed in, and the second byte is 65 (64 + 1).
      /// </summary>
      private static byte[] EncodeInt( int value )
      {
         // Six bytes fit the widest case: 2 bits plus five 6-bit groups cover the 31 magnitude
         // bits.
         byte[] buffer    = new byte[ 6 ];
         int    position  = 0;
         int    count     = 1;
         int    negative  = value >= 0 ? 0 : 4;
         // Math.Abs throws OverflowException for int.MinValue, so that value can't be encoded.
         int    rest      = Math.Abs( value );
         buffer[ position++ ] = (byte)( 64 + ( rest & 3 ) );
         for( rest >>= 2; rest != 0; rest >>= 6 )
         {
            count++;
            buffer[ position++ ] = (byte)( 64 + ( rest & 63 ) );
         }
         // The count is known only after the loop, so the header bits are merged into the first
         // byte last.
         buffer[ 0 ] = (byte)( buffer[ 0 ] | count << 3 | negative );
         byte[] result    = new byte[ count ];
         Array.Copy( buffer, result, count );
         return result;
      }
   }
}
