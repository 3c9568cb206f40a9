using System;
using UnityEngine;
using Xunit;

namespace Tests
{
    [CollectionDefinition("engine")]
    public class EngineCollection : ICollectionFixture<Engine>
    {
    }

    /// <summary>
    /// The engine stand-in in this process, for rules tested below the player: one server stand-in on
    /// loopback that the app's settings point at, and frames run until a condition holds.
    /// </summary>
    public class Engine
    {
        public static readonly Server.MirageServer Server = new Server.MirageServer();

        static Engine()
        {
            Server.Start(0, null);
            Environment.SetEnvironmentVariable("MIRAGE_CATALOG_URL", Server.BaseUrl);
            Environment.SetEnvironmentVariable("MIRAGE_ACCOUNT_URL", Server.BaseUrl + "Mirage/");
            Environment.SetEnvironmentVariable("EVRITRA_ID_URL", Server.BaseUrl);
        }

        public static void Pump(Func<bool> done, int frames = 300)
        {
            for (int i = 0; i < frames && !done(); i++) PlayerLoop.Frame();
            Assert.True(done());
        }
    }
}
