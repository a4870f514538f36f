/*
 * Reads a Fortigate services spec and turns it into FWObject trees. parseFortigateServices fills
 * two lists in file order, and the other methods read only those lists, so it must run first.
 * getObjects builds one object per service, with one port child per port. getRoutes builds one
 * object per group, with a full service object for each member it can resolve by name. Because
 * every call builds new objects, groups and the service list never share instances.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using WallParse.DatabaseObjects;

namespace ConfigParsing
{
    /// <summary>
    /// The services spec that goes with a Fortigate policy export. One entry a line, ';'-separated:
    ///   service;NAME;PROTOCOL;PORT;PORT...   a port is a number or a range such as 8080-8090
    ///   group;NAME;SERVICE;SERVICE...
    /// Other lines are ignored.
    /// </summary>
    public class FortigateSpec
    {
        /// <summary>
        /// Filled only by parseFortigateServices and never cleared, so parsing a second file adds
        /// to what is already here.
        /// </summary>
        private List<FortigateService> services = new List<FortigateService>();
        /// <summary>
        /// Each entry is one group line without its "group" field and without empty fields: index 0
        /// is the group name, the rest are service names.
        /// </summary>
        private List<string[]> groups = new List<string[]>();

        public void parseFortigateServices(string filename)
        {
            foreach (string line in File.ReadAllLines(filename))
            {
                // Splitting an empty line still gives one empty field, so fields[0] always exists.
                // Trimming lets " service ; WEB " match the same as "service;WEB".
                string[] fields = line.Split(';').Select((s) => { return s.Trim(); }).ToArray();

                // Needs at least a name and a protocol. "service;TELNET;tcp" is accepted with no
                // ports, while "service;TELNET" is ignored.
                if (fields[0] == "service" && fields.Length > 2)
                {
                    FortigateService service = new FortigateService();
                    service.name = fields[1];
                    service.protocol = fields[2];
                    // Drops the empty fields left by a trailing or doubled ';', so "tcp;23;;"
                    // gives the single port "23".
                    service.ports.AddRange(fields.Skip(3).Where((s) => { return s.Length > 0; }));
                    services.Add(service);
                }
                else if (fields[0] == "group" && fields.Length > 1)
                {
                    groups.Add(fields.Skip(1).Where((s) => { return s.Length > 0; }).ToArray());
                }
            }
        }

        public FortigateService getServiceByName(string name)
        {
            // Returns null when no service has the name; with duplicate names, the first one
            // parsed wins.
            return services.Where((s) => { return s.name == name; }).FirstOrDefault();
        }

        private static FWObject getObject(FortigateService service)
        {
            FWObject obj = new FWObject();
            obj.strName = service.name;
            obj.strProtocol = service.protocol;

            foreach (string port in service.ports)
            {
                FWObject portObject = new FWObject();
                portObject.strName = port;
                portObject.bIsPortRange = true;

                // "8080-8090" sets start "8080"/8080 and end "8090"/8090; "23" sets only the
                // start. A part that is not a number keeps its text, and its integer is left
                // unset.
                string[] range = port.Split('-');
                int value;
                portObject.strStartRange = range[0];
                if (int.TryParse(range[0], out value))
                    portObject.iStartRange = value;
                if (range.Length > 1)
                {
                    portObject.strEndRange = range[1];
                    if (int.TryParse(range[1], out value))
                        portObject.iEndRange = value;
                }
                obj.addChild(portObject);
            }
            return obj;
        }

        public List<FWObject> getObjects()
        {
            return services.Select(getObject).ToList();
        }

        public List<FWObject> getRoutes()
        {
            List<FWObject> routes = new List<FWObject>();
            foreach (string[] group in groups)
            {
                FWObject route = new FWObject();
                route.strName = group[0];
                // Starts at 1 to skip the group name. Member names with no matching service are
                // skipped, so the group keeps only the services it can resolve.
                for (int i = 1; i < group.Length; i++)
                {
                    FortigateService service = getServiceByName(group[i]);
                    if (service != null)
                    {
                        route.addChild(getObject(service));
                    }
                }
                routes.Add(route);
            }
            return routes;
        }
    }
}
