/*
 * Client proxy for five SOAP operations of a remote service, sent over HTTP by the
 * SoapHttpClientProtocol base class. Each method passes its operation name and its arguments, in
 * order, to Invoke. It then casts the first returned value to the result type. Four operations
 * return a DataTable. The submit call also reads back a second value as its message. Nothing in
 * this class sets Url, so the endpoint comes from whoever creates the instance.
 */
using System.Data;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;

namespace CS_Asset_Check_MC3100_WCF.CSWCFService {
    /// <summary>
    /// Web reference to the "CS WCF Service" (SOAP 1.1, document/literal).
    /// </summary>
    [WebServiceBinding(Name = "BasicHttpBinding_ICS_WCF_Service", Namespace = "http://tempuri.org/")]
    public class CS_WCF_Service : SoapHttpClientProtocol {

        private const string Ns = "http://tempuri.org/";
        /// <summary>
        /// Each operation's SOAPAction is this prefix followed by the operation name, as the
        /// attribute arguments below build it.
        /// </summary>
        private const string Action = "http://tempuri.org/ICS_WCF_Service/";

        [SoapDocumentMethod(Action + "GetUser", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataTable GetUser()
        {
            // Invoke returns the response values in order, and with no out or ref parameters the
            // only element is the return value. A reply that does not hold a DataTable therefore
            // fails here with InvalidCastException.
            return (DataTable)this.Invoke("GetUser", new object[0])[0];
        }

        [SoapDocumentMethod(Action + "ASS_CH_GetDepartment", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataTable ASS_CH_GetDepartment()
        {
            return (DataTable)this.Invoke("ASS_CH_GetDepartment", new object[0])[0];
        }

        [SoapDocumentMethod(Action + "ASS_CH_GetAssetByDepartment", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataTable ASS_CH_GetAssetByDepartment(string dept)
        {
            return (DataTable)this.Invoke("ASS_CH_GetAssetByDepartment", new object[] { dept })[0];
        }

        [SoapDocumentMethod(Action + "ASS_CH_GetAssetByAssetCode", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataTable ASS_CH_GetAssetByAssetCode(string assetCode)
        {
            return (DataTable)this.Invoke("ASS_CH_GetAssetByAssetCode", new object[] { assetCode })[0];
        }

        [SoapDocumentMethod(Action + "ASS_CH_Submit", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public bool ASS_CH_Submit(DataTable dt, string userId, ref string returnmsg)
        {
            // Because the parameter is ref, returnmsg is sent as an input value too. The response
            // carries the bool result at index 0 and the new returnmsg at index 1.
            object[] results = this.Invoke("ASS_CH_Submit", new object[] { dt, userId, returnmsg });
            returnmsg = (string)results[1];
            return (bool)results[0];
        }
    }
}
