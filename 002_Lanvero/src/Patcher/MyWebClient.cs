/*
 * Subclasses WebClient so that each request it creates is adjusted before sending.
 */
using System;
using System.Net;

namespace Patcher
{
    public class MyWebClient : WebClient
    {
        protected override WebRequest GetWebRequest(Uri address)
        {
            HttpWebRequest rq = (HttpWebRequest)base.GetWebRequest(address);
            
            if (rq != null)
            {
                // Sends request bodies without first waiting for a 100-Continue reply from the
                // server.
                rq.ServicePoint.Expect100Continue = false;
                rq.Timeout = 30000;
                rq.ReadWriteTimeout = 30000;
            }
            
            return rq;
        }
    }
}
