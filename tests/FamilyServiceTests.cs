/*
 * Each test opens the family service host at a fixed local base address and disposes it
 * afterwards. Greeting tests call one contract over a BasicHttpBinding channel and compare the
 * console text the in-process service writes; another checks the endpoint count and the ws
 * binding.
 */
using System;
using System.IO;
using System.ServiceModel;
using Xunit;

namespace FamilyServiceLibrary.Tests
{
    public class FamilyServiceTests
    {
        const string Base = "http://localhost:8734/FamilyService/";

        static FamilyServiceHost Open()
        {
            var host = new FamilyServiceHost(typeof(FamilyService), new Uri(Base));
            host.Open();
            return host;
        }

        static string Printed<T>(Action<T> call)
        {
            var output = new StringWriter();
            // Redirects Console before the call so the service's greeting lands in this writer.
            Console.SetOut(output);
            using (Open())
                call(new ChannelFactory<T>(new BasicHttpBinding(), Base).CreateChannel());
            return output.ToString().Trim();
        }

        [Fact]
        public void HostAddsWsAndDefaultEndpoints()
        {
            using (var host = Open())
            {
                // Counts the ws endpoint plus the per-contract defaults at the base address.
                Assert.Equal(4, host.Description.Endpoints.Count);
                Assert.IsType<WSHttpBinding>(host.Description.Endpoints.Find(new Uri(Base + "ws")).Binding);
            }
        }

        [Fact]
        public void WelcomesHusband() =>
            Assert.Equal("Hello Mr. Smith", Printed<IHusband>(c => c.WelcomeHusband("Smith")));

        [Fact]
        public void WelcomesWife() => Assert.Equal("Hello Mrs. Jones", Printed<IWife>(c => c.WelcomeWife("Jones")));

        [Fact]
        public void WelcomesKids() => Assert.Equal("Hi Kids!", Printed<IKids>(c => c.WelcomeKids()));
    }
}
