/*
 * Model whose Connect adds a socket to the configured websocket host.
 */
using framework.mvc;
using managers;

namespace scene
{
    public class D1PM : Model
    {
		public D1PM(): base()
        {

        }
		public void Connect(){
			conn.AddSocket (Proxies.conf.wsHost, "1473068345_1");
		}
    }
}
