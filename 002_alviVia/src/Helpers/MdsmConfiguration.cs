/*
 * Keeps one configuration's name, target folder, mail-drop flag and active flag in step with its
 * database row, re-reading it every ten seconds on a timer. Changes are reported through
 * property-change notifications raised on the WPF dispatcher thread. The constructor performs the
 * first read synchronously, and that call also starts the timer. Each tick stops the timer,
 * queries, then restarts it unless disposed, so reads never overlap.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Timers;
using System.Windows;
using NLog;

namespace alviVia.Helpers
{
    public class MdsmConfiguration : INotifyPropertyChanged, IDisposable
    {
        private string _Name;
        public string Name
        {
            get { return _Name; }
            set { _Name = value; OnPropertyChanged("Name"); }
        }

        private string _TargetFolder;
        public string TargetFolder
        {
            get { return _TargetFolder; }
            set 
            {
                // Only this setter skips unchanged values; the other setters notify on every poll
                // even when nothing changed.
                if (value == TargetFolder) return;
                
                _TargetFolder = value;
                OnPropertyChanged("TargetFolder");
            }
        }

        private bool _IsMailDropConfiguration;
        public bool IsMailDropConfiguration
        {
            get { return _IsMailDropConfiguration; }
            set { _IsMailDropConfiguration = value; OnPropertyChanged("IsMailDropConfiguration"); }
        }

        private bool _IsActive;
        public bool IsActive
        {
            get { return _IsActive; }
            set { _IsActive = value; OnPropertyChanged("IsActive"); }
        }

        public long ConfigurationId { get; private set; }

        public MdsmConfiguration(long configurationId)
        {
            ConfigurationId = configurationId;
            
            dbWatcherTimer = new Timer(10000);
            dbWatcherTimer.Elapsed += new ElapsedEventHandler(dbWatcherTimer_Elapsed);
            // Runs the first read on the constructing thread before returning, and its final step
            // starts the timer.
            dbWatcherTimer_Elapsed(this, null);
        }

        private Timer dbWatcherTimer;
        private void dbWatcherTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Stopping first keeps a query slower than the ten-second interval from overlapping
            // the next tick.
            dbWatcherTimer.Stop();
            try
            {
                using (SqlConnection conn = IocContainer.Get<SqlConnection>("wbdb"))
                {
                    conn.Open();
                    SqlCommand Command = new SqlCommand("SELECT TOP 1 [UNCDATMAILExport], [ConfigName], [IsMailDropConfig], [IsActive] FROM [wbdb].[dbo].[MDSMConfigStatus] WHERE [MDSMConfigStatusID] = @ConfigurationId", conn);
                    Command.Parameters.AddWithValue("@ConfigurationId", ConfigurationId);
                    using (SqlDataReader Results = Command.ExecuteReader())
                    {
                        // If no row matches, the previous values stay as they are.
                        if (Results.Read())
                        {
                            TargetFolder = (Results.IsDBNull(0) ? null : Results.GetString(0));
                            Name = (Results.IsDBNull(1) ? null : Results.GetString(1));
                            IsMailDropConfiguration = Results.GetBoolean(2);
                            // The column is read as a byte, so only 1 counts as active; 0 or 2
                            // both give false.
                            IsActive = Results.GetByte(3) == 1;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failed read is only logged; the old values stay and polling resumes below.
                logger.DebugException("[dbWatcherTimer_Elapsed] Cannot read data from database", ex);
            }
            // A tick already running when Dispose is called sees the flag here and does not
            // restart the disposed timer.
            if(!IsDisposed)
                dbWatcherTimer.Start();
        }

        #region Event Handling
        protected static Logger logger = NLog.LogManager.GetCurrentClassLogger();
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged == null) return;
            PropertyChangedEventArgs e = new PropertyChangedEventArgs(propertyName);

            // Invoke blocks the timer thread until the handlers have run on the UI thread.
            Application.Current.Dispatcher.Invoke(() => 
            {
                PropertyChangedEventHandler handler = PropertyChanged;
                if (handler != null)
                    handler(this, e);
            });
        }
        #endregion

        public bool IsDisposed { get; private set; }

        public void Dispose()
        {
            // Set before stopping, so a tick already in progress will not restart the timer.
            IsDisposed = true;
            dbWatcherTimer.Stop();
            dbWatcherTimer.Dispose();
        }
    }
}
