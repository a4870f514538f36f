using System.Collections.Generic;

namespace ConfigParsing
{
    /// <summary>
    /// One service of a Fortigate services spec: its name, protocol and ports ("23" or "8080-8090").
    /// </summary>
    public class FortigateService
    {
        public string name;
        public string protocol;
        public List<string> ports = new List<string>();
    }
}
