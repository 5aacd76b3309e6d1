/*
 * ASMX web service class with one web method, HelloWorld, which returns the fixed string "Hello
 * World". It keeps no state and takes no input.
 */
using System.Web;
using System.Web.Services;
using System.Xml.Serialization;

namespace QuaraDor.WebServices
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class RenmevikWebService : System.Web.Services.WebService
    {
        [WebMethod]
        public string HelloWorld()
        {
            return "Hello World";
        }
    }
}
