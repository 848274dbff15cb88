/*
 * JSON shapes of the server's disable and remove lists. UpdateTime has no attribute, so it binds
 * by property name, and CheckUpdate compares it with the stored times.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace AppRec.Libs.Web
{
    public sealed class DisableArray
    {
        public long UpdateTime { get; set; }

        [JsonProperty("can_disabled")]
        public List<string> CanDisabled { get; set; }

        [JsonProperty("not_disablable")]
        public List<string> NotDisablable { get; set; }
    }

    public sealed class RemoveArray
    {
        public long UpdateTime { get; set; }

        [JsonProperty("can_removeable")]
        public List<string> CanRemoveable { get; set; }

        [JsonProperty("not_removeable")]
        public List<string> NotRemoveable { get; set; }
    }
}
