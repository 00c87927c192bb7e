/*
 * Holds the fixed text the server joins into SQL, log lines and names of furniture kinds and wired
 * items. Each class wraps one public static string that is neither const nor readonly, so an
 * assignment anywhere changes it for every later reader. Many SQL pieces begin or end inside a
 * single-quoted literal, so the caller must supply the value and the matching quote in the right
 * order. Some values appear twice under different names, and changing one leaves the other as it
 * was.
 */
namespace MySql.Data.MySqlClient
{
    public static class AccessInfo
    {
        public static string ButtonCallback = "II";
    }
    public static class ArgsEnumerator
    {
        /// <summary>
        /// AttributeServer.Identifier assigns this to Grid on every room load, so a room's Grid
        /// always comes from here and never from its database row.
        /// </summary>
        public static string Builder = "";
    }
    public static class ArgumentData
    {
        public static string Last = "gate";
    }
    public static class AssemblyMessage
    {
        public static string Subset = "alert";
    }
    public static class AsyncList
    {
        /// <summary>
        /// Starts by closing a quoted value and ends by opening another, so it fits only between
        /// two quoted values, for example after an UPDATE whose last SET value was quoted.
        /// </summary>
        public static string TokenMsg = "' WHERE user_id = '";
    }
    public static class AttributeField
    {
        public static string SizeData = "lay";
    }
    public static class AttributeHandler
    {
        public static string NetApplication = "state";
    }
    public static class AttributeList
    {
        /// <summary>
        /// Ends inside an open quote, so the room id and a closing quote must follow before the
        /// query is complete.
        /// </summary>
        public static string Max = "SELECT * FROM room_custom_models WHERE room_id = '";
    }
    public static class AttributeListLayout
    {
        public static string SpiGeneral = "roller";
    }
    public static class Band
    {
        public static string Tool = "ball";
    }
    public static class Binding
    {
        public static string Custom = "periodic";
    }
    public static class BufferAttribute
    {
        public static string Unpin = "DELETE FROM user_badges WHERE badge = @badge AND user_id = '";
    }
    public static class BufferBrowserSource
    {
        public static string Store = "sit";
    }
    public static class Builder
    {
        public static string Grid = "I am a bot. Say something and I may answer.";
    }
    public static class BuiltControlComponent
    {
        /// <summary>
        /// Closes the quoted value before it, sorts by score from the highest and keeps at most ten
        /// rows. Appended to SimpleStandard.String after category 3, it gives SELECT * FROM rooms
        /// WHERE category = '3' ORDER BY score DESC LIMIT 10.
        /// </summary>
        public static string Locale = "' ORDER BY score DESC LIMIT 10";
    }
    public static class BytesMemory
    {
        public static string FileOlemisc = "action_reset_timers";
    }
    public static class Calendar
    {
        public static string Counter = "H";
    }
    public static class CallbackAdapterFile
    {
        public static string Datagridviewcellstylecontentchanged = "allow_trade";
    }
    public static class Cell
    {
        public static string Mask = "condition_has_users";
    }
    public static class CellVersionManifest
    {
        public static string Reports = "Game listener stopped.";
    }
    public static class CharformatwRuntime
    {
        public static string StatePart = "condition_time_more";
    }
    public static class CheckInfoConverter
    {
        public static string SizeSpelling = "door_z";
    }
    public static class ClientBorderArgument
    {
        public static string PrevInterface = "none";
    }
    public static class Closed
    {
        public static string ChunkData = "', '";
    }
    public static class ClosingCache
    {
        /// <summary>
        /// Writes online as the quoted text '1'. The address, a closing quote and a WHERE condition
        /// must be appended, because without a condition the update reaches every row of users.
        /// </summary>
        public static string MethodKey = "UPDATE users SET online = '1', last_ip = '";
    }
    public static class CodeServer
    {
        public static string Cms = "HH";
    }
    public static class CodeSizeType
    {
        public static string Stack = "heightmap";
    }
    public static class CollectionPermission
    {
        public static string KeyCould = "teleport";
    }
    public static class ComEnumerator
    {
        public static string ValueColumn = "*";
    }
    public static class ComrectArgsEvent
    {
        public static string RequestMask = "SELECT * FROM user_pets WHERE id = @pet_id LIMIT 1";
    }
    public static class ContentTransaction
    {
        public static string Transform = "mover";
    }
    public static class ContextAssemblyActivator
    {
        public static string UrlMask = "*reached level ";
    }
    public static class ContextChannelAlgorithm
    {
        public static string Ctlcolor = "private";
    }
    public static class ContextReference
    {
        /// <summary>
        /// Same text as CodeServer.Cms; the two are separate fields.
        /// </summary>
        public static string OnlySuff = "HH";
    }
    public static class ControlArrowExt
    {
        public static string TokenError = "water";
    }
    public static class ControlSocket
    {
        public static string Handled = "door_y";
    }
    public static class ControlWell
    {
        public static string Format = "door_x";
    }
    public static class CoreArgsSource
    {
        public static string InfoDefault = "3";
    }
    public static class CounterHeader
    {
        /// <summary>
        /// Binding.Custom holds the same word without the trigger_ prefix; they are separate fields
        /// and do not follow each other.
        /// </summary>
        public static string Undo = "trigger_periodic";
    }
    public static class Credential
    {
        public static string Movefile = "action_move_rotate";
    }
    public static class CryptoConsole
    {
        /// <summary>
        /// Opens a VALUES list inside a quote. With Closed.ChunkData between the two ids and
        /// FileColumn.ReadState at the end, ids 5 and 9 give INSERT INTO user_ignores (user_id,
        /// ignored_id) VALUES ('5', '9').
        /// </summary>
        public static string CounterName = "INSERT INTO user_ignores (user_id, ignored_id) VALUES ('";
    }
    public static class DataCollectionPara
    {
        public static string Spi = "landscape";
    }
    public static class DeclarationKindsRaw
    {
        public static string Buffers = "clothing_gate";
    }
    public static class DocumentBinaryEditor
    {
        public static string User = "SELECT * FROM rooms WHERE id = '";
    }
    public static class DriveAssembly
    {
        /// <summary>
        /// Reads the table DropCellCode.Onresize writes into when a quest is completed; the user id
        /// and a closing quote must be appended.
        /// </summary>
        public static string Addresses = "SELECT quest_id FROM user_quests WHERE user_id = '";
    }
    public static class EditOifi
    {
        public static string Horiz = "vendingmachine";
    }
    public static class ElementFlag
    {
        public static string ImageMemallocfailure = "1";
    }
    public static class EntryEmf
    {
        public static string Scaling = "scoreboard";
    }
    public static class EntryRenameNotification
    {
        public static string Capacity = "action_show_message";
    }
    public static class EnumBuilderEntry
    {
        public static string Color = "is_walkable";
    }
    public static class EnumeratorArgs
    {
        public static string Check = "log.rooms";
    }
    public static class EventGacEquality
    {
        public static string GroupEvt = "condition_time_less";
    }
    public static class EventObject
    {
        /// <summary>
        /// Adds up asking_price over the user's offers whose state is the text '2'. When the user
        /// has no such offer, SQL SUM returns NULL rather than 0, so whoever reads the result has
        /// to handle a null value.
        /// </summary>
        public static string WebMessage = "SELECT SUM(asking_price) FROM marketplace_offers WHERE state = '2' AND user_id = '";
    }
    public static class ExceptionGrip
    {
        public static string Boolean = "sprite_id";
    }
    public static class ExceptionIdentifier
    {
        public static string Quality = "trigger_walks_off";
    }
    public static class ExceptionSecurity
    {
        public static string Data = "whisper";
    }
    public static class ExceptionViewCategory
    {
        /// <summary>
        /// Same text as CodeSizeType.Stack.
        /// </summary>
        public static string Service = "heightmap";
    }
    public static class Export
    {
        public static string Lmem = "pet_id";
    }
    public static class ExtInfo
    {
        /// <summary>
        /// Same text as AttributeField.SizeData; the two are separate fields.
        /// </summary>
        public static string Center = "lay";
    }
    public static class ExtenderEvent
    {
        /// <summary>
        /// Leads with a space so it can follow an id: FlagsTab.Key, then id 12, then this gives
        /// Room 12 unloaded.
        /// </summary>
        public static string Typeof = " unloaded.";
    }
    public static class FaultEvent
    {
        public static string TableDescr = "unbannable";
    }
    public static class FieldItem
    {
        public static string Timeout = "door_z";
    }
    public static class FieldPoint
    {
        /// <summary>
        /// Ends with a space so a port number can be appended; port 30000 gives Listening for game
        /// connections on port 30000.
        /// </summary>
        public static string Control = "Listening for game connections on port ";
    }
    public static class FileAsync
    {
        /// <summary>
        /// Ends with a space for the definition id appended after it; KeyFunc.Registration follows
        /// the same pattern.
        /// </summary>
        public static string Len = "No furniture definition for inventory item of definition ";
    }
    public static class FileColumn
    {
        public static string ReadState = "')";
    }
    public static class FlagsTab
    {
        public static string Key = "Room ";
    }
    public static class FontSpilled
    {
        public static string Securechannel = "custom";
    }
    public static class Frame
    {
        /// <summary>
        /// Spaces on both sides let it sit between the end of a query and the row count appended
        /// after it.
        /// </summary>
        public static string EndCmdid = " LIMIT ";
    }
    public static class FreeTypeHttp
    {
        public static string Case = "allow_inventory_stack";
    }
    public static class Funcdesc
    {
        public static string Input = "trigger_game_starts";
    }
    public static class GeneratorMetadataComparer
    {
        public static string Stop = "floor";
    }
    public static class GridCap
    {
        public static string Bar = " ";
    }
    public static class GridModifier
    {
        public static string GridWidth = "timestamp";
    }
    public static class GuidSafeKey
    {
        public static string ControlBox = "subscription";
    }
    public static class HandleObject
    {
        public static string BuildRow = "action_match_position";
    }
    public static class HandleSerial
    {
        public static string Size = "door_y";
    }
    public static class HandledPromptCreating
    {
        public static string Bad = "skate";
    }
    public static class Handler
    {
        /// <summary>
        /// wallpaper here, like floor and landscape in their fields, matches a column name that
        /// AttributeServer.Identifier reads. Identifier uses its own literals, though, so changing
        /// these fields does not change which columns it reads.
        /// </summary>
        public static string Crypt = "wallpaper";
    }
    public static class HandlerReason
    {
        /// <summary>
        /// Same text as Calendar.Counter.
        /// </summary>
        public static string Regular = "H";
    }
    public static class HashBarEdges
    {
        public static string PatternAnd = "badge";
    }
    public static class HelperStoreCallback
    {
        public static string Run = "Loading room models...";
    }
    public static class IgnoredUnion
    {
        public static string Write = "2";
    }
    public static class ImageFlags
    {
        /// <summary>
        /// Message for an empty state text; ObjectExtra.Pal says the same for the show text.
        /// </summary>
        public static string Checked = "The state text must not be empty.";
    }
    public static class ImageNodeNative
    {
        public static string Socket = "interaction_modes_count";
    }
    public static class IndexAsync
    {
        /// <summary>
        /// Same text as ClientBorderArgument.PrevInterface.
        /// </summary>
        public static string Queued = "none";
    }
    public static class IndexedBehaviorMember
    {
        public static string OverflowData = "username";
    }
    public static class InfoBarMui
    {
        public static string ChangedNot = "can_stack";
    }
    public static class InfoMember
    {
        public static string Message = "Unknown room";
    }
    public static class InfoProvider
    {
        public static string SystemColor = "chair";
    }
    public static class InfoStatusSnippet
    {
        public static string Uri = "allow_recycle";
    }
    public static class InformationProviderKey
    {
        public static string Processor = "action_give_effect";
    }
    public static class ItemCounterReference
    {
        public static string Back = "-";
    }
    public static class ItemPropertySorted
    {
        public static string PublisherNormal = "club";
    }
    public static class KeyEnumeratorItem
    {
        /// <summary>
        /// Ends after WHERE and a space, so the whole condition is appended.
        /// TypeReference.Cryptography is one such start, which then needs the id and a closing
        /// quote.
        /// </summary>
        public static string Fullrowselect = "UPDATE users SET cautions = cautions + 1 WHERE ";
    }
    public static class KeyFunc
    {
        public static string Registration = "No furniture definition for id ";
    }
    public static class KindEntrySize
    {
        public static string Cmdid = "trigger_state_changed";
    }
    public static class ListInsufficientEvent
    {
        public static string Sel = "swim";
    }
    public static class ListenerTypeList
    {
        public static string Wait = "say";
    }
    public static class MailGridPushed
    {
        public static string OpenWidth = "action_give_score";
    }
    public static class MetadataWriter
    {
        public static string TypeOffset = "bed";
    }
    public static class MibFile
    {
        public static string StructName = "shuffler";
    }
    public static class ModeAttributeScopes
    {
        public static string CmdidTtt = "trigger_walks_on";
    }
    public static class ModeCharAttribute
    {
        public static string Call = "action_teleport";
    }
    public static class NameOffsets
    {
        /// <summary>
        /// Same text as BufferBrowserSource.Store.
        /// </summary>
        public static string Server = "sit";
    }
    public static class NewsHelper
    {
        public static string DataArg = "SELECT slot_id, look, gender FROM wardrobe WHERE user_id = @user_id ORDER BY slot_id";
    }
    public static class NodePublisherSecurity
    {
        public static string Array = "public_items";
    }
    public static class Notify
    {
        public static string CmsAddress = "wheel";
    }
    public static class ObjectExtra
    {
        public static string Pal = "The show text must not be empty.";
    }
    public static class PermissionCell
    {
        public static string Value = "club_only";
    }
    public static class PolicyTypeMembership
    {
        public static string IndexDuplex = "timer";
    }
    public static class ReceiveInfoCollection
    {
        public static string CommonAuto = "trigger_enter_room";
    }
    public static class RelationshipArgs
    {
        public static string Era = "I";
    }
    public static class ResourceLabel
    {
        public static string Pixel = "0.0";
    }
    public static class RewriterCollection
    {
        /// <summary>
        /// Same text as RelationshipArgs.Era.
        /// </summary>
        public static string Matching = "I";
    }
    public static class SchannelInitEncoder
    {
        public static string LogUnderlined = "5";
    }
    public static class SectionAsyncBuilder
    {
        /// <summary>
        /// Ends inside the quote for activated_at. A condition can follow through
        /// AsyncList.TokenMsg and TargetedHandlerStreaming.Acc, giving activated_at = 'T' WHERE
        /// user_id = 'U' AND effect_id = 'E' once a final quote is added.
        /// </summary>
        public static string Event = "UPDATE user_effects SET is_activated = '1', activated_at = '";
    }
    public static class SectionLock
    {
        /// <summary>
        /// Same text as IgnoredUnion.Write.
        /// </summary>
        public static string Gregorian = "2";
    }
    public static class SecurityDynamic
    {
        public static string Intranet = "total_price";
    }
    public static class SelectorBind
    {
        public static string Record = "vending_ids";
    }
    public static class SignatureViolation
    {
        public static string Eof = "ice";
    }
    public static class SimpleStandard
    {
        /// <summary>
        /// Ends in an open quote for the category; BuiltControlComponent.Locale is one text that
        /// closes it.
        /// </summary>
        public static string String = "SELECT * FROM rooms WHERE category = '";
    }
    public static class SoapGridMore
    {
        public static string AlignmentJit = "bottle";
    }
    public static class SortedMemberFork
    {
        public static string EnumHandle = "onewaygate";
    }
    public static class Spn
    {
        public static string KeyTimer = "trigger_says";
    }
    public static class StartViewDescription
    {
        public static string TextElement = "slot";
    }
    public static class StdcallEntry
    {
        public static string ListenerAssignable = "condition_state_matches";
    }
    public static class StringObjectFilename
    {
        public static string StoreGive = "started_at";
    }
    public static class StringParallel
    {
        public static string Number = "ticket";
    }
    public static class StripMultiOle
    {
        public static string Merge = "door_direction";
    }
    public static class SubcategoriesMetadataCode
    {
        /// <summary>
        /// Complete and without a WHERE clause, so it returns every row of room_models.
        /// </summary>
        public static string Reserved = "SELECT * FROM room_models";
    }
    public static class TargetedHandlerStreaming
    {
        public static string Acc = "' AND effect_id = '";
    }
    public static class Time
    {
        public static string PropStyle = "action_toggle_state";
    }
    public static class TypeHeader
    {
        public static string DescrYes = "dice";
    }
    public static class TypeReference
    {
        public static string Cryptography = "id = '";
    }
    public static class UserValue
    {
        public static string Info = "Loading the room lists...";
    }
    public static class WindowsAttribute
    {
        public static string Ncxbuttondown = "expires_at";
    }
    public static class WindowsStatus
    {
        public static string RowInvalid = "trigger_score_reached";
    }
    public static class WriterCategoryDefault
    {
        public static string Windows = "model_a";
    }
    public static class WrittenTool
    {
        /// <summary>
        /// Same text as ControlWell.Format. Likewise door_y is held by both ControlSocket.Handled
        /// and HandleSerial.Size, and door_z by both CheckInfoConverter.SizeSpelling and
        /// FieldItem.Timeout.
        /// </summary>
        public static string Cancel = "door_x";
    }
    public static class WrongErrorFlag
    {
        /// <summary>
        /// The column name that NewsHelper.DataArg orders the wardrobe rows by.
        /// </summary>
        public static string FormatEdit = "slot_id";
    }
}
