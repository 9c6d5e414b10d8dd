// Stand-in for ServiceHostBase.AddDefaultEndpoints, which Mono's System.ServiceModel lacks.
extern alias wcf;

namespace System.ServiceModel
{
    public class ServiceHost : wcf::System.ServiceModel.ServiceHost
    {
        public ServiceHost(Type serviceType, params Uri[] baseAddresses)
            : base(serviceType, baseAddresses) {}

        /// <summary>
        /// Returns void, unlike WCF's AddDefaultEndpoints, which returns the endpoints it adds.
        /// </summary>
        public new void AddDefaultEndpoints()
        {
            foreach (Uri address in BaseAddresses)
            {
                var binding = new BasicHttpBinding();
                foreach (Type contract in Description.ServiceType.GetInterfaces())
                    if (contract.IsDefined(typeof(ServiceContractAttribute), false))
                        AddServiceEndpoint(contract, binding, address);
            }
        }
    }
}
