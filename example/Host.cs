// Does the loader's part for one frame, on the stand-ins in stubs/. From the project root:
// dotnet run example/Host.cs LEVEL HIT [BLOWBACK...]
#:project ../src/Plugin.csproj
using IllusionPlugin;
using JetIsland_BlankMod;
using UnityEngine;

IPlugin plugin = new Plugin();
plugin.OnApplicationStart();
plugin.OnLevelWasInitialized(int.Parse(args[0]));
PlayerBody.localPlayer = new PlayerBody(float.Parse(args[1]));
PlayerBody.blowbackCalcVectors = args.Skip(2).Select(a => new Vector3 { x = float.Parse(a) }).ToArray();
plugin.OnUpdate();
Console.WriteLine($"{plugin.Name} {plugin.Version}: {PlayerBody.localPlayer.respawns} respawn(s)");
plugin.OnApplicationQuit();
