/*
 * Service side of the context propagation: for the length of one operation call, makes the
 * context found in the request header ApplicationContext.Current, and afterwards restores the
 * context the thread had before; when bidirectional, sends the call's context back in a reply
 * header.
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

        public object BeforeInvoke(InstanceContext instanceContext, IClientChannel channel, Message message)
        {
            ApplicationContext previous = ApplicationContext.Current;
            if (message.Headers.FindHeader(ApplicationContext.ContextHeaderLocalName, ApplicationContext.ContextHeaderNamespace) >= 0)
            {
                ApplicationContext.Current = message.Headers.GetHeader<ApplicationContext>(ApplicationContext.ContextHeaderLocalName, ApplicationContext.ContextHeaderNamespace);
            }
            return previous;
        }

        public void AfterInvoke(object correlationState)
        {
            if (this.IsBidirectional && OperationContext.Current != null)
            {
                // one reply header only, also when two initializers serve the same operation
                MessageHeaders headers = OperationContext.Current.OutgoingMessageHeaders;
                headers.RemoveAll(ApplicationContext.ContextHeaderLocalName, ApplicationContext.ContextHeaderNamespace);
                MessageHeader<ApplicationContext> header = new MessageHeader<ApplicationContext>(ApplicationContext.Current);
                headers.Add(header.GetUntypedHeader(ApplicationContext.ContextHeaderLocalName, ApplicationContext.ContextHeaderNamespace));
            }
            ApplicationContext.Current = correlationState as ApplicationContext;
        }
    }
}
