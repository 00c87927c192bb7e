namespace MySql.Data.MySqlClient
{
    using MySql.Data.MySqlClient.Properties;
    using MySql.Data.Types;
    using System.Collections.Generic;
    using System.Net.Sockets;

    /// <summary>
    /// The connection manager: each socket the listener accepts becomes a session. Handlers is
    /// the one table of incoming message ids; an id that it does not hold is ignored.
    /// </summary>
    public class ExceptionAssembly
    {
        public static readonly Dictionary<int, IStorageBufferBuffered> Handlers = new Dictionary<int, IStorageBufferBuffered>
        {
            // Login and the user's own data.
            { 1, new Assembly() },
            { 2, new UriDrawPanel() },
            { 3, new Attribute() },
            { 4, new ErrorInternalHandler() },
            { 5, new Sizing() },
            { 6, new Disp() },
            { 7, new ChainString() },
            { 8, new Screen() },
            { 9, new DataArea() },
            { 10, new OverlappedDockingRow() },
            { 11, new AxlDescriptorMarshaler() },
            { 12, new StoreColumn() },
            { 13, new PropRadio() },
            { 14, new CollectionCapType() },
            { 15, new SymPropertiesBox() },
            // Rooms: entering, moving, leaving and the room's rules.
            { 20, new ConverterRef() },
            { 21, new RequestOffset() },
            { 22, new SysChangedData() },
            { 23, new TypeDomain() },
            { 24, new LongEvent() },
            { 25, new DuplicateRcw() },
            { 26, new ArgsEvtInformation() },
            { 27, new ArgsFormat() },
            { 28, new SectionService() },
            { 29, new DictionaryMetadataTool() },
            { 30, new TypeAlgorithm() },
            { 31, new DllResultObject() },
            { 32, new ContextDomStrong() },
            { 33, new RoomEventCreate() },
            // In the room: chat and the users.
            { 40, new ExceptionEvent() },
            { 41, new SourceBrowser() },
            { 42, new DebuggerMetafile() },
            { 43, new EventOperator() },
            { 44, new InternalAttribute() },
            { 45, new Entry() },
            { 46, new RoomTalk() },
            // Furniture.
            { 50, new ProblemActionUsage() },
            { 51, new InternalViewAccess() },
            { 52, new ToolAssemblyHandler() },
            { 53, new CodeNetwork() },
            { 54, new NormalTime() },
            { 55, new Constructor() },
            { 56, new HttpExpressionFlag() },
            { 57, new Snippet() },
            { 58, new BoxHello() },
            { 59, new TypekindKeyHorizontal() },
            // Pets.
            { 60, new BoxHandlerList() },
            { 61, new Soap() },
            { 62, new AttributeRowsRecipient() },
            { 63, new ElementDefinition() },
            // Catalogue.
            { 70, new QuickButton() },
            { 71, new EventMembershipRow() },
            { 72, new SystemEntry() },
            { 73, new Setting() },
            { 74, new OperatorInternal() },
            { 75, new FormatflagsEventCode() },
            { 76, new RefChangedHelper() },
            // Friends.
            { 80, new InfoField() },
            { 81, new ErrorCompletedXml() },
            { 82, new ModeMapped() },
            { 83, new StructPermissionNputunion() },
            { 84, new FriendRequestAccept() },
            { 85, new FriendRequestDecline() },
            // Trading.
            { 90, new TipDrawitemstruct() },
            { 91, new StackMouseProtection() },
            { 92, new EventNameAdapter() },
            { 93, new SizeByte() },
            { 94, new FinderFile() },
            { 95, new ManagerMethod() },
            // Navigator and favourites.
            { 100, new AddressProvPool() },
            { 101, new PolicyArgs() },
            { 102, new StringRegistrationContext() },
            { 103, new TraceItem() },
            { 104, new CopyBuffer() },
            { 105, new InvalidCng() },
            { 106, new HookUltimate() },
            // Help and moderation.
            { 110, new ObjectCategoryVerb() },
            { 111, new ElementIdentity() },
            { 112, new CngOperator() },
            { 113, new BlockTraceReader() },
            { 114, new AccessHtml() },
            { 115, new FileCacheEntry() },
            { 116, new ManagementSoapStrip() },
            { 117, new RightCollectionPage() },
            { 118, new StripHost() },
            { 119, new Resource() },
            // Handlers whose body is empty.
            { 120, new Message() },
            { 121, new ImportEntry() },
            { 122, new IndexResourceProtection() },
            { 123, new LowerPermissionContext() },
            { 124, new DomCanon() },
            { 125, new EnumeratorFree() },
            { 126, new SaveSet() },
            { 127, new Security() },
        };

        public uint LastSessionId;

        /// <summary>
        /// Makes a session of an accepted socket, or closes it when every slot is taken.
        /// </summary>
        public void Create(Socket socket)
        {
            StoreSeparatorCyclical connection = new StoreSeparatorCyclical(socket);
            ViewMethod session = new ViewMethod(++this.LastSessionId, connection);
            if (!FlagsIntroducedNavigator.Game.Sessions.Add(session))
            {
                socket.Close();
                return;
            }
            connection.Start(session);
        }
    }
}
