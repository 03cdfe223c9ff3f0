/*
 * Endpoint behavior that wires context handling into WCF. On a client it adds a
 * ContextAttachingMessageInspector, and on a service it adds a
 * ContextReceivalCallContextInitializer to every operation, both given the same IsBidirectional
 * flag.
 */
using System.Runtime.Remoting.Messaging;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;


namespace Garvolor.Dalnoria.API.Model
{
    /// <summary>
    /// Description of ContextPropagationBehavior.
    /// </summary>
    public class ContextPropagationBehavior : IEndpointBehavior
    {
        #region Construction

        /// <summary>
        /// Defaults to one-way, unlike the configuration element, which defaults to true.
        /// </summary>
        public ContextPropagationBehavior() : this(false) { }

        public ContextPropagationBehavior(bool isBidirectional)
        {
            this.IsBidirectional = isBidirectional;
        }
        #endregion

        /// <summary>
        /// Read only when the behavior is applied, so changing it afterwards leaves inspectors and
        /// initializers already added unchanged.
        /// </summary>
        public bool IsBidirectional
        {
            get;
            set;
        }

        public void AddBindingParameters(ServiceEndpoint endpoint,
            BindingParameterCollection bindingParameters)
        {

        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint,
            ClientRuntime clientRuntime)
        {
            clientRuntime.MessageInspectors.Add(new Model.ContextAttachingMessageInspector(this.IsBidirectional));
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint,
            EndpointDispatcher endpointDispatcher)
        {
            // Covers only the operations present on the dispatch runtime when the behavior is
            // applied. An operation that is also marked with ContextReceivalBehaviorAttribute gets
            // a second initializer.
            foreach (DispatchOperation operation in endpointDispatcher.DispatchRuntime.Operations)
            {
                // 为每个操作都添加一个 初始化上下文
                operation.CallContextInitializers.Add(
                    new Model.ContextReceivalCallContextInitializer(this.IsBidirectional));
            }
        }

        public void Validate(ServiceEndpoint endpoint)
        {

        }
    }
}
