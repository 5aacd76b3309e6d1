<%@ WebService Language="C#" Class="RenmevikSSO.UserService" %>
// Stand-in for the Renmevik single sign-on service (a sign-in service that can't be had here),
// written for this application. It answers GetUserDetails from tokens.txt beside it (one
// "token user-id" pair a line) and faults on an empty or unknown token, as a rejected sign-on does.
using System;
using System.IO;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace RenmevikSSO
{
    public class UserType
    {
        public string EID;
    }

    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(Name = "RenmevikSSOSoap", ConformsTo = WsiProfiles.BasicProfile1_1)]
    public class UserService : WebService
    {
        [WebMethod]
        public UserType GetUserDetails(string sessionToken, int applicationId)
        {
            if (!string.IsNullOrEmpty(sessionToken))
            {
                foreach (string line in File.ReadAllLines(Server.MapPath("tokens.txt")))
                {
                    string[] pair = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                    if (pair.Length == 2 && pair[0] == sessionToken)
                    {
                        return new UserType { EID = pair[1] };
                    }
                }
            }
            throw new SoapException("Invalid session token", SoapException.ClientFaultCode);
        }
    }
}
