using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosWeb.Util;
using CloudService;

namespace Tests
{
    /// <summary>The cloud stand-in on a free port with a fresh copy of the demo shop; the POS's cloud address and registration point at it.</summary>
    static class TestCloud
    {
        /// <summary>A port nothing listens on now.</summary>
        public static int FreePort()
        {
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            return port;
        }

        public static CloudServer Start(out string dataFile)
        {
            int port = FreePort();
            dataFile = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            var server = new CloudServer(port, dataFile, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "demo-shop.json"));
            server.Start();
            PosServiceConfig.PosHome = "http://127.0.0.1:";
            PosServiceConfig.PosServicePort = port.ToString();
            TakenInfo.PosRegisterEd = new PosRegister { client_id = "demo-pos-001", client_secret = "demo-secret-001" };
            return server;
        }
    }
}
