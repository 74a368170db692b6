using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts with an empty scene at time 0.</summary>
public abstract class EngineTest
{
    protected EngineTest()
    {
        // Engine state is static, which is why the assembly disables test parallelization.
        Engine.Reset();
    }

    /// <summary>The scene of the start (example/UnityHost) after its first frame.</summary>
    protected static void StartScene()
    {
        UnityHost.Scene.Build();
        Engine.Frame();
    }

    protected static void Input(string line)
    {
        // Input returns false for a line the host doesn't handle; the line becomes the failure
        // message.
        Assert.True(UnityHost.Program.Input(line), line);
    }

    protected static GameObject Find(string name)
    {
        return GameObject.Find(name);
    }
}
