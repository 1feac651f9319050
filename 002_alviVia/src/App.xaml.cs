/*
 * Runs a single-instance tray application: on startup it sets up NLog, hooks unhandled exceptions,
 * and exits at once if another process already holds the named mutex. The tray icon's bold menu
 * item and its double-click share one command. That command builds the main window presenter from
 * the IoC container on first use and shows it, set to hide rather than close, so later calls reuse
 * the same presenter. Exit closes that window only if it was ever created, then shuts down. An
 * unhandled exception is logged and shown to the user, and then the application shuts down through
 * the dispatcher.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using NLog;
using Telerik.Windows.Controls;
using Hardcodet.Wpf.TaskbarNotification;
using alviVia.Helpers;
using alviVia.Presenters;
using wbMailDrop.Properties;
using NLog.Config;
using NLog.Targets;

namespace alviVia
{
    public partial class App : Application
    {
        /// <summary>
        /// Name of the system-wide mutex; every instance that uses this same name competes for it.
        /// </summary>
        const string alviViaGuid = "{7e58b1fc-e4fc-4353-b509-2dabdd4ece71}";
        /// <summary>
        /// Held in a field so the owned mutex stays referenced while the application runs.
        /// </summary>
        private Mutex mutex;
        private AppDomain currentDomain;
        /// <summary>
        /// Null until the first show; Exit checks it, so it never creates a window only to close
        /// it.
        /// </summary>
        private WindowPresenterBase<MainWindow> mainWindow = null;
        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);

            currentDomain = AppDomain.CurrentDomain;
            // Logging is configured first, so the exception handler and every later step can log.
            CreateNLogConfig();

            currentDomain.UnhandledException += CurrentDomainUnhandledException;

            bool createdNew;
            // With initiallyOwned true, createdNew comes back false when another process already
            // created this name, and this instance then shuts down before any tray icon exists.
            mutex = new Mutex(true, alviViaGuid, out createdNew);
            if (!createdNew)
            {
                Shutdown();
                return;
            }

            // One command serves both the menu item and the double-click, so both open the same
            // window instance.
            var showMainWindow = new DelegateCommand(p =>
            {
                if (mainWindow == null)
                {
                    mainWindow = IocContainer.Get<WindowPresenterBase<MainWindow>>();
                    mainWindow.IsHiddingInsteadClosing = true;
                }
                mainWindow.Show();
            });
            var exitMenuItem = new MenuItem
            {
                Header = "Exit",
                Command = new DelegateCommand(p =>
                {
                    if (mainWindow != null)
                    {
                        mainWindow.CloseForced();
                    }
                    Shutdown();
                })
            };
            var trayIcon = new TaskbarIcon
            {
                ToolTipText = $"MailDrop {Assembly.GetExecutingAssembly().GetName().Version}",
                ContextMenu = new ContextMenu()
            };
            MenuItem mainMenuItem = new MenuItem
            {
                Header = new TextBlock { Text = "MailDrop", FontWeight = FontWeights.Bold },
                Command = showMainWindow
            };
            trayIcon.ContextMenu.Items.Add(mainMenuItem);
            trayIcon.ContextMenu.Items.Add(exitMenuItem);
            trayIcon.DoubleClickCommand = showMainWindow;
            trayIcon.Icon = wbMailDrop.Properties.Resources.maildrop;
        }

        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        private void CreateNLogConfig()
        {
            var config = new LoggingConfiguration();
            // Registers any NLog targets or layouts defined in this assembly so the configuration
            // can use them.
            ConfigurationItemFactory.Default.RegisterItemsFromAssembly(Assembly.GetExecutingAssembly());

            var fileTarget = new FileTarget { Name = "fileTarget" };
            var traceTarget = new TraceTarget { Name = "traceTarget" };
            config.AddTarget(fileTarget.Name, fileTarget);
            config.AddTarget(traceTarget.Name, traceTarget);

            fileTarget.FileName = Helpers.Helpers.GetLogFileName();
            // Both targets share one layout; an exception is written as its message and stack
            // trace, joined by "*".
            fileTarget.Layout = traceTarget.Layout = "${longdate} | ${level:uppercase=true} | ${logger} | " +
            "${machinename} | ${message} ${exception:format=message,stacktrace:separator=*}";
            // Old files are archived daily with a sequence number, for example
            // alviVia_0000.log, then _0001.log. Only 7 archives are kept, so about a week.
            fileTarget.ArchiveFileName = System.IO.Path.Combine(Helpers.Helpers.GetArchivesDirectoryName(), "alviVia_{####}.log");
            fileTarget.ArchiveEvery = FileArchivePeriod.Day;
            fileTarget.ArchiveNumbering = ArchiveNumberingMode.Sequence;
            fileTarget.MaxArchiveFiles = 7;
            fileTarget.ConcurrentWrites = true;

            // The file receives Debug and above, while the trace target below also receives Trace
            // messages.
            config.LoggingRules.Add(new LoggingRule("*", LogLevel.Debug, fileTarget));
            config.LoggingRules.Add(new LoggingRule("*", LogLevel.Trace, traceTarget));

            LogManager.Configuration = config;
            // Logging failures are swallowed rather than thrown into the application.
            LogManager.ThrowExceptions = false;
            logger.Debug("NLog configuration is created");
        }

        void CurrentDomainUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            logger.DebugException("A critical error occurred. ", (Exception)e.ExceptionObject);
            Exception ex = (Exception)e.ExceptionObject;
            MessageBox.Show($"A critical error occurred. The application will now shut down:\n {ex.Message}", "ERROR", MessageBoxButton.OK, MessageBoxImage.Error);
            logger.Debug("Shutting Down Application after unhandled exception");

            logger.Debug("---------------------------------------------------------------------");
            // The exception may come from a worker thread; Shutdown must run on the dispatcher's.
            Dispatcher.Invoke(() => Shutdown());
        }
    }
}
