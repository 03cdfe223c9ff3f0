/*
 * Operation-level attribute that adds a ContextReceivalCallContextInitializer to a single service
 * operation, as the endpoint behavior does for all of them. Its client-side, binding and
 * validation hooks do nothing.
 */
using System;
using System.Runtime.Remoting.Messaging;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace Garvolor.Dalnoria.API.Model
{
    /// <summary>
    /// Description of ContextReceivalBehaviorAttribute.
    /// </summary>
    public class ContextReceivalBehaviorAttribute : Attribute, IOperationBehavior
    {
        /// <summary>
        /// Left unset, this is false, matching the endpoint behavior's parameterless constructor.
        /// </summary>
        public bool IsBidirectional { get; set; }

        public void AddBindingParameters(OperationDescription operationDescription,
            BindingParameterCollection bindingParameters)
        { }

        public void ApplyClientBehavior(OperationDescription operationDescription,
            ClientOperation clientOperation)
        { }

        public void ApplyDispatchBehavior(OperationDescription operationDescription,
            DispatchOperation dispatchOperation)
        {
            // Adds one initializer each time it is applied; combined with the endpoint behavior,
            // the operation ends up with two.
            dispatchOperation.CallContextInitializers.Add(new Model.ContextReceivalCallContextInitializer(this.IsBidirectional));
        }

        public void Validate(OperationDescription operationDescription)
        { }
    }
}
