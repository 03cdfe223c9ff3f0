/*
 * Client side of the context propagation: puts ApplicationContext.Current into a header of every
 * request (named by ApplicationContext.ContextHeaderLocalName / ContextHeaderNamespace); when
 * bidirectional, takes the context the service sends back in the reply as the new Current.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;

namespace Garvolor.Dalnoria.API.Model
{
    public class ContextAttachingMessageInspector : IClientMessageInspector
    {
        public ContextAttachingMessageInspector(bool isBidirectional)
        {
            this.IsBidirectional = isBidirectional;
        }

        public bool IsBidirectional { get; set; }

        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            MessageHeader<ApplicationContext> header = new MessageHeader<ApplicationContext>(ApplicationContext.Current);
            request.Headers.Add(header.GetUntypedHeader(ApplicationContext.ContextHeaderLocalName, ApplicationContext.ContextHeaderNamespace));
            return null;
        }

        public void AfterReceiveReply(ref Message reply, object correlationState)
        {
            if (!this.IsBidirectional)
            {
                return;
            }
            if (reply.Headers.FindHeader(ApplicationContext.ContextHeaderLocalName, ApplicationContext.ContextHeaderNamespace) < 0)
            {
                return;
            }
            ApplicationContext.Current = reply.Headers.GetHeader<ApplicationContext>(ApplicationContext.ContextHeaderLocalName, ApplicationContext.ContextHeaderNamespace);
        }
    }
}
