using System.Web.Services;
using System.Web.Services.Protocols;

namespace MQDataService
{
    /// <summary>
    /// SOAP client of the data-exchange service (data_url + "/MQDataService.asmx"); DataSyncBLL.GetInit
    /// asks it for the initial data package.
    /// </summary>
    [WebServiceBinding(Name = "MQDataServiceSoap", Namespace = "http://tempuri.org/")]
    public class MQDataService : SoapHttpClientProtocol
    {
        public MQDataService(string url)
        {
            Url = url;
        }

        [SoapDocumentMethod("http://tempuri.org/Init", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public BaseResult Init(BinaryData data)
        {
            return (BaseResult)Invoke("Init", new object[] { data })[0];
        }
    }

    /// <summary>
    /// The package sent to the service.
    /// </summary>
    public class BinaryData
    {
        public string Mode { get; set; }
        public byte[] Body { get; set; }
        public int Length { get; set; }
        public string DataBase { get; set; }
        public string Branch { get; set; }
        public string BranchID { get; set; }
        public string AllowKey { get; set; }
        public string ValidCode { get; set; }
        public string MAC { get; set; }
        public string Extension { get; set; }
        public string ClientName { get; set; }
        public string From { get; set; }
        public string Version { get; set; }
        public string DataProcess { get; set; }
    }

    /// <summary>
    /// The service's answer: State "Done" and Data the address of the package.
    /// </summary>
    public class BaseResult
    {
        public string State { get; set; }
        public string Message { get; set; }
        public string Data { get; set; }
    }
}
