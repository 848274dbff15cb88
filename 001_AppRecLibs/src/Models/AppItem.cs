/*
 * Model of an installed app, used both as an sqlite-net row and as a Java object for Android APIs;
 * it can be rebuilt from a stored ApplicationInfo snapshot.
 */
using System;
using AppRec.Libs.DB.Tables;
using Java.Lang;
using PCLUntils.Json;
using SQLite;

namespace AppRec.Libs.Models
{
    [Table("AppItem")]
    public sealed class AppItem : Java.Lang.Object
    {
        public AppItem() { }

        public AppItem(ApplicationInfo item)
        {
            try
            {
                // Fields come from the JSON snapshot, so Id is the app's own stored Id, not the
                // snapshot row's Id. If parsing fails, every field keeps its default.
                var app = JsonUntils.ParseObject<AppItem>(item.Json);

                Id = app.Id;
                Icon = app.Icon;
                DisplayName = app.DisplayName;
                PackageName = app.PackageName;
                VersionCode = app.VersionCode;
                IsSystem = app.IsSystem;
                ClassName = app.ClassName;
                IsEnabled = app.IsEnabled;
                OrderChar = app.OrderChar;
            }
            catch { }
        }

        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        public string Icon { get; set; }

        public string DisplayName { get; set; }

        public string PackageName { get; set; }

        public long VersionCode { get; set; }

        public bool IsSystem { get; set; }

        public string ClassName { get; set; }

        public bool IsEnabled { get; set; }

        public string OrderChar { get; set; }
    }
}
