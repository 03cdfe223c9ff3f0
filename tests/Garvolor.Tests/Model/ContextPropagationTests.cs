using System;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using Garvolor.Dalnoria.API.Model;
using Xunit;

namespace Garvolor.Tests.Model
{
    [ServiceContract]
    public interface IContextEcho
    {
        /// <summary>Returns the service-side ApplicationContext.Current value of key and sets "reply" in it.</summary>
        [OperationContract]
        string Echo(string key);

        [OperationContract]
        [ContextReceivalBehavior(IsBidirectional = true)]
        string EchoMarked(string key);
    }

    public class ContextEchoService : IContextEcho
    {
        public string Echo(string key)
        {
            var ctx = ApplicationContext.Current;
            ctx["reply"] = "from service";
            return ctx.ContainsKey(key) ? (string)ctx[key] : "(none)";
        }

        public string EchoMarked(string key)
        {
            return Echo(key);
        }
    }

    /// <summary>WCF context propagation: ApplicationContext.Current travels from client into the service call, and back when bidirectional.</summary>
    public class ContextPropagationTests : IDisposable
    {
        /// <summary>Mono's WCF leaves the in-process service call's transaction (at times its completed scope) as the test
        /// thread's ambient one: clear it so that later tests' TransactionScopes on this thread don't nest in it.</summary>
        public void Dispose()
        {
            typeof(System.Transactions.Transaction).GetProperty("CurrentInternal", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic)
                .SetValue(null, null);
        }


        /// <summary>Hosts the service on 127.0.0.1, calls op through a client carrying the behavior, and returns the answer.</summary>
        static string Call(IEndpointBehavior hostBehavior, bool clientBidirectional, Func<IContextEcho, string> op)
        {
            string url = "http://127.0.0.1:" + TestServers.FreePort() + "/ContextEcho";
            var host = new ServiceHost(typeof(ContextEchoService), new Uri(url));
            ServiceEndpoint endpoint = host.AddServiceEndpoint(typeof(IContextEcho), new BasicHttpBinding(), "");
            if (hostBehavior != null) endpoint.Behaviors.Add(hostBehavior);
            host.Open();
            try
            {
                var factory = new ChannelFactory<IContextEcho>(new BasicHttpBinding(), new EndpointAddress(url));
                factory.Endpoint.Behaviors.Add(new ContextPropagationBehavior(clientBidirectional));
                try
                {
                    return op(factory.CreateChannel());
                }
                finally
                {
                    factory.Abort();
                }
            }
            finally
            {
                host.Abort();
            }
        }

        static void NewContext()
        {
            ApplicationContext.Current = new ApplicationContext();
            ApplicationContext.Current["user"] = "alice";
            ApplicationContext.Current.channelKey = "ch-1";
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void ContextTravelsIntoTheServiceCallAndBackWhenBidirectional(bool bidirectional)
        {
            NewContext();
            Assert.Equal("alice", Call(new ContextPropagationBehavior(bidirectional), bidirectional, c => c.Echo("user")));
            Assert.Equal(bidirectional, ApplicationContext.Current.ContainsKey("reply"));
            if (bidirectional)
                Assert.Equal("from service", ApplicationContext.Current["reply"]);
            Assert.Equal("ch-1", ApplicationContext.Current.channelKey);
        }

        [Fact]
        public void AnOperationWithTheAttributeAndTheEndpointBehaviorSendsTheServicesContextBack()
        {
            NewContext();
            Assert.Equal("alice", Call(new ContextPropagationBehavior(true), true, c => c.EchoMarked("user")));
            Assert.Equal("from service", ApplicationContext.Current["reply"]);
            Assert.Equal("alice", ApplicationContext.Current["user"]);
        }

        [Fact]
        public void ContextReceivalBehaviorOnAnOperationAloneReceivesTheContext()
        {
            NewContext();
            Assert.Equal("alice", Call(null, false, c => c.EchoMarked("user")));
            NewContext();
            Assert.Equal("(none)", Call(null, false, c => c.Echo("user")));
        }

        [Fact]
        public void InitializerRestoresThePreviousContextAfterTheCall()
        {
            var previous = new ApplicationContext();
            previous["user"] = "service thread";
            ApplicationContext.Current = previous;

            var sent = new ApplicationContext();
            sent["user"] = "alice";
            Message request = Message.CreateMessage(MessageVersion.Soap11, "urn:echo");
            request.Headers.Add(new MessageHeader<ApplicationContext>(sent).GetUntypedHeader("__ApplicationContext", "URN:Garvolor"));

            var initializer = new ContextReceivalCallContextInitializer(false);
            object state = initializer.BeforeInvoke(null, null, request);
            Assert.Equal("alice", ApplicationContext.Current["user"]);
            initializer.AfterInvoke(state);
            Assert.Same(previous, ApplicationContext.Current);

            // two initializers on one operation (endpoint behavior and attribute), undone in either order
            foreach (bool inOrder in new[] { true, false })
            {
                Message again = Message.CreateMessage(MessageVersion.Soap11, "urn:echo");
                again.Headers.Add(new MessageHeader<ApplicationContext>(sent).GetUntypedHeader("__ApplicationContext", "URN:Garvolor"));
                var second = new ContextReceivalCallContextInitializer(true);
                object first = initializer.BeforeInvoke(null, null, again), next = second.BeforeInvoke(null, null, again);
                Assert.Equal("alice", ApplicationContext.Current["user"]);
                if (inOrder) { initializer.AfterInvoke(first); second.AfterInvoke(next); }
                else { second.AfterInvoke(next); initializer.AfterInvoke(first); }
                Assert.Same(previous, ApplicationContext.Current);
            }
        }
    }
}
