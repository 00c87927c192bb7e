namespace MySql.Data.MySqlClient.Properties
{
    public static class AbortEnumerator
    {
        public static string Handle = "";
    }
    public static class AreSizingHandler
    {
        public static string ColorSnow = "";
    }
    public static class ArgsAsync
    {
        public static string Currency = "";
    }
    public static class ArgsPlatform
    {
        public static string PathDrop = "";
    }
    public static class ArgumentRegexStable
    {
        public static string ObjItem = "";
    }
    public static class AssemblyInvalidCompressed
    {
        public static string Line = "";
    }
    public static class AttributeCachedSecurity
    {
        public static string Initially = "";
    }
    public static class AttributeRuntime
    {
        public static string Ttm = "";
    }
    public static class AttributeSelected
    {
        public static string ItemDependent = "";
    }
    public static class BaseReadType
    {
        public static string Transacted = "";
    }
    public static class BoxConvention
    {
        public static string FromPrinted = "";
    }
    public static class CallbackSorter
    {
        public static string RidOptions = "";
    }
    public static class CertItemCell
    {
        public static string LeftVft = "";
    }
    public static class ChangeEventCollection
    {
        public static string FileValue = "";
    }
    public static class Class
    {
        public static string ProtocolHeaders = "";
    }
    public static class CollectionCode
    {
        public static string Mutex = "";
    }
    public static class CollectionPrintFont
    {
        public static string Unicast = "";
    }
    public static class ColorAttributeValue
    {
        public static string Sharing = "";
    }
    public static class ComparerControlTable
    {
        public static string NameLimit = "";
    }
    public static class ComparerFiles
    {
        public static string Oem = "";
    }
    public static class CompletedEntry
    {
        public static string SyncLime = "";
    }
    public static class CompressedAssemblyButton
    {
        public static string Minute = "";
    }
    public static class ContainerFramework
    {
        public static string Msocbvcr = "";
    }
    public static class ContextTypeEntry
    {
        public static string TabDelegate = "";
    }
    public static class ConverterRequestProvider
    {
        public static string Leading = "";
    }
    public static class CoreTypes
    {
        public static string Port = "";
    }
    public static class DataAssemblyState
    {
        public static string Sink = "";
    }
    public static class DataCommprop
    {
        public static string HttpRight = "";
    }
    public static class DataInterfaceBase
    {
        public static string Demand = "";
    }
    public static class DataParam
    {
        public static string Entities = "";
    }
    public static class DataSession
    {
        public static string Renderer = "";
    }
    public static class DisconnectLoad
    {
        public static string Anti = "";
    }
    public static class DispositionData
    {
        public static string IndexNet = "";
    }
    public static class EditingSslLog
    {
        public static string PlatformEverything = "";
    }
    public static class EditorDebugIsolated
    {
        public static string DefaultSection = "";
    }
    public static class EntryBlobHandler
    {
        public static string StyleUser = "";
    }
    public static class EntryFormCode
    {
        public static string FullIcon = "";
    }
    public static class EnumerableArray
    {
        public static string ItemCmdid = "";
    }
    public static class EnumeratorCmsResource
    {
        public static string KeyCxhscroll = "";
    }
    public static class ErrorsMethod
    {
        public static string TimeoutKey = "";
    }
    public static class EventArgsConnect
    {
        public static string Nothing = "";
    }
    public static class EventDescriptorPipe
    {
        public static string AccessReserved = "";
    }
    public static class EventModule
    {
        public static string Plain = "";
    }
    public static class Exception
    {
        public static string Publickeyblobex = "";
    }
    public static class FileAce
    {
        public static string CertFile = "";
    }
    public static class FilterMetadata
    {
        public static string Volume = "";
    }
    public static class Finally
    {
        public static string Kdf = "";
    }
    public static class Flags
    {
        public static string Output = "";
    }
    public static class FontInfoArgs
    {
        public static string Window = "";
    }
    public static class FrameCommonAssembly
    {
        public static string WindowValue = "";
    }
    public static class GenerationParameterType
    {
        public static string Struct = "";
    }
    public static class GeneratorException
    {
        public static string InfoStrong = "";
    }
    public static class GridFlagsInternal
    {
        public static string Lvcf = "";
    }
    public static class HandleCanonicalizationType
    {
        public static string Weight = "";
    }
    public static class HandlerArgsUnion
    {
        public static string KeySubset = "";
    }
    public static class HandlerControl
    {
        public static string FileCalg = "";
    }
    public static class HandlerEntry
    {
        public static string NetDisableorientation = "";
    }
    public static class HandlerOperatorLookup
    {
        public static string Brush = "";
    }
    public static class HttpContext
    {
        public static string DirectoryType = "";
    }
    public static class HttpInfo
    {
        public static string Spec = "";
    }
    public static class InfoDecrypt
    {
        public static string Owned = "";
    }
    public static class InternalHandle
    {
        public static string Track = "";
    }
    public static class InvocationKeyType
    {
        public static string Per = "";
    }
    public static class ItemConverter
    {
        public static string Mui = "";
    }
    public static class ItemEntry
    {
        public static string Process = "";
    }
    public static class KindOut
    {
        public static string InfoNot = "";
    }
    public static class Lang
    {
        public static string StartSupported = "";
    }
    public static class LockConnectPermission
    {
        public static string NamesBinding = "";
    }
    public static class LogfontAttribute
    {
        public static string StartChanged = "";
    }
    public static class MailAttribute
    {
        public static string Attr = "";
    }
    public static class Management
    {
        public static string Graphics = "";
    }
    public static class MappingHttp
    {
        public static string CurrentNone = "";
    }
    public static class MarshalerLabel
    {
        public static string Unlimited = "";
    }
    public static class MenuCollection
    {
        public static string Capabilities = "";
    }
    public static class MethodCollection
    {
        public static string SizeComponent = "";
    }
    public static class MibPortableHandles
    {
        public static string Allow = "";
    }
    public static class MibRead
    {
        public static string Bottom = "";
    }
    public static class ModalDraw
    {
        public static string FlagKey = "";
    }
    public static class MultipleSigned
    {
        public static string Initialized = "";
    }
    public static class MultitargetingResourceProvider
    {
        public static string DescrChar = "";
    }
    public static class NativeDataEnumerator
    {
        public static string SetFired = "";
    }
    public static class NavigationStoreLoaded
    {
        public static string Fore = "";
    }
    public static class NodeGrid
    {
        public static string Atom = "";
    }
    public static class OleLoopHandles
    {
        public static string Foreground = "";
    }
    public static class OptionalArgs
    {
        public static string TextDatagridviewuserdeletedrow = "";
    }
    public static class PacketsStackAttr
    {
        public static string Friday = "";
    }
    public static class ParserInternal
    {
        public static string Blue = "";
    }
    public static class PermissionFormat
    {
        public static string StrMper = "";
    }
    public static class PolicyVersioning
    {
        public static string Token = "";
    }
    public static class PropertyDescriptionField
    {
        public static string Idigitsubstitution = "";
    }
    public static class Qualifier
    {
        public static string Binding = "";
    }
    public static class RasCache
    {
        public static string Question = "";
    }
    public static class RedirectionAsync
    {
        public static string ManagerAllocbuf = "";
    }
    public static class ResOnlyHandler
    {
        public static string Pin = "";
    }
    public static class ResolveValidating
    {
        public static string StateUsername = "";
    }
    public static class ResultSoap
    {
        public static string Count = "";
    }
    public static class ResultSpecifiedRow
    {
        public static string SetMpltypeflag = "";
    }
    public static class RowLeftValue
    {
        public static string Decrypt = "";
    }
    public static class SafeObjEvent
    {
        public static string KeyPut = "";
    }
    public static class SecurityEnumerator
    {
        public static string Created = "";
    }
    public static class Server
    {
        public static string NetDeclaration = "";
    }
    public static class SetDes
    {
        public static string Typeflag = "";
    }
    public static class Shared
    {
        public static string Completed = "";
    }
    public static class Sid
    {
        public static string OutputBuffer = "";
    }
    public static class SignificantBackgroundStrip
    {
        public static string LeftNumber = "";
    }
    public static class Smtp
    {
        public static string Password = "";
    }
    public static class SoapInfo
    {
        public static string PortTimeout = "";
    }
    public static class SocketArgs
    {
        public static string SelectedAuto = "";
    }
    public static class SortArgsDeclaration
    {
        public static string GroupCert = "";
    }
    public static class SplitErrorEntry
    {
        public static string PropertyType = "";
    }
    public static class SslTypeFlags
    {
        public static string Parameter = "";
    }
    public static class StackReaderFinder
    {
        public static string Neg = "";
    }
    public static class StatdataCompilation
    {
        public static string Itemfrompoint = "";
    }
    public static class StateCreation
    {
        public static string Invert = "";
    }
    public static class StatusEnum
    {
        public static string TokenUnsupported = "";
    }
    public static class StoreView
    {
        public static string Toggle = "";
    }
    public static class StreamClass
    {
        public static string End = "";
    }
    public static class StreamManagement
    {
        public static string Body = "";
    }
    public static class StreamMessageGrid
    {
        public static string Rectangle = "";
    }
    public static class StreamOle
    {
        public static string Runtime = "";
    }
    public static class StyleClr
    {
        public static string DescrCollection = "";
    }
    public static class StylesDrag
    {
        public static string Iswhite = "";
    }
    public static class SyncConverter
    {
        public static string Shift = "";
    }
    public static class TerminatorSafe
    {
        public static string Upgrade = "";
    }
    public static class TicksAuto
    {
        public static string Lock = "";
    }
    public static class TokenCompletedView
    {
        public static string ErrorBox = "";
    }
    public static class TokenStackWin
    {
        public static string Emit = "";
    }
    public static class TypeMath
    {
        public static string FileBox = "";
    }
    public static class TypeServiceCert
    {
        public static string FontType = "";
    }
    public static class UnloadedRequestNative
    {
        public static string TypeNet = "";
    }
    public static class ValueAttribute
    {
        public static string Member = "";
    }
    public static class VariableStartModule
    {
        public static string Always = "";
    }
    public static class VersionObjectGrid
    {
        public static string MapHdn = "";
    }
    public static class VerticalFilter
    {
        public static string Overflow = "";
    }
    public static class WellNullableTask
    {
        public static string Full = "";
    }
    public static class WindowObject
    {
        public static string Forceshowhidden = "";
    }
    public static class Wrapper
    {
        public static string CannotData = "";
    }
}
namespace MySql.Data.MySqlClient.Properties
{
    /// <summary>
    /// The server settings, read from the settings row at start (MagelistdrawparamsConverterControl.SizeCached).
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
