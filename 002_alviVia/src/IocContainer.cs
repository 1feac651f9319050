using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using alviVia.FileProcessing;
using alviVia.Presenters;

namespace alviVia
{
    /// <summary>
    /// Creates the program's parts. Get&lt;T&gt;() makes a new instance on every call; the named
    /// SqlConnection uses the connection string of that name in App.config.
    /// </summary>
    public static class IocContainer
    {
        private static readonly Dictionary<Type, Func<object>> factories = new Dictionary<Type, Func<object>>
        {
            { typeof(WindowPresenterBase<MainWindow>), () => new MainWindowPresenter() },
            { typeof(MainWindow), () => new MainWindow() },
            { typeof(FileUploaderBase), () => new FileUploader() }
        };

        private static readonly Dictionary<Type, Func<string, object>> namedFactories = new Dictionary<Type, Func<string, object>>
        {
            { typeof(SqlConnection), name => new SqlConnection(ConfigurationManager.ConnectionStrings[name].ConnectionString) }
        };

        public static T Get<T>()
        {
            return (T)factories[typeof(T)]();
        }

        public static T Get<T>(string name)
        {
            return (T)namedFactories[typeof(T)](name);
        }
    }
}
