/*
 * Declares a WCF service contract with two operations that return query results as DataTable
 * objects.
 */
using System.ServiceModel;
using System.Data;

namespace WcfServiceApplication {
    [ServiceContract()]
    public interface IService1 {
        
        [OperationContract()]
        DataTable GetSimpleData();
        
        [OperationContract()]
        DataTable GetAdditionalData(string value);
    }
}
