/*
 * Text constants, each a public static string in its own static class: SQL statements and
 * statement fragments, column and key names, hint, progress and console texts, and short tokens.
 * The fragments are meant to be joined by concatenation. A prefix that ends in an open quote, such
 * as CellKey.ArgumentItems, takes a value and then a suffix that closes the quote, such as
 * DataParameter.Link. RightHandle reads ToolTray.Isolation, Bar.ListWindows and
 * RestrictionClipboard.Culture. The fields are not readonly, so a reassignment at run time changes
 * the text for every reader.
 */
namespace MySql.Data.Types
{
    public static class AccessibleElement
    {
        public static string Content = "x";
    }
    public static class AclType
    {
        /// <summary>
        /// A progress text. Others of its kind, such as Attributes.NameOff and
        /// ImageExpression.Shared, also end in three dots.
        /// </summary>
        public static string Disp = "Loading bans...";
    }
    public static class AddressGroup
    {
        public static string Config = "Quests earn you activity points.";
    }
    public static class ArgsExpression
    {
        public static string Volatile = "race";
    }
    public static class AssemblyEventExpression
    {
        public static string Path = ":'(";
    }
    public static class AssemblyNodeCollection
    {
        public static string Apmstandby = "public_name";
    }
    public static class AttributeEntry
    {
        public static string Title = "Click furniture to use it.";
    }
    public static class AttributeServerWritten
    {
        /// <summary>
        /// Closes one quoted value and opens the next, so values joined after a prefix that ends in
        /// a quote each stay inside their own quotes.
        /// </summary>
        public static string TypeAssign = "', '";
    }
    public static class Attributes
    {
        public static string NameOff = "Building the catalogue cache...";
    }
    public static class BackgroundOrientationResource
    {
        public static string SharedBarrier = "Drag furniture from your inventory to place it.";
    }
    public static class Bar
    {
        /// <summary>
        /// RightHandle.GetInvoke passes this to Interface on both units of a trade that ends, then
        /// sets Bounds so the next cycle sends their status.
        /// </summary>
        public static string ListWindows = "trd";
    }
    public static class BaseSatelliteProvider
    {
        public static string HorizCbegin = "value";
    }
    public static class BeginMenu
    {
        /// <summary>
        /// A lone quote that closes a value joined after a prefix such as CellKey.ArgumentItems.
        /// </summary>
        public static string Pinned = "'";
    }
    public static class BoolCookie
    {
        public static string Scheme = "An unhandled exception stopped the server.";
    }
    public static class ButtonView
    {
        public static string DoneBits = "club_buy";
    }
    public static class ByteRaw
    {
        /// <summary>
        /// The moderator id goes after the open quote, and then a text that closes the quote must
        /// follow.
        /// </summary>
        public static string Consumer = "UPDATE moderation_tickets SET status = 'picked', moderator_id = '";
    }
    public static class CaptureAttribute
    {
        public static string TrackComplexregion = "club";
    }
    public static class CellKey
    {
        public static string ArgumentItems = "UPDATE items SET room_id = '";
    }
    public static class CodeDereferenced
    {
        /// <summary>
        /// Ends in a space so the definition id can follow directly.
        /// </summary>
        public static string Fill = "Could not load furniture definition ";
    }
    public static class CompatibleCallbackManager
    {
        public static string GradientContainer = "SELECT * FROM rooms WHERE owner = @name ORDER BY id";
    }
    public static class ConsistencyHandling
    {
        /// <summary>
        /// One user's details, with last_online as formatted text or an empty string when
        /// login_time is 0. The user id follows the open quote, and a closing text must end it.
        /// </summary>
        public static string Been = "SELECT friend.id, friend.username, friend.look, friend.motto, IF(info.login_time > 0, FROM_UNIXTIME(info.login_time, '%Y-%m-%d %H:%i'), '') AS last_online FROM users friend LEFT JOIN user_info info ON info.user_id = friend.id WHERE friend.id = '";
    }
    public static class ConstantGridArgs
    {
        /// <summary>
        /// A key prefix ending in an underscore, like SwitchEntry.Entry, Error.Ready and
        /// UtilCodeExpression.ScaleProvider.
        /// </summary>
        public static string StyleReceive = "goldbar_";
    }
    public static class ContextBlockOperator
    {
        public static string Objects = "item_type";
    }
    public static class ContextSingle
    {
        public static string ListMode = "=(";
    }
    public static class ControlCalendar
    {
        public static string ChunkDmpaper = "expire";
    }
    public static class ConvTaskMap
    {
        public static string Cbem = "Change your look in the wardrobe.";
    }
    public static class ConversionSer
    {
        public static string Hotkey = ".0";
    }
    public static class DataAuto
    {
        public static string DataSchannel = "allow_marketplace_sell";
    }
    public static class DataElement
    {
        public static string StateParameters = "Pets grow as they get respect and food.";
    }
    public static class DataParameter
    {
        /// <summary>
        /// Closes a quoted value and keeps the statement to one row. Horizontal.Handles holds the
        /// same text in a separate field, so changing one leaves the other as it was.
        /// </summary>
        public static string Link = "' LIMIT 1";
    }
    public static class DebuggerPartMessage
    {
        public static string InfoRet = "INSERT INTO marketplace_offers (item_id, furniture_id, user_id, asking_price, total_price, public_name, sprite_id, item_type, timestamp, extra_data) VALUES ('";
    }
    public static class DelegateEncodedData
    {
        public static string State = "_";
    }
    public static class DescriptionTrust
    {
        /// <summary>
        /// Needs the user id and a closing quote, and returns one row per user_ignores entry.
        /// </summary>
        public static string PipeUser = "SELECT ignored_id FROM user_ignores WHERE user_id = '";
    }
    public static class DiffieItem
    {
        /// <summary>
        /// As a suffix it limits a statement to rows whose left_at is still 0. After
        /// OptionsParserWindows.CollectionName it therefore ends only open visits, and a visit
        /// already ended keeps its first leaving time.
        /// </summary>
        public static string Codepage = "' AND left_at = 0";
    }
    public static class Double
    {
        /// <summary>
        /// Inside MySql.Data.Types the bare name Double means this class rather than System.Double,
        /// so code there writes double or global::System.Double for numbers.
        /// </summary>
        public static string ObjectHeight = "4";
    }
    public static class DropEnumerator
    {
        public static string PartIndex = "Add friends to see when they are online.";
    }
    public static class Edit
    {
        public static string NullBitmap = "club";
    }
    public static class Element
    {
        public static string TipRect = "Open the navigator to find a room.";
    }
    public static class EncodedTip
    {
        public static string ZonePublic = "DELETE FROM messenger_requests WHERE receiver_id = @user_id AND sender_id = @sender_id LIMIT 1";
    }
    public static class EncoderState
    {
        public static string Spin = "nutrition";
    }
    public static class End
    {
        public static string Alice = "allow_gift";
    }
    public static class EntryAddress
    {
        public static string MajorSource = "frontpage";
    }
    public static class EntryGrid
    {
        public static string SizeRemote = "spaces";
    }
    public static class EntryInfo
    {
        /// <summary>
        /// Once the user id and a closing quote are joined, the statement deletes every item row of
        /// that user, since it has no LIMIT.
        /// </summary>
        public static string BrushSection = "DELETE FROM items WHERE user_id = '";
    }
    public static class EntryInfoPipe
    {
        public static string Protocol = "volume";
    }
    public static class EntrySection
    {
        public static string MappingLog = "recycler";
    }
    public static class EnumerableAttributeStyle
    {
        /// <summary>
        /// A user_pets column that RightHandle.Save writes, as it also writes EncoderState.Spin,
        /// SecurityCommonParameters.MapControl and WindowposCache.Owner.
        /// </summary>
        public static string SizeDescription = "experience";
    }
    public static class Error
    {
        public static string Ready = "room_";
    }
    public static class ErrorTreeNet
    {
        public static string KeySpi = "', @extra_data)";
    }
    public static class EventFlagsEnumerable
    {
        public static string Own = "color";
    }
    public static class EventHebrew
    {
        public static string Nocloseprocess = "message";
    }
    public static class EventMatch
    {
        public static string Sync = "Loading achievements...";
    }
    public static class EventThread
    {
        public static string Read = "mod_info";
    }
    public static class FitRight
    {
        public static string WebNative = "reason";
    }
    public static class FlagsStatusComponent
    {
        /// <summary>
        /// Finds a friendship in one direction only. Isolated.ProcessFlagsLocation adds the second
        /// id, so a pair stored the other way round is not matched.
        /// </summary>
        public static string ListRestriction = "SELECT * FROM messenger_friendships WHERE user_one_id = '";
    }
    public static class FormsAssembly
    {
        public static string Measure = "UPDATE users SET volume = @volume WHERE id = @user_id LIMIT 1";
    }
    public static class ForwardedCellAssembly
    {
        public static string Emf = "SELECT * FROM users WHERE username = @username LIMIT 1";
    }
    public static class FtpOrientation
    {
        public static string Font = "Hello everyone!";
    }
    public static class GridEntry
    {
        public static string AllowDisplay = "Have fun and be kind.";
    }
    public static class GridTokenKey
    {
        public static string Auto = "Loading furniture definitions...";
    }
    public static class HeaderQueryStream
    {
        public static string VersionTabs = "user";
    }
    public static class HelperMetadata
    {
        public static string EventFailed = "pets";
    }
    public static class HintBindingDelegate
    {
        public static string ListCsidl = "stack_height";
    }
    public static class Horizontal
    {
        /// <summary>
        /// Same text as DataParameter.Link.
        /// </summary>
        public static string Handles = "' LIMIT 1";
    }
    public static class HorizontalDsa
    {
        public static string NumStack = "Timed rewards";
    }
    public static class HtmlConverter
    {
        public static string Fail = "offer_id";
    }
    public static class HtmlTimeStart
    {
        public static string TabNon = ":s";
    }
    public static class IdentityMetadataBase
    {
        public static string Light = "extra_data";
    }
    public static class ImageExpression
    {
        public static string Shared = "Shutting down...";
    }
    public static class InfoCodeException
    {
        public static string Root = "Put five items in the recycler to win a prize.";
    }
    public static class InformationMismatchArray
    {
        public static string Num = "Navigator cache:";
    }
    public static class Instantiation
    {
        public static string Name = "quest";
    }
    public static class InvokeRow
    {
        public static string ImeDblclk = "Type in the chat bar and press enter to talk.";
    }
    public static class Isolated
    {
        /// <summary>
        /// Closes the first id's quote and opens the second in a friendship lookup; a closing text
        /// such as DataParameter.Link must end it.
        /// </summary>
        public static string ProcessFlagsLocation = "' AND user_two_id = '";
    }
    public static class ItemHandleReplacement
    {
        public static string Down = "A room can hold only one dimmer.";
    }
    public static class LocalAlgorithm
    {
        public static string SizePrevious = "Buy furniture in the catalogue.";
    }
    public static class LongData
    {
        public static string Web = "public";
    }
    public static class Map
    {
        public static string Cycle = "credits";
    }
    public static class MatrixFrame
    {
        public static string Proc = "SELECT * FROM marketplace_offers WHERE user_id = '";
    }
    public static class MetafileHandle
    {
        /// <summary>
        /// Sets an absolute balance, so the joined value must be the full new amount, not a change.
        /// SuppressCyclical.NetImage, by contrast, subtracts inside the database.
        /// </summary>
        public static string Visual = "UPDATE users SET credits = '";
    }
    public static class MethodsCspCode
    {
        public static string DescrResources = "Recycled items are gone for good.";
    }
    public static class MethodsIntegerKey
    {
        public static string Lic = "reward_points";
    }
    public static class OptionsParserWindows
    {
        /// <summary>
        /// Stamps the leaving time with the database clock; a room id and a closing text such as
        /// DiffieItem.Codepage follow.
        /// </summary>
        public static string CollectionName = "UPDATE room_visits SET left_at = UNIX_TIMESTAMP() WHERE room_id = '";
    }
    public static class PageEvent
    {
        public static string ListCross = "Call for help if someone bothers you.";
    }
    public static class PanelProperty
    {
        public static string GridObj = "frontpage3";
    }
    public static class ParallelType
    {
        public static string High = "identity";
    }
    public static class ParseMembership
    {
        public static string Prop = "pets2";
    }
    public static class PrecannedExpression
    {
        public static string Description = "Sell furniture you do not need on the marketplace.";
    }
    public static class PreferredOriginal
    {
        public static string Calendar = "z";
    }
    public static class PropertyMcmEvent
    {
        public static string Inactive = "Click the floor to walk there.";
    }
    public static class ProtocolList
    {
        public static string PropertyCell = "Give respect to the people you like.";
    }
    public static class ProviderEntryContext
    {
        public static string Query = "social";
    }
    public static class ProxyTrackerTool
    {
        public static string Needed = ":)";
    }
    public static class RendererNull
    {
        public static string TimeoutCert = "can_sit";
    }
    public static class ResourceEventItem
    {
        public static string Ofn = "room_id";
    }
    public static class RestrictionClipboard
    {
        /// <summary>
        /// RightHandle.Participant puts this before "w=" to check and rebuild wall places. It cuts
        /// the numbers out with Substring(3), which works only while this text is one character
        /// long.
        /// </summary>
        public static string Culture = ":";
    }
    public static class RuntimeBuilderSta
    {
        public static string NamesInvalid = "y";
    }
    public static class ScrollRuntimePath
    {
        public static string PartPressed = "trophies";
    }
    public static class SearchCacheValidate
    {
        public static string FlagsWindow = "catalog_spaces_header";
    }
    public static class SecurityAggregation
    {
        public static string Uncheckeddisabled = "created_at";
    }
    public static class SecurityCommonParameters
    {
        public static string MapControl = "energy";
    }
    public static class ServerWrapper
    {
        /// <summary>
        /// Matches a friendship whether the user is in user_one_id or user_two_id, and takes the
        /// other id as the friend. It ends without a quote, so the numeric id is joined bare.
        /// </summary>
        public static string CannotOut = "SELECT friend.id, friend.username, friend.look, friend.motto, IF(info.login_time > 0, FROM_UNIXTIME(info.login_time, '%Y-%m-%d %H:%i'), '') AS last_online FROM messenger_friendships pair JOIN users me ON me.id IN (pair.user_one_id, pair.user_two_id) JOIN users friend ON friend.id IN (pair.user_one_id, pair.user_two_id) AND friend.id <> me.id LEFT JOIN user_info info ON info.user_id = friend.id WHERE me.id = ";
    }
    public static class SizeListResolver
    {
        /// <summary>
        /// Reads only bans whose expire is after the joined value, which a closing quote must
        /// follow.
        /// </summary>
        public static string Guid = "SELECT * FROM bans WHERE expire > '";
    }
    public static class SoapNative
    {
        public static string Capture = "#FEFEFE";
    }
    public static class SorterEventManager
    {
        public static string CodeError = "Redeem a voucher code here:";
    }
    public static class SourceCsp
    {
        public static string CellOut = "ban_type";
    }
    public static class StackMemberFactory
    {
        public static string NameValid = "UPDATE rooms SET score = '";
    }
    public static class StateUser
    {
        /// <summary>
        /// Returns four columns in a fixed order that readers taking them by index depend on; the
        /// user id is joined without quotes.
        /// </summary>
        public static string TypeofGuid = "SELECT effect_id, duration, is_activated, activated_at FROM user_effects WHERE user_id = ";
    }
    public static class StripRuleCommand
    {
        public static string PrevAll = "Trade furniture with the people in your room.";
    }
    public static class StyleCallbackAttribute
    {
        public static string Access = "marketplace";
    }
    public static class SuppressCyclical
    {
        /// <summary>
        /// Subtracts one from the stored value inside the database, so no current count is read
        /// first; the statement subtracts even when the value is at zero.
        /// </summary>
        public static string NetImage = "UPDATE users SET daily_respect_points = daily_respect_points - 1 WHERE id = '";
    }
    public static class SwitchEntry
    {
        public static string Entry = "coin_";
    }
    public static class TextAssembly
    {
        public static string File = "room";
    }
    public static class ThreadUpload
    {
        public static string Any = "sender_id";
    }
    public static class TimerRangeCollection
    {
        public static string Microsoft = "user_id";
    }
    public static class ToolTray
    {
        /// <summary>
        /// RightHandle.Load counts a dimmer preset's background_only as true only when its text
        /// equals this. RightHandle.Brush writes it as an item's state when a trigger lights up.
        /// </summary>
        public static string Isolation = "1";
    }
    public static class ToolWindows
    {
        public static string Anonymous = "catalog_marketplace_header";
    }
    public static class TopData
    {
        /// <summary>
        /// Selects every column, so readers that take values by position follow the table's column
        /// order.
        /// </summary>
        public static string KeyBounds = "SELECT * FROM achievements";
    }
    public static class TypeAttribute
    {
        /// <summary>
        /// Removes only the pair stored with the friend's id first; a pair stored the other way
        /// round is left in place.
        /// </summary>
        public static string ClassMiddle = "DELETE FROM messenger_friendships WHERE user_one_id = @friend_id AND user_two_id = @user_id LIMIT 1";
    }
    public static class TypeList
    {
        public static string Script = ">:(";
    }
    public static class TypeManagedMap
    {
        public static string Flag = "', @public_name, '";
    }
    public static class TypeVardescAttribute
    {
        /// <summary>
        /// RightHandle.Letter, given this kind, counts the room's items whose lowercased
        /// interaction name equals it and returns 1 minus that count: 1 with none, 0 with one.
        /// </summary>
        public static string Close = "dimmer";
    }
    public static class UnsafeVersion
    {
        /// <summary>
        /// The alias that ConsistencyHandling.Been and ServerWrapper.CannotOut give their formatted
        /// login time.
        /// </summary>
        public static string Reset = "last_online";
    }
    public static class UtilCodeExpression
    {
        public static string ScaleProvider = "tip_";
    }
    public static class ValidatorReferenceSet
    {
        public static string Threshold = "unkickable";
    }
    public static class ValidatorSet
    {
        public static string SoapMethod = "marketplace_own_items";
    }
    public static class ValueManager
    {
        public static string Table = "shout";
    }
    public static class View
    {
        public static string Supported = "UPDATE users SET motto = @motto WHERE id = '";
    }
    public static class WindowposCache
    {
        public static string Owner = "respect";
    }
}
namespace MySql.Data.Types
{
    public static class ReqresizeEvidence
    {
        /// <summary>
        /// Stays null until code assigns a dictionary, so reading it before then throws
        /// NullReferenceException.
        /// </summary>
        public static System.Collections.Generic.Dictionary<string, int> Icons;
    }
}
