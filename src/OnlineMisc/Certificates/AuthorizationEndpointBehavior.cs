/*
 * Attaches a supplied ServiceAuthorizationManager to one WCF endpoint. When the host applies
 * dispatch behaviors, the stored manager replaces the endpoint's dispatch-runtime manager, so it
 * decides access for every incoming call there. The validation, binding-parameter and client hooks
 * are left empty, so this behavior has no effect on clients.
 */
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace OnlineMisc.Certificates
{
	public class AuthorizationEndpointBehavior : IEndpointBehavior
	{
		private readonly System.ServiceModel.ServiceAuthorizationManager _serviceAuthorizationManager;

		public AuthorizationEndpointBehavior(System.ServiceModel.ServiceAuthorizationManager serviceAuthorizationManager)
		{
			_serviceAuthorizationManager = serviceAuthorizationManager;
		}

		public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
		{
			endpointDispatcher.DispatchRuntime.ServiceAuthorizationManager = _serviceAuthorizationManager;
		}

		public void Validate(ServiceEndpoint endpoint)
		{
		}

		public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
		{
		}

		public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
		{
		}
	}
}
