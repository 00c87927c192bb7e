namespace MySql.Data.MySqlClient.Properties
{
    public static class AbortEnumerator
    {
        public static string Handle = "HH";
    }
    public static class AreSizingHandler
    {
        public static string ColorSnow = "J";
    }
    public static class ArgsAsync
    {
        public static string Currency = ", '";
    }
    public static class ArgsPlatform
    {
        public static string PathDrop = "UPDATE users SET look = @look, gender = @gender WHERE id = '";
    }
    public static class ArgumentRegexStable
    {
        public static string ObjItem = "0";
    }
    public static class AssemblyInvalidCompressed
    {
        public static string Line = "DELETE FROM room_rights WHERE ";
    }
    public static class AttributeCachedSecurity
    {
        public static string Initially = "')";
    }
    public static class AttributeRuntime
    {
        public static string Ttm = "tv";
    }
    public static class AttributeSelected
    {
        public static string ItemDependent = ":p";
    }
    public static class BaseReadType
    {
        public static string Transacted = "' LIMIT 1; UPDATE user_info SET login_time = '";
    }
    public static class BoxConvention
    {
        public static string FromPrinted = "UPDATE users SET respect_given = respect_given + 1 WHERE id = '";
    }
    public static class CallbackSorter
    {
        public static string RidOptions = "log_chat";
    }
    public static class CertItemCell
    {
        public static string LeftVft = "bottle";
    }
    public static class ChangeEventCollection
    {
        public static string FileValue = ":d";
    }
    public static class Class
    {
        public static string ProtocolHeaders = "o.o";
    }
    public static class CollectionCode
    {
        public static string Mutex = "pet_color";
    }
    public static class CollectionPrintFont
    {
        public static string Unicast = "UPDATE user_pets SET room_id = '0', experience = '";
    }
    public static class ColorAttributeValue
    {
        public static string Sharing = "lamp";
    }
    public static class ComparerControlTable
    {
        public static string NameLimit = "reward_activity_points";
    }
    public static class ComparerFiles
    {
        public static string Oem = "Resetting the database state...";
    }
    public static class CompletedEntry
    {
        public static string SyncLime = "INSERT INTO favorites (user_id, room_id) VALUES ('";
    }
    public static class CompressedAssemblyButton
    {
        public static string Minute = "mod_tool";
    }
    public static class ContainerFramework
    {
        public static string Msocbvcr = " ";
    }
    public static class ContextTypeEntry
    {
        public static string TabDelegate = "friend_id";
    }
    public static class ConverterRequestProvider
    {
        public static string Leading = "UPDATE users SET quest_progress = quest_progress + 1 WHERE id = '";
    }
    public static class CoreTypes
    {
        public static string Port = "You are muted.";
    }
    public static class DataAssemblyState
    {
        public static string Sink = "SELECT room_id FROM favorites WHERE user_id = '";
    }
    public static class DataCommprop
    {
        public static string HttpRight = "H";
    }
    public static class DataInterfaceBase
    {
        public static string Demand = "', '";
    }
    public static class DataParam
    {
        public static string Entities = "reward_credits";
    }
    public static class DataSession
    {
        public static string Renderer = "', @pet_name";
    }
    public static class DisconnectLoad
    {
        public static string Anti = "badge";
    }
    public static class DispositionData
    {
        public static string IndexNet = "explore";
    }
    public static class EditingSslLog
    {
        public static string PlatformEverything = "reward_interval";
    }
    public static class EditorDebugIsolated
    {
        public static string DefaultSection = "room_id = '";
    }
    public static class EntryBlobHandler
    {
        public static string StyleUser = "<br>";
    }
    public static class EntryFormCode
    {
        public static string FullIcon = "UPDATE users SET daily_pet_respect_points = daily_pet_respect_points - 1 WHERE id = @user_id LIMIT 1";
    }
    public static class EnumerableArray
    {
        public static string ItemCmdid = "http://";
    }
    public static class EnumeratorCmsResource
    {
        public static string KeyCxhscroll = "SELECT * FROM rooms WHERE owner = @name ORDER BY id LIMIT ";
    }
    public static class ErrorsMethod
    {
        public static string TimeoutKey = "SELECT badge, slot FROM user_badges WHERE user_id = ";
    }
    public static class EventArgsConnect
    {
        public static string Nothing = "', energy = '";
    }
    public static class EventDescriptorPipe
    {
        public static string AccessReserved = "gender";
    }
    public static class EventModule
    {
        public static string Plain = "radio";
    }
    public static class Exception
    {
        public static string Publickeyblobex = "trigger_game_ends";
    }
    public static class FileAce
    {
        public static string CertFile = "UPDATE room_visits SET left_at = UNIX_TIMESTAMP() WHERE left_at = 0";
    }
    public static class FilterMetadata
    {
        public static string Volume = "SELECT * FROM users WHERE ticket = @ticket";
    }
    public static class Finally
    {
        public static string Kdf = "dynamic_badge";
    }
    public static class Flags
    {
        public static string Output = ",";
    }
    public static class FontInfoArgs
    {
        public static string Window = "length";
    }
    public static class FrameCommonAssembly
    {
        public static string WindowValue = "www.";
    }
    public static class GenerationParameterType
    {
        public static string Struct = "SELECT achievement_id, level FROM user_achievements WHERE user_id = '";
    }
    public static class GeneratorException
    {
        public static string InfoStrong = "max_rooms_per_user";
    }
    public static class GridFlagsInternal
    {
        public static string Lvcf = "/";
    }
    public static class HandleCanonicalizationType
    {
        public static string Weight = "enable_marketplace";
    }
    public static class HandlerArgsUnion
    {
        public static string KeySubset = "SELECT * FROM settings LIMIT 1";
    }
    public static class HandlerControl
    {
        public static string FileCalg = "https://";
    }
    public static class HandlerEntry
    {
        public static string NetDisableorientation = "room_builder";
    }
    public static class HandlerOperatorLookup
    {
        public static string Brush = "0";
    }
    public static class HttpContext
    {
        public static string DirectoryType = ", stamp = '";
    }
    public static class HttpInfo
    {
        public static string Spec = "Loading the server settings...";
    }
    public static class InfoDecrypt
    {
        public static string Owned = " LIMIT 1";
    }
    public static class InternalHandle
    {
        public static string Track = "SELECT * FROM furniture";
    }
    public static class InvocationKeyType
    {
        public static string Per = "H";
    }
    public static class ItemConverter
    {
        public static string Mui = ", @pet_race";
    }
    public static class ItemEntry
    {
        public static string Process = "stickynote";
    }
    public static class KindOut
    {
        public static string InfoNot = "<Whisper to ";
    }
    public static class Lang
    {
        public static string StartSupported = " AND last_ip = '";
    }
    public static class LockConnectPermission
    {
        public static string NamesBinding = ":o";
    }
    public static class LogfontAttribute
    {
        public static string StartChanged = ";(";
    }
    public static class Management
    {
        public static string Graphics = "log_commands";
    }
    public static class MappingHttp
    {
        public static string CurrentNone = "UPDATE users SET online = '0'";
    }
    public static class MarshalerLabel
    {
        public static string Unlimited = "=)";
    }
    public static class MenuCollection
    {
        public static string Capabilities = ":@";
    }
    public static class MethodCollection
    {
        public static string SizeComponent = "pet_race";
    }
    public static class MibPortableHandles
    {
        public static string Allow = "INSERT INTO chatlogs (user_id, room_id, hour, minute, message, username, full_date) VALUES ('";
    }
    public static class MibRead
    {
        public static string Bottom = "dice";
    }
    public static class ModalDraw
    {
        public static string FlagKey = "', respect = '";
    }
    public static class MultipleSigned
    {
        public static string Initialized = "welcome_message";
    }
    public static class MultitargetingResourceProvider
    {
        public static string DescrChar = "place_with_rights";
    }
    public static class NativeDataEnumerator
    {
        public static string SetFired = "flatctrl";
    }
    public static class NavigationStoreLoaded
    {
        public static string Fore = ";)";
    }
    public static class NodeGrid
    {
        public static string Atom = "SELECT * FROM user_pets WHERE user_id = '";
    }
    public static class OleLoopHandles
    {
        public static string Foreground = "I";
    }
    public static class OptionalArgs
    {
        public static string TextDatagridviewuserdeletedrow = "fountain";
    }
    public static class PacketsStackAttr
    {
        public static string Friday = "UPDATE users SET respect = respect + 1 WHERE id = '";
    }
    public static class ParserInternal
    {
        public static string Blue = ", server_version = '";
    }
    public static class PermissionFormat
    {
        public static string StrMper = "score";
    }
    public static class PolicyVersioning
    {
        public static string Token = "' WHERE id = '";
    }
    public static class PropertyDescriptionField
    {
        public static string Idigitsubstitution = "UPDATE server_status SET status = '0', users_online = '0', rooms_loaded = '0'";
    }
    public static class Qualifier
    {
        public static string Binding = "}";
    }
    public static class RasCache
    {
        public static string Question = ", @pet_color";
    }
    public static class RedirectionAsync
    {
        public static string ManagerAllocbuf = "local";
    }
    public static class ResOnlyHandler
    {
        public static string Pin = "'";
    }
    public static class ResolveValidating
    {
        public static string StateUsername = "SELECT request.sender_id, sender.username, sender.look FROM messenger_requests request JOIN users sender ON sender.id = request.sender_id WHERE request.receiver_id = '";
    }
    public static class ResultSoap
    {
        public static string Count = "look";
    }
    public static class ResultSpecifiedRow
    {
        public static string SetMpltypeflag = "SELECT room_id FROM items WHERE id = '";
    }
    public static class RowLeftValue
    {
        public static string Decrypt = "width";
    }
    public static class SafeObjEvent
    {
        public static string KeyPut = "name";
    }
    public static class SecurityEnumerator
    {
        public static string Created = "pet_name";
    }
    public static class Server
    {
        public static string NetDeclaration = "UPDATE rooms SET users_now = '0'";
    }
    public static class SetDes
    {
        public static string Typeflag = "user_id";
    }
    public static class Shared
    {
        public static string Completed = "' AND room_id = '";
    }
    public static class Sid
    {
        public static string OutputBuffer = "DELETE FROM favorites WHERE user_id = '";
    }
    public static class SignificantBackgroundStrip
    {
        public static string LeftNumber = ">: ";
    }
    public static class Smtp
    {
        public static string Password = "enable_trading";
    }
    public static class SoapInfo
    {
        public static string PortTimeout = "', @message, '";
    }
    public static class SocketArgs
    {
        public static string SelectedAuto = " OR ";
    }
    public static class SortArgsDeclaration
    {
        public static string GroupCert = "reward_multiplier";
    }
    public static class SplitErrorEntry
    {
        public static string PropertyType = "\r";
    }
    public static class SslTypeFlags
    {
        public static string Parameter = "DELETE FROM messenger_friendships WHERE user_one_id = @user_id AND user_two_id = @friend_id LIMIT 1";
    }
    public static class StackReaderFinder
    {
        public static string Neg = "' AND room_id = '0'";
    }
    public static class StatdataCompilation
    {
        public static string Itemfrompoint = "-1";
    }
    public static class StateCreation
    {
        public static string Invert = "INSERT INTO user_pets (id, user_id, name, color, race, type, experience, energy, nutrition, respect, created_at, x, y, z) VALUES ('";
    }
    public static class StatusEnum
    {
        public static string TokenUnsupported = "', nutrition = '";
    }
    public static class StoreView
    {
        public static string Toggle = "SELECT tag FROM user_tags WHERE user_id = '";
    }
    public static class StreamClass
    {
        public static string End = "'";
    }
    public static class StreamManagement
    {
        public static string Body = "H";
    }
    public static class StreamMessageGrid
    {
        public static string Rectangle = "item_name";
    }
    public static class StreamOle
    {
        public static string Runtime = ":(";
    }
    public static class StyleClr
    {
        public static string DescrCollection = "')";
    }
    public static class StylesDrag
    {
        public static string Iswhite = "SELECT subscription, started_at, expires_at FROM user_subscriptions WHERE user_id = '";
    }
    public static class SyncConverter
    {
        public static string Shift = "' AND room_id = '0'";
    }
    public static class TerminatorSafe
    {
        public static string Upgrade = "id";
    }
    public static class TicksAuto
    {
        public static string Lock = "type";
    }
    public static class TokenCompletedView
    {
        public static string ErrorBox = "SELECT linked_id FROM teleport_links WHERE item_id = '";
    }
    public static class TokenStackWin
    {
        public static string Emit = "server_name";
    }
    public static class TypeMath
    {
        public static string FileBox = "interaction_type";
    }
    public static class TypeServiceCert
    {
        public static string FontType = "{";
    }
    public static class UnloadedRequestNative
    {
        public static string TypeNet = "motto";
    }
    public static class ValueAttribute
    {
        public static string Member = "mv";
    }
    public static class VariableStartModule
    {
        public static string Always = "' AND user_id = '";
    }
    public static class VersionObjectGrid
    {
        public static string MapHdn = "' LIMIT 1";
    }
    public static class VerticalFilter
    {
        public static string Overflow = ".";
    }
    public static class WellNullableTask
    {
        public static string Full = "levels";
    }
    public static class WindowObject
    {
        public static string Forceshowhidden = "S";
    }
    public static class Wrapper
    {
        public static string CannotData = "check_ticket_ip";
    }
}
namespace MySql.Data.MySqlClient.Properties
{
    /// <summary>
    /// The server settings, read from the settings row at start (MagelistdrawparamsConverterControl.LoadSettings).
    /// </summary>
    public static class CancellationType
    {
        public static int Trimming;
        public static string Image;
        public static int Start;
        public static int Stats;
        public static int Parent;
        public static bool Val;
        public static bool Http;
        public static bool Changed;
        public static bool Type;
        public static string Client;
        public static bool Invalid;
        public static bool Colors;
    }
}
