// Runs play's commands in a test: the scene is joined as play joins it, and a test fails on a
// command play could not follow or on an exception a script threw in a frame.
using System.IO;
using play;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Play
{
    public static Host Run(string commands)
    {
        Host host = new Host(TextWriter.Null);
        return host.Then(commands);
    }

    public static Host Then(this Host host, string commands)
    {
        foreach (string line in commands.Split('\n')) host.Run(line);
        Assert.Empty(host.refused);
        Assert.Empty(Engine.errors);
        return host;
    }

    public static T Get<T>(this Host host, string name)
    {
        return host.scene[name].GetComponent<T>();
    }

    public static bool On(this Host host, string name)
    {
        return host.scene[name].activeSelf;
    }

    public static System.Collections.Generic.List<string> Triggers(this Host host, string name)
    {
        return host.scene[name].GetComponent<Animator>().triggers;
    }
}
