/*
 * Runs a Windows service that prepares a sync agent at start and then, on a repeating timer, calls
 * its Synchronize method, skipping a tick while the previous one is still running and calling the
 * agent's Reset after a failure. Pause and continue set the agent's pause flag and stop or restart
 * the timer. Settings come from app configuration, with fallbacks when a key is missing or
 * unreadable. Messages go to the Application event log and to wsData.AddException, with
 * informational ones sent only when debug logging is enabled and errors always sent.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.ServiceProcess;
using System.Timers;
using ZenroLin.Shared.Exceptions;
using ZenroLin.Win.Services.Sync.ZenroLin.Web.Services;

namespace ZenroLin.Win.Services.Sync
{
    public class SyncService : ServiceBase
    {
        #region WinServices

        #region Properties

        /// <summary>
        /// Set by the constructor to the most recently constructed instance.
        /// </summary>
        public static SyncService Current;

        /// <summary>
        /// Guards against overlapping ticks: System.Timers.Timer raises Elapsed on thread-pool
        /// threads, so a Synchronize call that runs longer than the interval would otherwise be
        /// joined by the next tick.
        /// </summary>
        private static bool isWorking = false;

        private System.Timers.Timer MonitorTimer;

        private ZenroLin.Web.Services.Data1 wsData;

        private System.ComponentModel.IContainer components;

        public static string ZenroLinServicesDataUrl
        {
            get
            {
                // A missing or empty setting falls back to the built-in URL.
                if (string.IsNullOrEmpty(ConfigurationSettings.AppSettings["ZenroLinServicesDataUrl"]))
                    return "http://sync.example/Services/Data.asmx";
                return ConfigurationSettings.AppSettings["ZenroLinServicesDataUrl"];

            }
        }

        static int IntervalMilliseconds
        {
            get
            {
                // A missing key and an unparsable value both give 60000 ms, so "abc" makes
                // int.Parse throw and lands on the same one-minute default.
                try
                {
                    if (ConfigurationManager.AppSettings["IntervalMilliseconds"] != null)
                        return int.Parse(ConfigurationManager.AppSettings["IntervalMilliseconds"]);
                }
                catch
                {
                    return 60000;
                }
                return 60000;
            }
        }

        static bool EnabledDebugInfoLogging
        {
            get
            {
                // bool.Parse accepts "true" or "False" in any case; a value such as "1" or "yes"
                // throws and gives false.
                try
                {
                    if (ConfigurationManager.AppSettings["EnabledDebugInfoLogging"] != null)
                        return bool.Parse(ConfigurationManager.AppSettings["EnabledDebugInfoLogging"]);
                }
                catch
                {
                    return false;
                }
                return false;
            }
        }

        #endregion

        #region Constructor

        public SyncService()
        {
            InitializeComponent();
            SyncService.Current = this;
            // Must exist before any logging with debug enabled, because WriteEntry reports every
            // written message through wsData.
            wsData = new ZenroLin.Web.Services.Data1(ZenroLinServicesDataUrl);
        }

        #endregion

        #region onEvents

        /// <summary>
        /// Init runs before SetupSync, and the timer is created only after both return; if either
        /// throws, the error is logged and no timer is started.
        /// </summary>
        protected override void OnStart(string[] args)
        {
            try
            {
                base.OnStart(args);
                WriteEntry("OnStart");
                ServiceSyncAgent.Current.Init();
                WriteEntry("ServiceSyncAgent.Current.Init();");
                ServiceSyncAgent.Current.SetupSync();
                WriteEntry("ServiceSyncAgent.Current.SetupSync();");
                // A zero or negative interval makes the Timer constructor throw ArgumentException,
                // which the catch below logs.
                MonitorTimer = new System.Timers.Timer(IntervalMilliseconds);
                MonitorTimer.Elapsed += new System.Timers.ElapsedEventHandler(MonitorTimer_Elapsed);
                MonitorTimer.Start();
            }
            catch (Exception ex)
            {
                WriteEntry(ExceptionHelper.FormatException(ex), EventLogEntryType.Error);
            }
        }

        private void MonitorTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (isWorking == true)
                return;

            try
            {
                isWorking = true;
                ServiceSyncAgent.Current.Synchronize();
                WriteEntry("ServiceSyncAgent.Current.Synchronize();");
            }
            catch (Exception ex)
            {
                WriteEntry(ExceptionHelper.FormatException(ex), EventLogEntryType.Error);
                // Runs after the error is logged, before the next tick can start.
                ServiceSyncAgent.Reset();
            }
            finally
            {
                // Cleared even after a failure so the next tick is not skipped forever.
                isWorking = false;
            }
        }

        protected override void OnStop()
        {
            try
            {
                // Stopping first prevents new ticks, but a tick already inside Synchronize keeps
                // running.
                MonitorTimer.Stop();
                base.OnStop();
                MonitorTimer.Elapsed -= new System.Timers.ElapsedEventHandler(MonitorTimer_Elapsed);

            }
            catch (Exception ex)
            {
                WriteEntry(ExceptionHelper.FormatException(ex), EventLogEntryType.Error);
            }

        }

        protected override void OnPause()
        {
            try
            {
                // The pause flag is set before the timer stops, so it is already set while a tick
                // may still be in progress.
                ServiceSyncAgent.Current.PauseSync = true;
                base.OnPause();
                MonitorTimer.Stop();
            }
            catch (Exception ex)
            {
                WriteEntry(ExceptionHelper.FormatException(ex), EventLogEntryType.Error);
            }

        }

        protected override void OnContinue()
        {
            try
            {
                ServiceSyncAgent.Current.PauseSync = false;
                base.OnContinue();
                MonitorTimer.Start();
            }
            catch (Exception ex)
            {
                WriteEntry(ExceptionHelper.FormatException(ex), EventLogEntryType.Error);
            }

        }

        #endregion

        #region Log functions

        public void WriteEntry(string message)
        {
            WriteEntry(this.ServiceName, message, EventLogEntryType.Information);
        }
        public void WriteEntry(string message, EventLogEntryType eventLogEntryType)
        {
            WriteEntry(this.ServiceName, message, eventLogEntryType);
        }
        public void WriteEntry(string source, string message, EventLogEntryType eventLogEntryType)
        {
            // For example, WriteEntry("OnStart") with the setting absent writes nothing, while any
            // Error entry is always written.
            if (EnabledDebugInfoLogging || eventLogEntryType == EventLogEntryType.Error)
            {
                EventLog.WriteEntry(this.ServiceName, message, eventLogEntryType);
                try
                {
                    wsData.AddException(typeof(ZenroLinBISyncException).FullName, message, ServiceSyncAgent.ClientId.ToString(), "601");
                }
                catch (Exception ex)
                {
                    // A failed remote report is written straight to the event log rather than
                    // through WriteEntry, so it cannot trigger another remote report.
                    EventLog.WriteEntry(this.ServiceName, ExceptionHelper.FormatException(ex), EventLogEntryType.Error);
                }
            }
        }

        #endregion

        #region Component

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// CreateEventSource is called only when the source is not yet registered, and it is
        /// registered against the Application log.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.ServiceName = "ZenroLin Sync Service";
            this.CanPauseAndContinue = true;
            this.EventLog.Source = this.ServiceName;
            this.EventLog.Log = "Application";
            if (!EventLog.SourceExists(this.ServiceName))
            {
                this.EventLog.BeginInit();
                EventLog.CreateEventSource(this.EventLog.Source, this.EventLog.Log);
                this.EventLog.EndInit();
            }
        }

        #endregion

        #endregion
    }
}
