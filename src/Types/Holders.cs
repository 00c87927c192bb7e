namespace MySql.Data.Types
{
    public static class AccessibleElement
    {
        public static string Content = "";
    }
    public static class AclType
    {
        public static string Disp = "";
    }
    public static class AddressGroup
    {
        public static string Config = "";
    }
    public static class ArgsExpression
    {
        public static string Volatile = "";
    }
    public static class AssemblyEventExpression
    {
        public static string Path = "";
    }
    public static class AssemblyNodeCollection
    {
        public static string Apmstandby = "";
    }
    public static class AttributeEntry
    {
        public static string Title = "";
    }
    public static class AttributeServerWritten
    {
        public static string TypeAssign = "";
    }
    public static class Attributes
    {
        public static string NameOff = "";
    }
    public static class BackgroundOrientationResource
    {
        public static string SharedBarrier = "";
    }
    public static class Bar
    {
        public static string ListWindows = "";
    }
    public static class BaseSatelliteProvider
    {
        public static string HorizCbegin = "";
    }
    public static class BeginMenu
    {
        public static string Pinned = "";
    }
    public static class BoolCookie
    {
        public static string Scheme = "";
    }
    public static class ButtonView
    {
        public static string DoneBits = "";
    }
    public static class ByteRaw
    {
        public static string Consumer = "";
    }
    public static class CaptureAttribute
    {
        public static string TrackComplexregion = "";
    }
    public static class CellKey
    {
        public static string ArgumentItems = "";
    }
    public static class CodeDereferenced
    {
        public static string Fill = "";
    }
    public static class CompatibleCallbackManager
    {
        public static string GradientContainer = "";
    }
    public static class ConsistencyHandling
    {
        public static string Been = "";
    }
    public static class ConstantGridArgs
    {
        public static string StyleReceive = "";
    }
    public static class ContextBlockOperator
    {
        public static string Objects = "";
    }
    public static class ContextSingle
    {
        public static string ListMode = "";
    }
    public static class ControlCalendar
    {
        public static string ChunkDmpaper = "";
    }
    public static class ConvTaskMap
    {
        public static string Cbem = "";
    }
    public static class ConversionSer
    {
        public static string Hotkey = "";
    }
    public static class DataAuto
    {
        public static string DataSchannel = "";
    }
    public static class DataElement
    {
        public static string StateParameters = "";
    }
    public static class DataParameter
    {
        public static string Link = "";
    }
    public static class DebuggerPartMessage
    {
        public static string InfoRet = "";
    }
    public static class DelegateEncodedData
    {
        public static string State = "";
    }
    public static class DescriptionTrust
    {
        public static string PipeUser = "";
    }
    public static class DiffieItem
    {
        public static string Codepage = "";
    }
    public static class Double
    {
        public static string ObjectHeight = "";
    }
    public static class DropEnumerator
    {
        public static string PartIndex = "";
    }
    public static class Edit
    {
        public static string NullBitmap = "";
    }
    public static class Element
    {
        public static string TipRect = "";
    }
    public static class EncodedTip
    {
        public static string ZonePublic = "";
    }
    public static class EncoderState
    {
        public static string Spin = "";
    }
    public static class End
    {
        public static string Alice = "";
    }
    public static class EntryAddress
    {
        public static string MajorSource = "";
    }
    public static class EntryGrid
    {
        public static string SizeRemote = "";
    }
    public static class EntryInfo
    {
        public static string BrushSection = "";
    }
    public static class EntryInfoPipe
    {
        public static string Protocol = "";
    }
    public static class EntrySection
    {
        public static string MappingLog = "";
    }
    public static class EnumerableAttributeStyle
    {
        public static string SizeDescription = "";
    }
    public static class Error
    {
        public static string Ready = "";
    }
    public static class ErrorTreeNet
    {
        public static string KeySpi = "";
    }
    public static class EventFlagsEnumerable
    {
        public static string Own = "";
    }
    public static class EventHebrew
    {
        public static string Nocloseprocess = "";
    }
    public static class EventMatch
    {
        public static string Sync = "";
    }
    public static class EventThread
    {
        public static string Read = "";
    }
    public static class FitRight
    {
        public static string WebNative = "";
    }
    public static class FlagsStatusComponent
    {
        public static string ListRestriction = "";
    }
    public static class FormsAssembly
    {
        public static string Measure = "";
    }
    public static class ForwardedCellAssembly
    {
        public static string Emf = "";
    }
    public static class FtpOrientation
    {
        public static string Font = "";
    }
    public static class GridEntry
    {
        public static string AllowDisplay = "";
    }
    public static class GridTokenKey
    {
        public static string Auto = "";
    }
    public static class HeaderQueryStream
    {
        public static string VersionTabs = "";
    }
    public static class HelperMetadata
    {
        public static string EventFailed = "";
    }
    public static class HintBindingDelegate
    {
        public static string ListCsidl = "";
    }
    public static class Horizontal
    {
        public static string Handles = "";
    }
    public static class HorizontalDsa
    {
        public static string NumStack = "";
    }
    public static class HtmlConverter
    {
        public static string Fail = "";
    }
    public static class HtmlTimeStart
    {
        public static string TabNon = "";
    }
    public static class IdentityMetadataBase
    {
        public static string Light = "";
    }
    public static class ImageExpression
    {
        public static string Shared = "";
    }
    public static class InfoCodeException
    {
        public static string Root = "";
    }
    public static class InformationMismatchArray
    {
        public static string Num = "";
    }
    public static class Instantiation
    {
        public static string Name = "";
    }
    public static class InvokeRow
    {
        public static string ImeDblclk = "";
    }
    public static class Isolated
    {
        public static string ProcessFlagsLocation = "";
    }
    public static class ItemHandleReplacement
    {
        public static string Down = "";
    }
    public static class LocalAlgorithm
    {
        public static string SizePrevious = "";
    }
    public static class LongData
    {
        public static string Web = "";
    }
    public static class Map
    {
        public static string Cycle = "";
    }
    public static class MatrixFrame
    {
        public static string Proc = "";
    }
    public static class MetafileHandle
    {
        public static string Visual = "";
    }
    public static class MethodsCspCode
    {
        public static string DescrResources = "";
    }
    public static class MethodsIntegerKey
    {
        public static string Lic = "";
    }
    public static class OptionsParserWindows
    {
        public static string CollectionName = "";
    }
    public static class PageEvent
    {
        public static string ListCross = "";
    }
    public static class PanelProperty
    {
        public static string GridObj = "";
    }
    public static class ParallelType
    {
        public static string High = "";
    }
    public static class ParseMembership
    {
        public static string Prop = "";
    }
    public static class PrecannedExpression
    {
        public static string Description = "";
    }
    public static class PreferredOriginal
    {
        public static string Calendar = "";
    }
    public static class PropertyMcmEvent
    {
        public static string Inactive = "";
    }
    public static class ProtocolList
    {
        public static string PropertyCell = "";
    }
    public static class ProviderEntryContext
    {
        public static string Query = "";
    }
    public static class ProxyTrackerTool
    {
        public static string Needed = "";
    }
    public static class RendererNull
    {
        public static string TimeoutCert = "";
    }
    public static class ResourceEventItem
    {
        public static string Ofn = "";
    }
    public static class RestrictionClipboard
    {
        public static string Culture = "";
    }
    public static class RuntimeBuilderSta
    {
        public static string NamesInvalid = "";
    }
    public static class ScrollRuntimePath
    {
        public static string PartPressed = "";
    }
    public static class SearchCacheValidate
    {
        public static string FlagsWindow = "";
    }
    public static class SecurityAggregation
    {
        public static string Uncheckeddisabled = "";
    }
    public static class SecurityCommonParameters
    {
        public static string MapControl = "";
    }
    public static class ServerWrapper
    {
        public static string CannotOut = "";
    }
    public static class SizeListResolver
    {
        public static string Guid = "";
    }
    public static class SoapNative
    {
        public static string Capture = "";
    }
    public static class SorterEventManager
    {
        public static string CodeError = "";
    }
    public static class SourceCsp
    {
        public static string CellOut = "";
    }
    public static class StackMemberFactory
    {
        public static string NameValid = "";
    }
    public static class StateUser
    {
        public static string TypeofGuid = "";
    }
    public static class StripRuleCommand
    {
        public static string PrevAll = "";
    }
    public static class StyleCallbackAttribute
    {
        public static string Access = "";
    }
    public static class SuppressCyclical
    {
        public static string NetImage = "";
    }
    public static class SwitchEntry
    {
        public static string Entry = "";
    }
    public static class TextAssembly
    {
        public static string File = "";
    }
    public static class ThreadUpload
    {
        public static string Any = "";
    }
    public static class TimerRangeCollection
    {
        public static string Microsoft = "";
    }
    public static class ToolTray
    {
        public static string Isolation = "";
    }
    public static class ToolWindows
    {
        public static string Anonymous = "";
    }
    public static class TopData
    {
        public static string KeyBounds = "";
    }
    public static class TypeAttribute
    {
        public static string ClassMiddle = "";
    }
    public static class TypeList
    {
        public static string Script = "";
    }
    public static class TypeManagedMap
    {
        public static string Flag = "";
    }
    public static class TypeVardescAttribute
    {
        public static string Close = "";
    }
    public static class UnsafeVersion
    {
        public static string Reset = "";
    }
    public static class UtilCodeExpression
    {
        public static string ScaleProvider = "";
    }
    public static class ValidatorReferenceSet
    {
        public static string Threshold = "";
    }
    public static class ValidatorSet
    {
        public static string SoapMethod = "";
    }
    public static class ValueManager
    {
        public static string Table = "";
    }
    public static class View
    {
        public static string Supported = "";
    }
    public static class WindowposCache
    {
        public static string Owner = "";
    }
}
namespace MySql.Data.Types
{
    public static class ReqresizeEvidence
    {
        public static System.Collections.Generic.Dictionary<string, int> Icons;
    }
}
