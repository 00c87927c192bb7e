/*
 * Holds one user's friend list and pending requests in memory, reads and writes them through
 * database connections, and builds binary messages for that user's session and for online friends.
 * The Friends and Requests tables are the shared state: AddFriend, RemoveFriend and DeleteRequest
 * change them and then send or persist the change, while the Serialize methods read them. Every
 * loop runs over a Clone of a table, so a change to the table during sending does not break the
 * enumeration. EncodeInt packs each integer written into these messages.
 */
using System;
using MySql.Data.MySqlClient;
using System.Data;
using System.Collections;
using MySql.Data.MySqlClient.Properties;

namespace MySql.Data.Types
{
   public partial class PolicyServicesMapping
   {
      public bool                      HideOnline;
      public uint                      UserId;
      /// <summary>
      /// Keyed by friend user id, each value a RefreshWrapper; AddFriend and RemoveFriend keep it
      /// in step with what the user is sent.
      /// </summary>
      public Hashtable                 Friends = new Hashtable();
      /// <summary>
      /// Keyed by requesting user id; values are read back as ForEnvironment.
      /// </summary>
      public Hashtable                 Requests = new Hashtable();
      public PolicyServicesMapping( uint userId )
      {
         UserId    = userId;
      }

      public void DeleteRequest( uint userId )
      {
         using( LinkEqual connection = new LinkEqual( FlagsIntroducedNavigator.Database ) )
         {
            // Binds the owner's id and the other user's id, so the statement acts on one specific
            // pair.
            connection.Command.Parameters.Add( new MySqlParameter( SetDes.Typeflag  , UserId      ) );
            connection.Command.Parameters.Add( new MySqlParameter( ThreadUpload.Any, userId  ) );
            connection.Execute( EncodedTip.ZonePublic );
         }
         {
            // The entry is removed only when it holds a ForEnvironment; a missing id gives null,
            // fails the test, and leaves the table unchanged.
            if( this.Requests[ userId ] is ForEnvironment )
            {
               Requests.Remove( userId );
            }
         }
      }

      public void AddFriend( uint friendId )
      {
         using( LinkEqual connection = new LinkEqual( FlagsIntroducedNavigator.Database ) )
         {
            // The query text is built by joining strings with friendId.
            DataRow    row = connection.GetRow( ConsistencyHandling.Been + friendId + StreamClass.End );

            RefreshWrapper         friend = new RefreshWrapper( friendId                                                     ,
                                                                row[ IndexedBehaviorMember.OverflowData ] as string    ,
                                                                row[ ResultSoap                  .Count ] as string    ,
                                                                row[ UnloadedRequestNative       .TypeNet] as string    ,
                                                                row[ UnsafeVersion               .Reset ] as string   )
                                                         { HasChanged = true };
            // Hashtable.Add throws on a key already present, so adding an existing friend throws.
            Friends.Add( friend.UserId, friend );
            FlagsIntroducedNavigator.Game.Sessions.GetByUserId( this.UserId ).Send( this.SerializeUpdate() );
         }
      }

      public void RemoveFriend( uint friendId )
      {
         // Removing an id that is not present does nothing, but the removal message is still sent.
         Friends.Remove( friendId );
         EnumSmtp message = new EnumSmtp( 13u );
         message.AppendBytes( EncodeInt( 0 ) );
         message.AppendBytes( EncodeInt( 1 ) );
         message.AppendBytes( EncodeInt( -1 ) );
         message.AppendBytes( EncodeInt( (int)friendId ) );
         FlagsIntroducedNavigator.Game.Sessions.GetByUserId( this.UserId ).Send( message );
      }

      public void SendError( int code, uint friendId )
      {
         EnumSmtp message = new EnumSmtp( 261u );
         message.AppendBytes( EncodeInt( code ) );
         message.AppendBytes( EncodeInt( (int)friendId ) );
         FlagsIntroducedNavigator.Game.Sessions.GetByUserId( this.UserId ).Send( message );
      }

      /// <summary>
      /// The four integers and the false flag are written before the count, and every friend
      /// follows in the same message.
      /// </summary>
      public EnumSmtp SerializeFriends()
      {
         EnumSmtp message = new EnumSmtp( 12u );
         message.AppendBytes( EncodeInt( 6000 ) );
         message.AppendBytes( EncodeInt( 200  ) );
         message.AppendBytes( EncodeInt( 6000 ) );
         message.AppendBytes( EncodeInt( 900  ) );
         message.AppendBoolean( false );
         message.AppendBytes( EncodeInt( Friends.Count ) );
         foreach( RefreshWrapper friend in ( Friends.Clone() as Hashtable ).Values )
         {
            friend.Serialize( message, false );
         }
         return message;
      }

      public EnumSmtp SerializeRequests()
      {
         EnumSmtp message = new EnumSmtp( 314u );
         // The request count is written twice in a row, before the requests themselves.
         message.AppendBytes( EncodeInt( Requests.Count ) );
         message.AppendBytes( EncodeInt( Requests.Count ) );
         foreach( ForEnvironment request in ( Requests.Clone() as Hashtable ).Values )
         {
            request.Serialize( message );
         }
         return message;
      }

      /// <summary>
      /// Failures for one friend are swallowed by the empty catch, so the remaining friends are
      /// still processed.
      /// </summary>
      public void NotifyFriends( bool sendUpdate )
      {
         foreach( RefreshWrapper friend in ( Friends.Clone() as Hashtable ).Values )
         {
            try
            {
               ViewMethod friendSession;
               // Only friends with a session, a user and a messenger are touched; offline friends
               // are skipped.
               if( ( friendSession = FlagsIntroducedNavigator.Game.Sessions.GetByUserId( friend.UserId ) ) != null
               &&  friendSession.User                                                                                                              != null
               &&  friendSession.User.Messenger                                                                                               != null )
               {
                  PolicyServicesMapping friendMessenger = friendSession.User.Messenger;
                  foreach( RefreshWrapper entry in ( friendMessenger.Friends.Clone() as Hashtable ).Values )
                  {
                     // This marks this user as updated in that friend's list; the friend is sent
                     // the rebuilt list only when sendUpdate is true.
                     if( entry.UserId == this.UserId )
                     {
                        entry.HasChanged = true;
                        break;
                     }
                  }
                  if( sendUpdate )
                  {
                     FlagsIntroducedNavigator.Game.Sessions.GetByUserId( friendMessenger.UserId ).Send( friendMessenger.SerializeUpdate() );
                  }
               }
            }
            catch
            {
            }
         }
      }

      /// <summary>
      /// Looks up a row for the pair in both orders and returns true if either exists. It uses its
      /// two arguments, not this object's UserId.
      /// </summary>
      public bool AreFriends( uint userId, uint otherId )
      {
         using( LinkEqual connection = new LinkEqual( FlagsIntroducedNavigator.Database ) )
         {
            if( connection.GetRow( FlagsStatusComponent.ListRestriction + userId + Isolated.ProcessFlagsLocation + otherId       + DataParameter.Link ) == null
            &&  connection.GetRow( FlagsStatusComponent.ListRestriction + otherId       + Isolated.ProcessFlagsLocation + userId + DataParameter.Link ) == null )
            {
               return false;
            }
            return true;
         }
      }

      /// <summary>
      /// The first byte holds the low 2 bits of the magnitude at bits 0-1, the sign at bit 2, and
      /// the byte count at bits 3-5; each later byte carries 6 more bits, plus 64. For 5: 64+1=65,
      /// then 5&gt;&gt;2=1 gives a second byte 65, count 2, so the first byte is 65|16=81 and the
      /// result is {81,65}. For 0 the result is the single byte 72; for -1 it is 77.
      /// </summary>
      private static byte[] EncodeInt( int value )
      {
         byte[] buffer    = new byte[ 6 ];
         int    position  = 0;
         int    count     = 1;
         int    negative  = value >= 0 ? 0 : 4;
         int    rest      = Math.Abs( value );
         buffer[ position++ ] = (byte)( 64 + ( rest & 3 ) );
         for( rest >>= 2; rest != 0; rest >>= 6 )
         {
            count++;
            buffer[ position++ ] = (byte)( 64 + ( rest & 63 ) );
         }
         buffer[ 0 ] = (byte)( buffer[ 0 ] | count << 3 | negative );
         byte[] result    = new byte[ count ];
         Array.Copy( buffer, result, count );
         return result;
      }
   }
}
