/*
 * Opens the SQLite file data.db in the application-data folder and makes sure the Setting, AppItem
 * and ApplicationInfo tables exist. Each new instance opens its own connection and probes the
 * tables; callers wrap it in using so Dispose closes it.
 */
using System;
using System.IO;
using AppRec.Libs.DB.Tables;
using AppRec.Libs.Models;
using PCLUntils.Objects;
using SQLite;

namespace AppRec.Libs.DB
{
    public sealed class Database : IDisposable
    {
        /// <summary>
        /// Cached path, filled on the first read of DbPath and reused by every later instance.
        /// </summary>
        private static string _DbPath;
        public SQLiteConnection Connection { get; }

        private static string DbPath
        {
            get
            {
                if (ObjectUntils.IsEmpty(_DbPath))
                {
                    var folder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
                    _DbPath = Path.Combine(folder, "data.db");
                }

                return _DbPath;
            }
        }

        public Database()
        {
            Connection = new SQLiteConnection(DbPath);
            // On a fresh file the probe fails, so the tables are created here. The ExecType row is
            // only added by HasTable on a later instance, and until then the ExecType getter falls
            // back to Shizuku.
            if (!HasTable())
            {
                Connection.CreateTable<Setting>(CreateFlags.AutoIncPK);
                Connection.CreateTable<AppItem>(CreateFlags.AutoIncPK);
                Connection.CreateTable<ApplicationInfo>(CreateFlags.AutoIncPK);
            }
        }

        /// <summary>
        /// Probes all three tables; on success it also inserts an ExecType setting row when there is
        /// none yet.
        /// </summary>
        private bool HasTable()
        {
            try
            {
                Connection.Table<Setting>().FirstOrDefault();
                Connection.Table<AppItem>().FirstOrDefault();
                Connection.Table<ApplicationInfo>().FirstOrDefault();
                if (Connection.Table<Setting>().FirstOrDefault(x => x.Name == nameof(Libs.Models.ExecType)) == null)
                    Connection.Insert(new Setting { Name = nameof(Libs.Models.ExecType) , Value = ((int)ExecType.Shizuku).ToString() });
                return true;
            }
            catch { }

            return false;
        }

        public void Dispose()
        {
            try
            {
                Connection.Close();
                Connection.Dispose();
            }
            catch { }
        }
    }
}
