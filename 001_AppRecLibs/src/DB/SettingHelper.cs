/*
 * Typed settings are stored as Setting rows keyed by property name, and each read or write opens a
 * short-lived Database. Numbers are kept as decimal text and lists as comma-joined text; getters
 * swallow errors and fall back to defaults. CheckUpdate pulls the disable and remove lists from
 * PackageClient and keeps them only when the server timestamp is newer than the stored one.
 * SaveSys and RemoveSys add and delete JSON snapshots of system apps in the ApplicationInfo table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AppRec.Libs.DB.Tables;
using AppRec.Libs.Extensions;
using AppRec.Libs.Models;
using AppRec.Libs.Web;
using PCLUntils.Objects;

namespace AppRec.Libs.DB
{
    public sealed class SettingHelper
    {
        public static ExecType ExecType
        {
            get
            {
                try
                {
                    GetData(nameof(ExecType), out var value);
                    // Stored text "0" gives Brevent and "1" gives Shizuku. An empty value makes
                    // int.Parse throw, so the catch returns Shizuku. Enum.ToObject also accepts
                    // numbers outside the enum without error.
                    return (ExecType) Enum.ToObject(typeof(ExecType), int.Parse(value));
                }
                catch { }

                return ExecType.Shizuku;
            }

            set
            {
                SaveData(nameof(ExecType), ((int)value).ToString());
            }
        }

        /// <summary>
        /// DisableUpdateTime and RemoveableUpdateTime hold the server timestamps of the last
        /// accepted list download.
        /// </summary>
        public static long DisableUpdateTime
        {
            get
            {
                try
                {
                    GetData(nameof(DisableUpdateTime), out var value);
                    // A missing or non-numeric value reads as 0, so any server timestamp above 0
                    // counts as newer.
                    return long.TryParse(value, out var timestamp) ? timestamp : 0L;
                }
                catch { }

                return 0L;
            }

            set
            {
                SaveData(nameof(DisableUpdateTime), value.ToString());
            }
        }

        public static long RemoveableUpdateTime
        {
            get
            {
                try
                {
                    GetData(nameof(RemoveableUpdateTime), out var value);
                    return long.TryParse(value, out var timestamp) ? timestamp : 0L;
                }
                catch { }

                return 0L;
            }

            set
            {
                SaveData(nameof(RemoveableUpdateTime), value.ToString());
            }
        }

        public static List<string> CanDisabledList
        {
            get
            {
                try
                {
                    GetData(nameof(CanDisabledList), out var value);
                    // A missing value arrives as an empty string, which Split turns into a
                    // one-element list holding an empty string, not an empty list.
                    return value.Split(',').ToList();
                }
                catch { }

                return new List<string>();
            }

            set
            {
                // A null list is saved as an empty string. An entry that itself contains a comma
                // would split into two on the next read.
                var list = string.Join(",", value ?? new List<string>());
                SaveData(nameof(CanDisabledList), list);
            }
        }

        public static List<string> NotDisablableList
        {
            get
            {
                try
                {
                    GetData(nameof(NotDisablableList), out var value);
                    return value.Split(',').ToList();
                }
                catch { }

                return new List<string>();
            }

            set
            {
                var list = string.Join(",", value ?? new List<string>());
                SaveData(nameof(NotDisablableList), list);
            }
        }

        public static List<string> CanRemoveableList
        {
            get
            {
                try
                {
                    GetData(nameof(CanRemoveableList), out var value);
                    return value.Split(',').ToList();
                }
                catch { }

                return new List<string>();
            }

            set
            {
                var list = string.Join(",", value ?? new List<string>());
                SaveData(nameof(CanRemoveableList), list);
            }
        }

        public static List<string> NotRemoveableList
        {
            get
            {
                try
                {
                    GetData(nameof(NotRemoveableList), out var value);
                    return value.Split(',').ToList();
                }
                catch { }

                return new List<string>();
            }

            set
            {
                var list = string.Join(",", value ?? new List<string>());
                SaveData(nameof(NotRemoveableList), list);
            }
        }

        public static async Task CheckUpdate()
        {
            var disable = await PackageClient.Instance.GetDisable();
            // A null response makes the lifted comparison false, so nothing is replaced. Example:
            // with 0 stored and 1700 from the server, both lists are replaced and the timestamp is
            // written last.
            if (disable?.UpdateTime > DisableUpdateTime)
            {
                CanDisabledList = disable.CanDisabled;
                NotDisablableList = disable.NotDisablable;
                DisableUpdateTime = disable.UpdateTime;
            }


            // The remove lists are checked on their own, so a disable response that is not newer
            // does not stop them from updating.
            var remove = await PackageClient.Instance.GetRemoveable();
            if (remove?.UpdateTime > RemoveableUpdateTime)
            {
                CanRemoveableList = remove.CanRemoveable;
                NotRemoveableList = remove.NotRemoveable;
                RemoveableUpdateTime = remove.UpdateTime;
            }
        }

        public static void SaveSys(AppItem appItem)
        {
            try
            {
                // Only items flagged as system are stored. Each call inserts a new row without
                // looking for an existing one with the same package name.
                if (appItem?.IsSystem == true)
                {
                    var item = new ApplicationInfo(appItem);
                    using (var database = new Database())
                    {
                        database.Connection.Insert(item);
                    }
                }
            }
            catch (System.Exception exc)
            {
                LogManager.Instance.LogError(nameof(SaveSys), exc);
            }
        }

        public static void RemoveSys(string packageName)
        {
            try
            {
                using (var database = new Database())
                {
                    // Package names match case-insensitively, and only the first matching row is
                    // deleted; any failure is logged, not thrown.
                    var data = database.Connection.Table<ApplicationInfo>().FirstOrDefault(x => x.PackageName.ToLower() == packageName.ToLower());
                    database.Connection.Delete(data);
                }
            }
            catch (System.Exception exc)
            {
                LogManager.Instance.LogError(nameof(RemoveSys), exc);
            }
        }

        /// <summary>
        /// Always yields a non-null value: a missing row or empty value becomes an empty string,
        /// and a database error also gives an empty string, with false.
        /// </summary>
        private static bool GetData(string name, out string value)
        {
            try
            {
                using (var database = new Database())
                {
                    var data = database.Connection.Table<Setting>().FirstOrDefault(x => x.Name == name);
                    value = data?.Value;
                }

                if (string.IsNullOrEmpty(value))
                {
                    value = string.Empty;
                }

                return true;
            }
            catch (System.Exception exc)
            {
                value = string.Empty;
                LogManager.Instance.LogError(nameof(GetData), exc);
                return false;
            }
        }

        private static void SaveData(string name, string value)
        {
            try
            {
                using (var database = new Database())
                {
                    var setting = database.Connection.Table<Setting>().FirstOrDefault(x => x.Name == name);
                    // Updates the first row with this name in place, otherwise inserts a new row.
                    // A failure is logged and the value is not saved.
                    if (ObjectUntils.IsNotEmpty(setting))
                    {
                        setting.Value = value;
                        database.Connection.Update(setting);
                    }
                    else
                    {
                        setting = new Setting { Value = value, Name = name };
                        database.Connection.Insert(setting);
                    }
                }
            }
            catch (System.Exception exc)
            {
                LogManager.Instance.LogError(nameof(SaveData), exc);
            }
        }
    }
}
