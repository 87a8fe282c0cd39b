using System;
using System.IO;

namespace AppHelper
{
    /// <summary>
    /// Kinds of database the client can open.
    /// </summary>
    public enum DataBaseUseType
    {
        /// <summary>
        /// The program's data file (data\data.mdb). Access/Jet does not exist under Mono, so the
        /// file is an SQLite database that keeps its old name.
        /// </summary>
        DATA_BASE_TYPE_USE_ACCESS_MDB = 0,
    }

    /// <summary>
    /// Builds connection strings for DbOleCtrl.
    /// </summary>
    public static class DbOpt
    {
        /// <summary>
        /// Returns the connection string for the database of the given type. For the file
        /// database only dbPath is used: server, user and password have no meaning for it. The
        /// path may be written with backslashes; they are turned into the platform's separator
        /// because the SQLite library opens the file itself, outside Mono's path mapping. The
        /// open fails when the file does not exist, as it did with Jet, instead of creating an
        /// empty database.
        /// </summary>
        public static string GetDBTypeString(string server, string dbPath, string user, string password, DataBaseUseType type)
        {
            switch (type)
            {
                case DataBaseUseType.DATA_BASE_TYPE_USE_ACCESS_MDB:
                    string path = dbPath.Replace('\\', Path.DirectorySeparatorChar);
                    return "Data Source=" + path + ";Version=3;FailIfMissing=True;";
                default:
                    throw new ArgumentOutOfRangeException("type");
            }
        }
    }
}
