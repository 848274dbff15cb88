/*
 * Table row holding an AppItem serialized to JSON, with its package name in a separate column for
 * lookups; AppItem's constructor reads the JSON back.
 */
using AppRec.Libs.Models;
using PCLUntils.Json;
using SQLite;

namespace AppRec.Libs.DB.Tables
{
    public sealed class ApplicationInfo
    {
        public ApplicationInfo() { }
        public ApplicationInfo(AppItem appItem)
        {
            Json = JsonUntils.ParseJson(appItem);
            PackageName = appItem.PackageName;
        }

        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        public string Json { get; set; }

        public string PackageName { get; set; }
    }
}
