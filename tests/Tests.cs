/*
 * Drives the plugin through one simulated frame per case against the stubbed game and asserts how
 * many respawns that frame caused.
 */
#:package xunit.v3@4.0.3
#:project ../src/Plugin.csproj
using JetIsland_BlankMod;
using UnityEngine;
using Xunit;

public class PluginTests
{
    /// <summary>
    /// Each call rewrites the shared ini file, with the prefs lines under a section named by
    /// plugin.Name, and sets the static PlayerBody fields before OnUpdate.
    /// </summary>
    static int Frame(string prefs, int level, float hit, params float[] blowbacks)
    {
        Plugin plugin = new Plugin();
        Directory.CreateDirectory("UserData");
        File.WriteAllText("UserData/modprefs.ini", "[" + plugin.Name + "]\n" + prefs);
        plugin.OnApplicationStart();
        plugin.OnLevelWasInitialized(level);
        PlayerBody.localPlayer = new PlayerBody(hit);
        PlayerBody.blowbackCalcVectors = blowbacks.Select(b => new Vector3 { x = b }).ToArray();
        plugin.OnUpdate();
        return PlayerBody.localPlayer.respawns;
    }

    [Fact]
    public void SuperFastCrashRespawnsOnLevelOneWhenSet()
    {
        // With the stub's speedSuperFastCrash of 40, a hit of 50 should respawn on level 1, while
        // 30, level 2, or the pref off should not.
        Assert.Equal(1, Frame("", 1, 50));
        Assert.Equal(0, Frame("", 1, 30));
        Assert.Equal(0, Frame("", 2, 50));
        Assert.Equal(0, Frame("SuperFastCrashLethal=False", 1, 50));
    }

    [Fact]
    public void BlowbackRespawnsOnceWhenAllBulletsLethal()
    {
        // Each blowback vector has only x set, so its magnitude is that number. Against the stub
        // threshold of 25, a lone 30 alone gives no respawn, while two 30s with allBulletsLethal
        // give just one.
        Assert.Equal(0, Frame("", 1, 0, 30));
        Assert.Equal(1, Frame("allBulletsLethal=True", 1, 0, 10, 30, 30));
    }
}
