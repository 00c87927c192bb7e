namespace MySql.Data.MySqlClient
{
    public static class AccessInfo
    {
        public static string ButtonCallback = "";
    }
    public static class ArgsEnumerator
    {
        public static string Builder = "";
    }
    public static class ArgumentData
    {
        public static string Last = "";
    }
    public static class AssemblyMessage
    {
        public static string Subset = "";
    }
    public static class AsyncList
    {
        public static string TokenMsg = "";
    }
    public static class AttributeField
    {
        public static string SizeData = "";
    }
    public static class AttributeHandler
    {
        public static string NetApplication = "";
    }
    public static class AttributeList
    {
        public static string Max = "";
    }
    public static class AttributeListLayout
    {
        public static string SpiGeneral = "";
    }
    public static class Band
    {
        public static string Tool = "";
    }
    public static class Binding
    {
        public static string Custom = "";
    }
    public static class BufferAttribute
    {
        public static string Unpin = "";
    }
    public static class BufferBrowserSource
    {
        public static string Store = "";
    }
    public static class Builder
    {
        public static string Grid = "";
    }
    public static class BuiltControlComponent
    {
        public static string Locale = "";
    }
    public static class BytesMemory
    {
        public static string FileOlemisc = "";
    }
    public static class Calendar
    {
        public static string Counter = "";
    }
    public static class CallbackAdapterFile
    {
        public static string Datagridviewcellstylecontentchanged = "";
    }
    public static class Cell
    {
        public static string Mask = "";
    }
    public static class CellVersionManifest
    {
        public static string Reports = "";
    }
    public static class CharformatwRuntime
    {
        public static string StatePart = "";
    }
    public static class CheckInfoConverter
    {
        public static string SizeSpelling = "";
    }
    public static class ClientBorderArgument
    {
        public static string PrevInterface = "";
    }
    public static class Closed
    {
        public static string ChunkData = "";
    }
    public static class ClosingCache
    {
        public static string MethodKey = "";
    }
    public static class CodeServer
    {
        public static string Cms = "";
    }
    public static class CodeSizeType
    {
        public static string Stack = "";
    }
    public static class CollectionPermission
    {
        public static string KeyCould = "";
    }
    public static class ComEnumerator
    {
        public static string ValueColumn = "";
    }
    public static class ComrectArgsEvent
    {
        public static string RequestMask = "";
    }
    public static class ContentTransaction
    {
        public static string Transform = "";
    }
    public static class ContextAssemblyActivator
    {
        public static string UrlMask = "";
    }
    public static class ContextChannelAlgorithm
    {
        public static string Ctlcolor = "";
    }
    public static class ContextReference
    {
        public static string OnlySuff = "";
    }
    public static class ControlArrowExt
    {
        public static string TokenError = "";
    }
    public static class ControlSocket
    {
        public static string Handled = "";
    }
    public static class ControlWell
    {
        public static string Format = "";
    }
    public static class CoreArgsSource
    {
        public static string InfoDefault = "";
    }
    public static class CounterHeader
    {
        public static string Undo = "";
    }
    public static class Credential
    {
        public static string Movefile = "";
    }
    public static class CryptoConsole
    {
        public static string CounterName = "";
    }
    public static class DataCollectionPara
    {
        public static string Spi = "";
    }
    public static class DeclarationKindsRaw
    {
        public static string Buffers = "";
    }
    public static class DocumentBinaryEditor
    {
        public static string User = "";
    }
    public static class DriveAssembly
    {
        public static string Addresses = "";
    }
    public static class EditOifi
    {
        public static string Horiz = "";
    }
    public static class ElementFlag
    {
        public static string ImageMemallocfailure = "";
    }
    public static class EntryEmf
    {
        public static string Scaling = "";
    }
    public static class EntryRenameNotification
    {
        public static string Capacity = "";
    }
    public static class EnumBuilderEntry
    {
        public static string Color = "";
    }
    public static class EnumeratorArgs
    {
        public static string Check = "";
    }
    public static class EventGacEquality
    {
        public static string GroupEvt = "";
    }
    public static class EventObject
    {
        public static string WebMessage = "";
    }
    public static class ExceptionGrip
    {
        public static string Boolean = "";
    }
    public static class ExceptionIdentifier
    {
        public static string Quality = "";
    }
    public static class ExceptionSecurity
    {
        public static string Data = "";
    }
    public static class ExceptionViewCategory
    {
        public static string Service = "";
    }
    public static class Export
    {
        public static string Lmem = "";
    }
    public static class ExtInfo
    {
        public static string Center = "";
    }
    public static class ExtenderEvent
    {
        public static string Typeof = "";
    }
    public static class FaultEvent
    {
        public static string TableDescr = "";
    }
    public static class FieldItem
    {
        public static string Timeout = "";
    }
    public static class FieldPoint
    {
        public static string Control = "";
    }
    public static class FileAsync
    {
        public static string Len = "";
    }
    public static class FileColumn
    {
        public static string ReadState = "";
    }
    public static class FlagsTab
    {
        public static string Key = "";
    }
    public static class FontSpilled
    {
        public static string Securechannel = "";
    }
    public static class Frame
    {
        public static string EndCmdid = "";
    }
    public static class FreeTypeHttp
    {
        public static string Case = "";
    }
    public static class Funcdesc
    {
        public static string Input = "";
    }
    public static class GeneratorMetadataComparer
    {
        public static string Stop = "";
    }
    public static class GridCap
    {
        public static string Bar = "";
    }
    public static class GridModifier
    {
        public static string GridWidth = "";
    }
    public static class GuidSafeKey
    {
        public static string ControlBox = "";
    }
    public static class HandleObject
    {
        public static string BuildRow = "";
    }
    public static class HandleSerial
    {
        public static string Size = "";
    }
    public static class HandledPromptCreating
    {
        public static string Bad = "";
    }
    public static class Handler
    {
        public static string Crypt = "";
    }
    public static class HandlerReason
    {
        public static string Regular = "";
    }
    public static class HashBarEdges
    {
        public static string PatternAnd = "";
    }
    public static class HelperStoreCallback
    {
        public static string Run = "";
    }
    public static class IgnoredUnion
    {
        public static string Write = "";
    }
    public static class ImageFlags
    {
        public static string Checked = "";
    }
    public static class ImageNodeNative
    {
        public static string Socket = "";
    }
    public static class IndexAsync
    {
        public static string Queued = "";
    }
    public static class IndexedBehaviorMember
    {
        public static string OverflowData = "";
    }
    public static class InfoBarMui
    {
        public static string ChangedNot = "";
    }
    public static class InfoMember
    {
        public static string Message = "";
    }
    public static class InfoProvider
    {
        public static string SystemColor = "";
    }
    public static class InfoStatusSnippet
    {
        public static string Uri = "";
    }
    public static class InformationProviderKey
    {
        public static string Processor = "";
    }
    public static class ItemCounterReference
    {
        public static string Back = "";
    }
    public static class ItemPropertySorted
    {
        public static string PublisherNormal = "";
    }
    public static class KeyEnumeratorItem
    {
        public static string Fullrowselect = "";
    }
    public static class KeyFunc
    {
        public static string Registration = "";
    }
    public static class KindEntrySize
    {
        public static string Cmdid = "";
    }
    public static class ListInsufficientEvent
    {
        public static string Sel = "";
    }
    public static class ListenerTypeList
    {
        public static string Wait = "";
    }
    public static class MailGridPushed
    {
        public static string OpenWidth = "";
    }
    public static class MetadataWriter
    {
        public static string TypeOffset = "";
    }
    public static class MibFile
    {
        public static string StructName = "";
    }
    public static class ModeAttributeScopes
    {
        public static string CmdidTtt = "";
    }
    public static class ModeCharAttribute
    {
        public static string Call = "";
    }
    public static class NameOffsets
    {
        public static string Server = "";
    }
    public static class NewsHelper
    {
        public static string DataArg = "";
    }
    public static class NodePublisherSecurity
    {
        public static string Array = "";
    }
    public static class Notify
    {
        public static string CmsAddress = "";
    }
    public static class ObjectExtra
    {
        public static string Pal = "";
    }
    public static class PermissionCell
    {
        public static string Value = "";
    }
    public static class PolicyTypeMembership
    {
        public static string IndexDuplex = "";
    }
    public static class ReceiveInfoCollection
    {
        public static string CommonAuto = "";
    }
    public static class RelationshipArgs
    {
        public static string Era = "";
    }
    public static class ResourceLabel
    {
        public static string Pixel = "";
    }
    public static class RewriterCollection
    {
        public static string Matching = "";
    }
    public static class SchannelInitEncoder
    {
        public static string LogUnderlined = "";
    }
    public static class SectionAsyncBuilder
    {
        public static string Event = "";
    }
    public static class SectionLock
    {
        public static string Gregorian = "";
    }
    public static class SecurityDynamic
    {
        public static string Intranet = "";
    }
    public static class SelectorBind
    {
        public static string Record = "";
    }
    public static class SignatureViolation
    {
        public static string Eof = "";
    }
    public static class SimpleStandard
    {
        public static string String = "";
    }
    public static class SoapGridMore
    {
        public static string AlignmentJit = "";
    }
    public static class SortedMemberFork
    {
        public static string EnumHandle = "";
    }
    public static class Spn
    {
        public static string KeyTimer = "";
    }
    public static class StartViewDescription
    {
        public static string TextElement = "";
    }
    public static class StdcallEntry
    {
        public static string ListenerAssignable = "";
    }
    public static class StringObjectFilename
    {
        public static string StoreGive = "";
    }
    public static class StringParallel
    {
        public static string Number = "";
    }
    public static class StripMultiOle
    {
        public static string Merge = "";
    }
    public static class SubcategoriesMetadataCode
    {
        public static string Reserved = "";
    }
    public static class TargetedHandlerStreaming
    {
        public static string Acc = "";
    }
    public static class Time
    {
        public static string PropStyle = "";
    }
    public static class TypeHeader
    {
        public static string DescrYes = "";
    }
    public static class TypeReference
    {
        public static string Cryptography = "";
    }
    public static class UserValue
    {
        public static string Info = "";
    }
    public static class WindowsAttribute
    {
        public static string Ncxbuttondown = "";
    }
    public static class WindowsStatus
    {
        public static string RowInvalid = "";
    }
    public static class WriterCategoryDefault
    {
        public static string Windows = "";
    }
    public static class WrittenTool
    {
        public static string Cancel = "";
    }
    public static class WrongErrorFlag
    {
        public static string FormatEdit = "";
    }
}
