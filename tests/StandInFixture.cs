using System;
using PlayerIOClient.Internal;
using PlayerIOStandIn;
using Xunit;

// The library keeps one channel for the process, so the tests that use it run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One stand-in backend for the test run, on a free port of this machine, with the library's API
/// endpoint setting pointed at it.
/// </summary>
public class StandInFixture : IDisposable {
    public readonly StandIn StandIn = new StandIn();

    public StandInFixture() {
        PlayerIO.ApiEndpoint = StandIn.ApiEndpoint;
    }

    public void Dispose() {
        StandIn.Dispose();
    }
}

[CollectionDefinition("stand-in")]
public class StandInCollection : ICollectionFixture<StandInFixture> { }
