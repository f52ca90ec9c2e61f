/*
 * Implements a server sync provider by forwarding each call to a web service proxy, tagging every
 * request with ServiceSyncAgent.ClientId. Each forwarded call is attempted at most SyncRetries
 * times before its exception escapes the retry loop. An escaping SOAP fault whose code name is
 * "ZenroLinServices" and whose detail text is "ChangeTrackingCleanedUp" is rethrown without
 * logging. Other failures are written to the SyncService event log as errors. ApplyChanges,
 * GetChanges and GetSchema then rethrow, while GetServerInfo returns null.
 */
using System;
using ZenroLin.Shared;
using Microsoft.Synchronization.Data;
using ZenroLin.Shared.Exceptions;
using System.Diagnostics;
using System.Data;
using System.Web.Services.Protocols;
using System.Collections.ObjectModel;

namespace ZenroLin.Win.Services.Sync
{
	public class ServerSyncProviderProxy : ServerSyncProvider
	{
		/// <summary>
		/// Counts total attempts, not extra ones: with 2, attempt 1 fails and continues, and
		/// attempt 2 fails with 2 &gt;= 2 and rethrows.
		/// </summary>
		private const int SyncRetries = 2;
		private ConfiguredSyncWebServiceProxy serviceProxy;
		public ServerSyncProviderProxy() {}

		public ServerSyncProviderProxy(object serviceProxy)
		{
			// The argument is cast rather than typed, so an object of any other type fails here
			// with InvalidCastException.
			this.serviceProxy = (ConfiguredSyncWebServiceProxy)serviceProxy;
		}

		public override SyncContext ApplyChanges(SyncGroupMetadata groupMetadata, DataSet dataSet, SyncSession syncSession)
		{
			SyncContext context = new SyncContext();
			try
			{
				//remove deleted rows before sending changes to server
				foreach (DataTable dt in dataSet.Tables) 
				{
					// The caller's DataSet is modified in place, so the caller no longer holds the
					// deleted rows after this call.
					for (int i = 0; i < dt.Rows.Count; i++) 
					{
						if (dt.Rows[i].RowState == DataRowState.Deleted) 
						{
							dt.Rows.Remove(dt.Rows[i]);
							// Removing a row shifts the later rows down one index, so i steps back
							// to revisit the slot. With rows A, B, C and B deleted, B is removed
							// at i = 1, i returns to 0, and the next pass checks C at index 1.
							i--;
						}
					}
				}

				// The loop has no exit condition; it ends only through the break after a
				// successful call or the rethrow on the last attempt.
				for (int tryCount = 1; ; tryCount++)
				{
					try
					{
						context = this.serviceProxy.ApplyChanges(ServiceSyncAgent.ClientId, groupMetadata, dataSet, syncSession);
						break;
					}
					catch (Exception ex)
					{
						if (tryCount >= SyncRetries) throw ex;
						continue;
					}
				}
			}
			catch (SoapException sex)
			{
				// A "ChangeTrackingCleanedUp" fault from the server is passed to the caller; every
				// other failure is logged and then passed to the caller as well.
				if (sex.Code != null && sex.Code.Name == "ZenroLinServices" && sex.Detail.InnerText == "ChangeTrackingCleanedUp")
					throw sex;
				// A bare throw rethrows the caught fault itself after logging.
				SyncService.Current.WriteEntry(ExceptionHelper.FormatException(sex), EventLogEntryType.Error);
				throw;
			}
			catch (Exception ex)
			{
				SyncService.Current.WriteEntry(ExceptionHelper.FormatException(ex), EventLogEntryType.Error);
				throw;
			}
			return context;
		}
		public override SyncContext GetChanges(SyncGroupMetadata groupMetadata, SyncSession syncSession)
		{
			SyncContext context = new SyncContext();
			try
			{
				for (int tryCount = 1;; tryCount++)
				{
					try
					{
						context = this.serviceProxy.GetChanges(ServiceSyncAgent.ClientId, groupMetadata, syncSession);
						break;
					}
					catch (OutOfMemoryException oex)
					{
						// Out-of-memory is not retried, but the outer handler still logs it and
						// passes it on.
						throw oex;
					}
					catch (Exception ex)
					{
						if (tryCount >= SyncRetries) throw ex;
						continue;
					}
				}
			}
			catch (SoapException sex)
			{
				if (sex.Code != null && sex.Code.Name == "ZenroLinServices" && sex.Detail.InnerText == "ChangeTrackingCleanedUp")
					throw sex;
				SyncService.Current.WriteEntry(ExceptionHelper.FormatException(sex), EventLogEntryType.Error);
				throw;
			}
			catch (Exception ex)
			{
				SyncService.Current.WriteEntry(ExceptionHelper.FormatException(ex), EventLogEntryType.Error);
				throw;
			}
			return context;
		}
		public override SyncSchema GetSchema(Collection<string> tableNames, SyncSession syncSession)
		{
			SyncSchema schema = new SyncSchema();
			try
			{
				// The web service method takes a string array, so the collection is copied into
				// one.
				string[] tables = new string[tableNames.Count];
				tableNames.CopyTo(tables, 0);

				for (int tryCount = 1; ; tryCount++)
				{
					try
					{
						schema = this.serviceProxy.GetSchema(ServiceSyncAgent.ClientId, tables, syncSession);
						break;
					}
					catch (Exception ex)
					{
						if (tryCount >= SyncRetries) throw ex;
						continue;
					}
				}

				//Make a single primary key column that is of type guid a rowguid.
				for (int i = 0; i < schema.Tables.Count; i++)
				{
					// Only single-column keys qualify; for a composite key of two columns, no
					// column is marked, even if one is a Guid.
					if (schema.Tables[i].PrimaryKey.Length == 1)
					{
						foreach (string primaryKeyName in schema.Tables[i].PrimaryKey)
						{
							SyncSchemaColumn primaryKeyColumn = schema.Tables[i][primaryKeyName];
							if (primaryKeyColumn.DataType == typeof(Guid))
								primaryKeyColumn.RowGuid = true;
						}
					}
				}
			}
			catch (SoapException sex)
			{
				if (sex.Code != null && sex.Code.Name == "ZenroLinServices" && sex.Detail.InnerText == "ChangeTrackingCleanedUp")
					throw sex;
				SyncService.Current.WriteEntry(ExceptionHelper.FormatException(sex), EventLogEntryType.Error);
				throw;
			}
			catch (Exception ex)
			{
				SyncService.Current.WriteEntry(ExceptionHelper.FormatException(ex), EventLogEntryType.Error);
				throw;
			}
			return schema;
		}
		public override SyncServerInfo GetServerInfo(SyncSession syncSession)
		{
			SyncServerInfo serverInfo = null;
			try
			{
				for (int tryCount = 1; ; tryCount++)
				{
					try
					{
						serverInfo = this.serviceProxy.GetServerInfo(ServiceSyncAgent.ClientId, syncSession);
						break;
					}
					catch (Exception ex)
					{
						if (tryCount >= SyncRetries) throw ex;
						continue;
					}
				}
			}
			catch (SoapException sex)
			{
				if (sex.Code != null && sex.Code.Name == "ZenroLinServices" && sex.Detail.InnerText == "ChangeTrackingCleanedUp")
					throw sex;
				// Unlike the other methods, logged failures here are not rethrown, so the caller
				// receives null.
				SyncService.Current.WriteEntry(ExceptionHelper.FormatException(sex), EventLogEntryType.Error);
			}
			catch (Exception ex)
			{
				SyncService.Current.WriteEntry(ExceptionHelper.FormatException(ex), EventLogEntryType.Error);
			}
			return serverInfo;
		}
		public override void Dispose()
		{
			// The web service proxy is released before the base provider's own cleanup.
			this.serviceProxy.Dispose();
			base.Dispose();
		}
	}
}
