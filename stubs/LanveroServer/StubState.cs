// Stand-in for the Lanvero platform server (see Program.cs): the state it keeps, loaded from seed.json.
using System.IO;

using Newtonsoft.Json;

namespace LanveroServer
{
    public class StubState
    {
        // the POS build that the server offers (cmk000) and the update zip it serves
        public string version { get; set; }
        public string versionCode { get; set; }

        public static StubState Load(string file)
        {
            return JsonConvert.DeserializeObject<StubState>(File.ReadAllText(file));
        }
    }
}
