/*
 * Sets up a two-way, anchor-based synchronization of an Item table between a server database and a
 * client database, using the Sync Framework's server provider and SQL client provider. Setting
 * both connection strings builds the two providers, attaches one adapter pair to each, and
 * registers two sync tables in one group. Synchronize then gives each provider a fresh
 * SqlConnection and runs the base agent. New rows travel in two passes. The first inserts each row
 * without its ParentID. The second table then sets ParentID on the rows that now exist. Provider
 * events are passed on through this class's own events.
 */
using System;
using Microsoft.Synchronization;
using Microsoft.Synchronization.Data;
using Microsoft.Synchronization.Data.Server;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data;
using Microsoft.Samples.Synchronization.Data.SqlExpress;

namespace Lanvolix.BelriNex
{
    /// <summary>
    /// Represents sample code for the reference implementation of the Microsoft Sync Framework Database Provider.
    /// </summary>
    public class ItemSyncAgentSample : SyncAgent
    {
        #region Fields

        /// <summary>
        /// Replaced with a new SqlConnection on every Synchronize call; the provider receives the
        /// same instance.
        /// </summary>
        protected SqlConnection serverConnection;
        protected SqlConnection clientConnection;
        private string _clientConnectionString;
        private string _serverConnectionString;
        /// <summary>
        /// Created in Initialize and registered as RemoteProvider; null until both connection
        /// strings are non-empty.
        /// </summary>
        protected DbServerSyncProvider serverSyncProvider;
        /// <summary>
        /// Created in Initialize and registered as LocalProvider; null until both connection
        /// strings are non-empty.
        /// </summary>
        protected SqlClientSyncProvider clientSyncProvider;
        /// <summary>
        /// Holds both sync tables so their changes are handled together as one group.
        /// </summary>
        private SyncGroup _globalSyncGroup;
        /// <summary>
        /// Rebuilt by each Initialize call, so a reference read earlier stops being the one in
        /// Configuration.SyncTables after a connection string is set again.
        /// </summary>
        private ItemSyncTable _itemTable;
        private Item2ndPassSyncTable _item2ndPassTable;

        #endregion Fields

        #region Constructors

        //===================================================================
        // <summary>
        /// Represents a sample for synchronizing SQL Server databases.
        /// </summary>
        public ItemSyncAgentSample() : base()
        {
        }

        #endregion Constructors

        #region Public Events

        //===================================================================
        /// <summary>
        /// Raised when synchronization progress changes.
        /// </summary>
        public event EventHandler<SyncProgressEventArgs> SyncProgress;

        /// <summary>
        /// Raised when a data conflict occurs at the client during synchronization.
        /// </summary>
        public event EventHandler<ApplyChangeFailedEventArgs> ClientApplyChangeFailed;

        /// <summary>
        /// Raised when a data conflict occurs at the server during synchronization.
        /// </summary>
        public event EventHandler<ApplyChangeFailedEventArgs> ServerApplyChangeFailed;

        #endregion Public Events

        #region Public Properties

        #region Connections (client, server)

        /// <summary>
        /// Gets or sets the client connection string.
        /// </summary>
        public string ClientConnectionString
        {
            get { return _clientConnectionString; }
            set
            {
                _clientConnectionString = value;
                // Setting this string a second time runs Initialize again once both strings are
                // present, building new providers and tables.
                TryInitialize();
            }
        }

        /// <summary>
        /// Gets or sets the server connection string.
        /// </summary>
        public string ServerConnectionString
        {
            get { return _serverConnectionString; }
            set
            {
                _serverConnectionString = value;
                // TryInitialize does nothing until the client string is also non-empty, so the two
                // strings can be set in either order.
                TryInitialize();
            }
        }

        #endregion Connections (client, server)

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Synchronizes this instance.
        /// </summary>
        public void Synchronize()
        {
            // Both connection strings must have been set first; until then serverSyncProvider and
            // clientSyncProvider are still null.
            serverConnection = new SqlConnection(ServerConnectionString);
            serverSyncProvider.Connection = serverConnection;

            // The connection is built from the current string at each call, so a changed string
            // applies to the next run.
            clientConnection = new SqlConnection(ClientConnectionString);
            clientSyncProvider.Connection = clientConnection;

            // The base agent runs the sync between LocalProvider and RemoteProvider using the
            // tables in Configuration.SyncTables.
            base.Synchronize();
        }

        /// <summary>
        /// Client conflicts are passed on with the provider's own sender and arguments, so a
        /// handler can change e.Action and the client provider sees the change.
        /// </summary>
        private void clientSyncProvider_ApplyChangeFailed(object sender, ApplyChangeFailedEventArgs e)
        {
            if (ClientApplyChangeFailed != null)
                ClientApplyChangeFailed(sender, e);
        }

        /// <summary>
        /// Server conflicts are passed on the same way as client ones, to the
        /// ServerApplyChangeFailed subscribers.
        /// </summary>
        private void serverSyncProvider_ApplyChangeFailed(object sender, ApplyChangeFailedEventArgs e)
        {
            if (ServerApplyChangeFailed != null)
                ServerApplyChangeFailed(sender, e);
        }

        private void serverSyncProvider_SyncProgress(object sender, SyncProgressEventArgs e)
        {
            // Unlike the conflict events, progress is raised with this agent as sender, not the
            // server provider.
            if (SyncProgress != null)
                SyncProgress(this, e);
        }

        #endregion Public Methods

        #region Helper Methods

        /// <summary>
        /// If the parameters have been specified, then
        /// this initializes the sample. Otherwise it
        /// does nothing.
        /// </summary>
        protected void TryInitialize()
        {
            // if not all parameters specified, we cannot initialize
            if (string.IsNullOrEmpty(ClientConnectionString) ||
                string.IsNullOrEmpty(ServerConnectionString))
            {
                // With one string missing, the providers and tables stay as they were, null on
                // first use.
                return;
            }
            Initialize();
        }

        /// <summary>
        /// Initializes the sample.
        /// </summary>
        protected void Initialize()
        {
            // A new provider is built each time, so handlers wired to a provider from an earlier
            // Initialize stay on that provider only.
            serverSyncProvider = new DbServerSyncProvider();
            // Only the server provider's progress is forwarded; the client provider gets a
            // conflict handler only.
            serverSyncProvider.SyncProgress += new EventHandler<SyncProgressEventArgs>(serverSyncProvider_SyncProgress);
            serverSyncProvider.ApplyChangeFailed += new EventHandler<ApplyChangeFailedEventArgs>(serverSyncProvider_ApplyChangeFailed);
            clientSyncProvider = new SqlClientSyncProvider();
            clientSyncProvider.ApplyChangeFailed += new EventHandler<ApplyChangeFailedEventArgs>(clientSyncProvider_ApplyChangeFailed);

            // The base agent treats LocalProvider as the client side and RemoteProvider as the
            // server side of the exchange.
            LocalProvider = clientSyncProvider;
            RemoteProvider = serverSyncProvider;

            // Each call creates its own adapter instances, so the server and client never share an
            // adapter object.
            ItemSyncAgentSample.SetupSyncProvider(false, serverSyncProvider, true);
            ItemSyncAgentSample.SetupSyncProvider(true, clientSyncProvider, false);
            
            // Tables are set up after the providers, and their names must match the adapters'
            // TableName values for changes to be routed.
            InitializeSyncTables();
        }

        #endregion Helper Methods

        //===================================================================
        #region Sync Methods

        //===================================================================
        /// <summary>
        /// Creates a command to retrieve the latest anchor value.
        /// </summary>
        /// <returns>A command that returns the latest anchor value.</returns>
        protected static SqlCommand CreateSelectNewAnchorCommand()
        {
            SqlCommand selectNewAnchorCommand = new SqlCommand();
            selectNewAnchorCommand.CommandType = CommandType.Text;
            // The anchor is the database's current UTC time. Each incremental select takes the
            // rows whose timestamps fall after the previous anchor and at or before this one.
            selectNewAnchorCommand.CommandText = "SELECT @sync_new_received_anchor = GETUTCDATE(); ";
            // Declared as an output parameter so the framework can read the new anchor after
            // running the statement.
            selectNewAnchorCommand.Parameters.Add("@sync_new_received_anchor", SqlDbType.DateTime).Direction = ParameterDirection.Output;

            return selectNewAnchorCommand;
        }

        /// <summary>
        /// Sets up the sync provider - adds the Item sync adapters and the new anchor command.
        /// </summary>
        /// <param name="isClient">
        /// Boolean flag indicating if the provider being setup is the "client" sync provider
        /// </param>
        /// <param name="syncProvider">
        /// The sync provider to being configured
        /// </param>
        public static void SetupSyncProvider(bool isClient, SyncProvider syncProvider, bool fullPrivilege)
        {
            // Rejected before the type test below, which would otherwise call GetType on null.
            if (syncProvider == null)
            {
                throw new ArgumentNullException("syncProvider");
            }

            // Item rows are added before Item2ndPass. The second adapter's insert command is an
            // UPDATE of existing Item rows by ID, so it has nothing to update until the first pass
            // has inserted them.
            SyncAdapter itemSyncAdapter = new ItemSyncAdapter();
            SyncAdapter item2ndPassSyncAdapter = new Item2ndPassSyncAdapter();
            

            // Both branches do the same work. The type test is needed only because SyncAdapters
            // and SelectNewAnchorCommand are declared on each concrete provider type.
            if (syncProvider is DbServerSyncProvider)
            {
                DbServerSyncProvider serverSyncProvider = syncProvider as DbServerSyncProvider;
                serverSyncProvider.SyncAdapters.Add(itemSyncAdapter);
                serverSyncProvider.SyncAdapters.Add(item2ndPassSyncAdapter);
                serverSyncProvider.SelectNewAnchorCommand = CreateSelectNewAnchorCommand();
            }
            else if (syncProvider is SqlClientSyncProvider)
            {
                SqlClientSyncProvider clientSyncProvider = syncProvider as SqlClientSyncProvider;
                clientSyncProvider.SyncAdapters.Add(itemSyncAdapter);
                clientSyncProvider.SyncAdapters.Add(item2ndPassSyncAdapter);
                clientSyncProvider.SelectNewAnchorCommand = CreateSelectNewAnchorCommand();
            }
            else
            {
                // Any provider other than the two supported types is refused, and no adapters are
                // added.
                throw new InvalidOperationException("Unknown SyncProvider type: " + syncProvider.GetType());
            }
        }

        #endregion Sync Methods

        #region Public Properties

        //===================================================================
        /// <summary>
        /// Gets the global sync group.
        /// </summary>
        /// <value>The global sync group.</value>
        public SyncGroup GlobalSyncGroup
        {
            get
            {
                return _globalSyncGroup;
            }
        }

        /// <summary>
        /// Gets the Item sync table.
        /// </summary>
        /// <value>The Item sync table.</value>
        public ItemSyncTable ItemTable
        {
            get
            {
                return _itemTable;
            }
        }

        /// <summary>
        /// Gets the Item2ndPass sync table.
        /// </summary>
        /// <value>The Item2ndPass sync table.</value>
        public Item2ndPassSyncTable Item2ndPassTable
        {
            get
            {
                return _item2ndPassTable;
            }
        }

        #endregion Public Properties

        #region Initialize SyncTables 

        /// <summary>
        /// Both tables share one group and are added Item first, matching the adapter order in
        /// SetupSyncProvider.
        /// </summary>
        private void InitializeSyncTables()
        {
            // Initialize SyncGroup, tables and filters

            // Initialize global sync group
            this._globalSyncGroup = new SyncGroup("ItemSyncAgentGlobalSyncGroup");

            // Initialize tables; those of an earlier Initialize (a connection string set again)
            // are replaced.
            base.Configuration.SyncTables.Clear();
            
            // Process sync table 'Item'
            this._itemTable = new ItemSyncTable();
            // Sharing the group with Item2ndPass keeps the ParentID pass in the same group as the
            // rows it updates.
            this._itemTable.SyncGroup = this._globalSyncGroup;
            base.Configuration.SyncTables.Add(this._itemTable);
        
            // Process sync table 'Item2ndPass'
            this._item2ndPassTable = new Item2ndPassSyncTable();
            this._item2ndPassTable.SyncGroup = this._globalSyncGroup;
            base.Configuration.SyncTables.Add(this._item2ndPassTable);


        }

        #endregion Initialize SyncTables 

        #region ItemSyncTable Class

        /// <summary>
        /// Represents a table to be synchronized.
        /// </summary>
        public class ItemSyncTable : SyncTable
        {
            /// <summary>
            /// Initializes a new instance of the ItemSyncTable class.
            /// </summary>
            public ItemSyncTable()
                : base()
            {
                // Runs in the constructor, so every instance is configured before the agent adds
                // it.
                this.InitializeTableOptions();
            }

            /// <summary>
            /// Initializes the options for how to synchronize this table.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCode()]
            private void InitializeTableOptions()
            {
                this.TableName = "Item";
                // The table is created at the client on first sync; the operation fails if a table
                // with this name already exists there.
                this.CreationOption = TableCreationOption.CreateNewTableOrFail;
                // Changes flow both upload and download for this table.
                this.SyncDirection = SyncDirection.Bidirectional;
            }
        }
        #endregion ItemSyncTable Class

        #region Item2ndPassSyncTable Class

        /// <summary>
        /// Represents a table to be synchronized.
        /// </summary>
        public class Item2ndPassSyncTable : SyncTable
        {
            /// <summary>
            /// Initializes a new instance of the Item2ndPassSyncTable class.
            /// </summary>
            public Item2ndPassSyncTable()
                : base()
            {
                // Configured in the constructor like ItemSyncTable, with its own table name.
                this.InitializeTableOptions();
            }

            /// <summary>
            /// Initializes the options for how to synchronize this table.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCode()]
            private void InitializeTableOptions()
            {
                // Must equal the TableName of Item2ndPassSyncAdapter, even though that adapter's
                // commands act on the Item table.
                this.TableName = "Item2ndPass";
                this.CreationOption = TableCreationOption.CreateNewTableOrFail;
                this.SyncDirection = SyncDirection.Bidirectional;
            }
        }
        #endregion Item2ndPassSyncTable Class

        #region SyncAdapters

        #region ItemSyncAdapter Class


        /// <summary>
        /// Represents the sync adapter for the Item table.
        /// </summary>
        [Serializable]
        public class ItemSyncAdapter : SyncAdapter
        {             
            /// <summary>
            /// Initializes a new instance of the ItemSyncAdapter class.
            /// </summary>
            public ItemSyncAdapter()
                : base()
            {
                // Commands are built before TableName is set; both steps run in the constructor,
                // so each new instance is complete.
                this.InitializeCommands();
                
                this.InitializeAdapterProperties();
            }

            #region Command Generation

            private void InitializeCommands()
            {
                // Initialize the InsertCommand.
   
                base.InsertCommand = new SqlCommand();
                // The first SELECT takes an exclusive table lock and returns no rows, so the
                // variable stays NULL until IDENT_CURRENT fills it. The insert uses the sender's
                // explicit ID under IDENTITY_INSERT, and CHECKIDENT then reseeds the identity to
                // the value read before. Afterwards, locally generated IDs continue from where
                // they were, whatever ID was inserted. ParentID is left out here; Item2ndPass sets
                // it later.
                base.InsertCommand.CommandText = 
@"
DECLARE @replication_previous_identity_value INT
SET @replication_previous_identity_value  = (SELECT TOP 0 NULL FROM Item WITH (TABLOCKX)) 
SET @replication_previous_identity_value = IDENT_CURRENT('Item')SET IDENTITY_INSERT Item ON 
 INSERT INTO Item ([ID],    [Name],                          CreatedDate, LastUpdatedDate) VALUES ( @ID,     @Name,                          @sync_last_received_anchor, '1899-12-25 00:00:00.000')
SET @sync_row_count = @@rowcount 
DBCC CHECKIDENT('Item', RESEED, @replication_previous_identity_value)
SET IDENTITY_INSERT Item OFF";
                // CreatedDate is stamped with the last received anchor, which a strict
                // greater-than test against that same anchor excludes. LastUpdatedDate gets a
                // fixed date far earlier than any GETUTCDATE anchor, so the update select skips
                // the row.
                base.InsertCommand.CommandType = CommandType.Text;
   
                base.InsertCommand.Parameters.Add(new SqlParameter("@ID", SqlDbType.Int));
                base.InsertCommand.Parameters.Add(new SqlParameter("@Name", SqlDbType.VarChar));
                base.InsertCommand.Parameters.Add(new SqlParameter("@sync_last_received_anchor", SqlDbType.DateTime));
   
                // The framework reads this count after the command runs; zero means the row was
                // not applied.
                SqlParameter insertSyncRowCountParam = new SqlParameter("@sync_row_count", SqlDbType.Int);
                insertSyncRowCountParam.Direction = ParameterDirection.Output;
                base.InsertCommand.Parameters.Add(insertSyncRowCountParam);
   
                // Initialize the UpdateCommand.	
                this.UpdateCommand = new SqlCommand();
                // The row is written only when force-write is set, or when its LastUpdatedDate is
                // null or not later than the last anchor. Example: last anchor 10:00 and local
                // LastUpdatedDate 10:30 update nothing, so the count is 0 and a conflict is
                // reported. A retry with @sync_force_write = 1 overwrites the row.
                base.UpdateCommand.CommandText = "UPDATE Item SET  [Name] = @Name,  [ParentID] = @ParentID, CreatedDate='1899-12-25 00:00:00.000', LastUpdatedDate=@sync_last_received_anchor WHERE ([ID] = @ID) AND (@sync_force_write = 1 OR ([LastUpdatedDate] IS NULL OR [LastUpdatedDate] <= @sync_last_received_anchor)) SET @sync_row_count = @@rowcount";
                base.UpdateCommand.CommandType = CommandType.Text;
   
                base.UpdateCommand.Parameters.Add(new SqlParameter("@ID", SqlDbType.Int));
                base.UpdateCommand.Parameters.Add(new SqlParameter("@Name", SqlDbType.VarChar));
                // Unlike the insert, the update carries ParentID, so later parent changes travel
                // through this table rather than Item2ndPass.
                base.UpdateCommand.Parameters.Add(new SqlParameter("@ParentID", SqlDbType.Int));
                base.UpdateCommand.Parameters.Add(new SqlParameter("@sync_force_write", SqlDbType.Bit));
                base.UpdateCommand.Parameters.Add(new SqlParameter("@sync_last_received_anchor", SqlDbType.DateTime));
   
                SqlParameter updateSyncRowCountParam = new SqlParameter("@sync_row_count", SqlDbType.Int);
                updateSyncRowCountParam.Direction = ParameterDirection.Output;
                base.UpdateCommand.Parameters.Add(updateSyncRowCountParam);
   
                // Initialize the DeleteCommand.	
                this.DeleteCommand = new SqlCommand();
                // Rows whose ParentID is this ID, and ItemRevision rows whose ItemID is this ID,
                // are cleared first, even when the delete that follows is rejected. The DELETE
                // uses the same timestamp test as the update, and @@rowcount then counts only
                // deleted rows.
                base.DeleteCommand.CommandText = "UPDATE Item SET [ParentID] = NULL WHERE [ParentID] = @ID UPDATE ItemRevision SET [ItemID] = NULL WHERE [ItemID] = @ID  DELETE FROM Item WHERE ([ID] = @ID) AND (@sync_force_write = 1 OR ([LastUpdatedDate] <= @sync_last_received_anchor OR [LastUpdatedDate] IS NULL )) SET @sync_row_count = @@rowcount";
                base.DeleteCommand.CommandType = CommandType.Text;
   
                base.DeleteCommand.Parameters.Add(new SqlParameter("@ID", SqlDbType.Int));
                base.DeleteCommand.Parameters.Add(new SqlParameter("@sync_force_write", SqlDbType.Bit));
                base.DeleteCommand.Parameters.Add(new SqlParameter("@sync_last_received_anchor", SqlDbType.DateTime));
   
                // Zero deleted rows is reported back as a failed delete, with the same conflict
                // path as the update.
                SqlParameter deleteSyncRowCountParam = new SqlParameter("@sync_row_count", SqlDbType.Int);
                deleteSyncRowCountParam.Direction = ParameterDirection.Output;
                this.DeleteCommand.Parameters.Add(deleteSyncRowCountParam);
   
                // Initialize the SelectConflictRowCommand.
                this.SelectConflictUpdatedRowsCommand = new SqlCommand();
                // When an apply fails, this fetches the current local version of the row so the
                // conflict can show both sides.
                this.SelectConflictUpdatedRowsCommand.CommandText = "SELECT  [ID], [Name], [ParentID] FROM Item WHERE ([ID] = @ID)";
                this.SelectConflictUpdatedRowsCommand.CommandType = CommandType.Text;
                this.SelectConflictUpdatedRowsCommand.Parameters.Add(new SqlParameter("@ID", SqlDbType.Int));
                // Initialize the SelectConflictDeletedRowsCommand.
                this.SelectConflictDeletedRowsCommand = new SqlCommand();
                // A row deleted locally is found by its ID among the tombstone entries whose
                // NameOfTable is Item.
                this.SelectConflictDeletedRowsCommand.CommandText = "SELECT  FirstID AS ID FROM sys_ReplicationTombstone WHERE NameOfTable = 'Item' AND  FirstID = @ID";
                this.SelectConflictDeletedRowsCommand.CommandType = CommandType.Text;
                this.SelectConflictDeletedRowsCommand.Parameters.Add(new SqlParameter("@ID", SqlDbType.Int));
                // Initialize the SelectIncrementalInsertsCommand.
                this.SelectIncrementalInsertsCommand = new SqlCommand();
                // The window is open at the old anchor and closed at the new one. Example: last
                // 10:00 and new 11:00 take a row created at 10:30, but not one at exactly 10:00.
                this.SelectIncrementalInsertsCommand.CommandText = 
            @"SELECT  [ID], [Name], [ParentID] FROM Item WHERE ([CreatedDate] > @sync_last_received_anchor AND [CreatedDate] <= @sync_new_received_anchor)";
                this.SelectIncrementalInsertsCommand.CommandType = CommandType.Text;
                this.SelectIncrementalInsertsCommand.Parameters.Add(new SqlParameter("@sync_last_received_anchor", SqlDbType.DateTime));
                this.SelectIncrementalInsertsCommand.Parameters.Add(new SqlParameter("@sync_new_received_anchor", SqlDbType.DateTime));                
                // Initialize the SelectIncrementalUpdatesCommand.
                this.SelectIncrementalUpdatesCommand = new SqlCommand();
                // The CreatedDate condition keeps rows created in this window out of the update
                // set. Example: last 10:00 and new 11:00; a row created at 10:30 and edited at
                // 10:45 is sent as an insert only. One created at 09:00 and edited at 10:45 is
                // sent as an update.
                this.SelectIncrementalUpdatesCommand.CommandText = 
            @"SELECT  [ID], [Name], [ParentID] FROM Item WHERE ([LastUpdatedDate] > @sync_last_received_anchor AND [LastUpdatedDate] <= @sync_new_received_anchor AND [CreatedDate] <= @sync_last_received_anchor)";
                this.SelectIncrementalUpdatesCommand.CommandType = CommandType.Text;
                this.SelectIncrementalUpdatesCommand.Parameters.Add(new SqlParameter("@sync_last_received_anchor", SqlDbType.DateTime));
                this.SelectIncrementalUpdatesCommand.Parameters.Add(new SqlParameter("@sync_new_received_anchor", SqlDbType.DateTime));                
                // Initialize the SelectIncrementalDeletesCommand.
                this.SelectIncrementalDeletesCommand = new SqlCommand();                
                // Deletions are read from the tombstone table by DeletionDate, in the same
                // open-closed anchor window as inserts and updates.
                this.SelectIncrementalDeletesCommand.CommandText = 
            @"SELECT  FirstID AS ID FROM sys_ReplicationTombstone WHERE NameOfTable = 'Item' AND DeletionDate > @sync_last_received_anchor AND DeletionDate <= @sync_new_received_anchor";
                this.SelectIncrementalDeletesCommand.CommandType = CommandType.Text;
                this.SelectIncrementalDeletesCommand.Parameters.Add(new SqlParameter("@sync_last_received_anchor", SqlDbType.DateTime));
                this.SelectIncrementalDeletesCommand.Parameters.Add(new SqlParameter("@sync_new_received_anchor", SqlDbType.DateTime));                
            }
            #endregion Command Generation

            #region Adapter Properties

            /// <summary>
            /// Initializes the adapter properties.
            /// </summary>
            private void InitializeAdapterProperties()
            {
                // Matches ItemSyncTable's TableName, which is how the framework pairs this adapter
                // with that table.
                this.TableName = "Item";
            }


            #endregion Adapter Properties
        }
        #endregion ItemSyncAdapter Class

        #region Item2ndPassSyncAdapter Class


        /// <summary>
        /// Represents the sync adapter for the Item2ndPass table.
        /// </summary>
        [Serializable]
        public class Item2ndPassSyncAdapter : SyncAdapter
        {             
            /// <summary>
            /// Initializes a new instance of the Item2ndPassSyncAdapter class.
            /// </summary>
            public Item2ndPassSyncAdapter()
                : base()
            {
                this.InitializeCommands();
                
                this.InitializeAdapterProperties();
            }

            #region Command Generation

            /// <summary>
            /// Only insert and insert-selection commands are defined, so this table carries nothing
            /// but the ParentID of newly created Item rows.
            /// </summary>
            private void InitializeCommands()
            {
                // Initialize the InsertCommand.
                this.InsertCommand = new SqlCommand();
                // Though registered as the insert command, this is an UPDATE on Item by ID. It
                // fills in the ParentID that the first-pass insert left out, under the same
                // force-write and timestamp test as the Item update. It also sets CreatedDate to
                // the fixed early date and LastUpdatedDate to the anchor, replacing the stamps the
                // first pass wrote.
                this.InsertCommand.CommandText = "UPDATE Item SET [ParentID] = @ParentID , CreatedDate='1899-12-25 00:00:00.000', LastUpdatedDate=@sync_last_received_anchor WHERE ([ID] = @ID) AND (@sync_force_write = 1 OR ([LastUpdatedDate] IS NULL OR [LastUpdatedDate] <= @sync_last_received_anchor)) SET @sync_row_count = @@rowcount";
                this.InsertCommand.CommandType = CommandType.Text;
            
                this.InsertCommand.Parameters.Add(new SqlParameter("@ParentID", SqlDbType.Int));
                this.InsertCommand.Parameters.Add(new SqlParameter("@ID", SqlDbType.Int));
                this.InsertCommand.Parameters.Add(new SqlParameter("@sync_last_received_anchor", SqlDbType.DateTime));
                this.InsertCommand.Parameters.Add(new SqlParameter("@sync_force_write", SqlDbType.Bit));
            
                // If the Item row with this ID is absent or locally newer, the count is 0 and the
                // change is reported as failed.
                SqlParameter insertSyncRowCountParam = new SqlParameter("@sync_row_count", SqlDbType.Int);
                insertSyncRowCountParam.Direction = ParameterDirection.Output;
                this.InsertCommand.Parameters.Add(insertSyncRowCountParam);                
                
                // Initialize the SelectIncrementalInsertsCommand.
                this.SelectIncrementalInsertsCommand = new SqlCommand();
                // Uses the same creation window as the Item insert select, so each new row's ID
                // and ParentID travel in this table during the same sync.
                this.SelectIncrementalInsertsCommand.CommandText = 
            @"SELECT  [ID], [ParentID] FROM Item WHERE ([CreatedDate] > @sync_last_received_anchor AND [CreatedDate] <= @sync_new_received_anchor)";
                this.SelectIncrementalInsertsCommand.CommandType = CommandType.Text;
                this.SelectIncrementalInsertsCommand.Parameters.Add(new SqlParameter("@sync_last_received_anchor", SqlDbType.DateTime));
                this.SelectIncrementalInsertsCommand.Parameters.Add(new SqlParameter("@sync_new_received_anchor", SqlDbType.DateTime));                
            }
            #endregion Command Generation

            #region Adapter Properties

            /// <summary>
            /// Initializes the adapter properties.
            /// </summary>
            private void InitializeAdapterProperties()
            {
                // Names the sync table, not the database table; every command above reads or
                // writes Item.
                this.TableName = "Item2ndPass";
            }


            #endregion Adapter Properties
        }
        #endregion Item2ndPassSyncAdapter Class
        #endregion SyncAdapters
    }
}
