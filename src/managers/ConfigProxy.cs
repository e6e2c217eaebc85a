/*
 * Holds connection and login settings (socket host, account, server and role identifiers) and
 * version data as public fields for other code to set and read.
 */
using framework.mvc;
using framework.service;
using service.http;
using service.http.msg;


namespace managers
{
	public class ConfigProxy
	{
        public string wsHost;

        public string account;
        public string username;
        public string hashcode;
        public string plat;

        public string serverid;
        public string roleid;
        public string servername;

        public VersionData versionData;

        public ConfigProxy()
		{
        }
    }
}
