// One test a job of shared/JOBS.md, then the rules the jobs rest on. Each builds its levels and
// drives them through the start's host, on the engine stand-in's frame loop.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Jobs
{
    readonly List<string> printed = new List<string>();
    readonly Host host = new Host();

    public Jobs()
    {
        Scene.Reset();
        Scene.Output = printed.Add;
        // The scripts' statics outlive a level, as they outlive a scene in Unity.
        sound1.sound = 1;
        lives.currentlive = lives.max = 0;
        Powern.power = magnet.power = shieldn.power = 0;
    }

    void Run(string lines)
    {
        host.Run(new StringReader(lines));
        Assert.DoesNotContain(printed, line => line.StartsWith("Error"));
    }

    static GameObject Named(string name)
    {
        return Scene.objects.Find(o => o.name == name);
    }

    static string Text(string name)
    {
        return Named(name).GetComponent<TextMesh>().text;
    }

    static Vector3 At(string name)
    {
        return Named(name).transform.position;
    }

    [Fact]
    public void Buy()
    {
        Run(@"
level store
object balance
add TextMesh
add balance
object Buyshield
add buy
object shield_remain in Buyshield
add TextMesh
set coins 200
load store
click Buyshield
click Buyshield");
        Assert.Equal(50, PlayerPrefs.GetInt("coins"));
        Assert.Equal(1, PlayerPrefs.GetInt("shield"));
        Assert.Equal("Shield Remain: 1", Text("shield_remain"));
        Assert.Equal(" 50 ", Text("balance"));
    }
}
