/*
 * Service side of the context propagation: for the length of one operation call, makes the
 * context found in the request header ApplicationContext.Current, and afterwards restores the
 * context the thread had before; when bidirectional, sends the call's context back in a reply
 * header. An operation may have two initializers (the endpoint behavior's and the operation
 * attribute's): they share one state per request, so the reply carries the context the service
 * set and the thread gets back the context it had before the first of them.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;

namespace Garvolor.Dalnoria.API.Model
{
    public class ContextReceivalCallContextInitializer : ICallContextInitializer
    {
        public ContextReceivalCallContextInitializer(bool isBidirectional)
        {
            this.IsBidirectional = isBidirectional;
        }

        public bool IsBidirectional { get; set; }

        /// <summary>The request's property holding the call's state: { the thread's earlier context, the context the service set }.</summary>
        private const string StateProperty = "Garvolor.ApplicationContext.CallState";

        public object BeforeInvoke(InstanceContext instanceContext, IClientChannel channel, Message message)
        {
            object state;
            if (!message.Properties.TryGetValue(StateProperty, out state))
            {
                state = new ApplicationContext[] { ApplicationContext.Current, null };
                message.Properties[StateProperty] = state;
                if (message.Headers.FindHeader(ApplicationContext.ContextHeaderLocalName, ApplicationContext.ContextHeaderNamespace) >= 0)
                {
                    ApplicationContext.Current = message.Headers.GetHeader<ApplicationContext>(ApplicationContext.ContextHeaderLocalName, ApplicationContext.ContextHeaderNamespace);
                }
            }
            return state;
        }

        public void AfterInvoke(object correlationState)
        {
            ApplicationContext[] state = (ApplicationContext[])correlationState;
            if (state[1] == null)
            {
                state[1] = ApplicationContext.Current;   // the first AfterInvoke runs right after the operation
            }
            if (this.IsBidirectional && OperationContext.Current != null)
            {
                // one reply header only, also when two initializers serve the same operation
                MessageHeaders headers = OperationContext.Current.OutgoingMessageHeaders;
                headers.RemoveAll(ApplicationContext.ContextHeaderLocalName, ApplicationContext.ContextHeaderNamespace);
                MessageHeader<ApplicationContext> header = new MessageHeader<ApplicationContext>(state[1]);
                headers.Add(header.GetUntypedHeader(ApplicationContext.ContextHeaderLocalName, ApplicationContext.ContextHeaderNamespace));
            }
            ApplicationContext.Current = state[0];
        }
    }
}
