// Stand-in for the "CS WCF Service" web service that the asset-check program calls. It hosts the
// five operations with ServiceHost and BasicHttpBinding on this machine, keeps its users,
// departments and assets from data.xml in memory, and records submitted scans there too.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.ServiceModel;
using System.Threading;

namespace CSWCFServiceStub
{
    [ServiceContract]
    public interface ICS_WCF_Service
    {
        [OperationContract] DataTable GetUser();
        [OperationContract] DataTable ASS_CH_GetDepartment();
        [OperationContract] DataTable ASS_CH_GetAssetByDepartment(string dept);
        [OperationContract] DataTable ASS_CH_GetAssetByAssetCode(string assetCode);
        [OperationContract] bool ASS_CH_Submit(DataTable dt, string userId, ref string returnmsg);
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, UseSynchronizationContext = false)]
    public class CS_WCF_Service : ICS_WCF_Service
    {
        private static readonly string[] AssetColumns = { "ASSET_CODE", "ASSET_GROUP_DESC", "QTY", "PRICE", "BUY_DATE", "LIFE", "EXPIRE_DATE", "CHECK_FLAG" };
        private readonly DataSet data = new DataSet();

        public CS_WCF_Service(string dataFile)
        {
            this.data.ReadXml(dataFile);
            this.data.AcceptChanges();
        }

        public static ServiceHost Open(int port, string dataFile)
        {
            ServiceHost host = new ServiceHost(new CS_WCF_Service(dataFile), new Uri("http://localhost:" + port + "/CS WCF Service/CS WCF Service.svc"));
            host.AddServiceEndpoint(typeof(ICS_WCF_Service), new BasicHttpBinding(), "");
            host.Open();
            return host;
        }

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8080;
            string dataFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.xml");
            using (ServiceHost host = Open(port, dataFile)) {
                Console.WriteLine("CS WCF Service stand-in at " + host.BaseAddresses[0].AbsoluteUri);
                Thread.Sleep(Timeout.Infinite);
            }
        }

        public DataTable GetUser()
        {
            return this.data.Tables["USER"].Copy();
        }

        public DataTable ASS_CH_GetDepartment()
        {
            return this.data.Tables["CS_DEPARTMENT"].Copy();
        }

        public DataTable ASS_CH_GetAssetByDepartment(string dept)
        {
            return this.Assets(delegate (DataRow r) { return r["DEPARTMENT_ID"].ToString() == dept && r["CHECK_FLAG"].ToString() != "*"; });
        }

        public DataTable ASS_CH_GetAssetByAssetCode(string assetCode)
        {
            return this.Assets(delegate (DataRow r) { return r["ASSET_CODE"].ToString() == assetCode; });
        }

        public bool ASS_CH_Submit(DataTable dt, string userId, ref string returnmsg)
        {
            if (!this.Exists("USER", "ID", userId)) {
                returnmsg = "Unknown user: " + userId;
                return false;
            }
            List<DataRow> assets = new List<DataRow>();
            foreach (DataRow row in dt.Rows) {
                foreach (DataRow asset in this.data.Tables["CS_ASSET"].Rows) {
                    if (asset["ASSET_CODE"].ToString() != row["ASSET_CODE"].ToString()) continue;
                    if (asset["CHECK_FLAG"].ToString() == "*") {
                        returnmsg = "Asset " + asset["ASSET_CODE"] + " is already checked.";
                        return false;
                    }
                    assets.Add(asset);
                }
            }
            foreach (DataRow asset in assets) {
                asset["CHECK_FLAG"] = "*";
            }
            DataTable submitted = dt.Copy();
            submitted.TableName = "SUBMITTED";
            this.data.Merge(submitted, false, MissingSchemaAction.Add);
            returnmsg = "";
            Console.WriteLine(userId + " submitted " + dt.Rows.Count + " scans.");
            return true;
        }

        private bool Exists(string table, string column, string value)
        {
            foreach (DataRow row in this.data.Tables[table].Rows) {
                if (row[column].ToString() == value) return true;
            }
            return false;
        }

        private DataTable Assets(Predicate<DataRow> match)
        {
            DataTable all = this.data.Tables["CS_ASSET"];
            DataTable result = new DataView(all).ToTable("CS_ASSET", false, AssetColumns);
            for (int i = all.Rows.Count - 1; i >= 0; i--) {
                if (!match(all.Rows[i])) result.Rows.RemoveAt(i);
            }
            return result;
        }
    }
}
