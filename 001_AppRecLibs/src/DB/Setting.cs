/*
 * One name/value pair per row; values are stored as strings and parsed by readers.
 */
using SQLite;

namespace AppRec.Libs.DB
{
    [Table("Setting")]
    public sealed class Setting
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        public string Name { get; set; }

        public string Value { get; set; }
    }
}
