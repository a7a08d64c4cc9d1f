/*
 * Makes the local player respawn in level 1 when a crash or hit is too strong. Two switches are
 * read from saved preferences at startup, and the level index is stored on each level
 * initialization. Each update then checks the player's hardestHitForce and the blowback vectors
 * against the game's own thresholds.
 */
using UnityEngine;
using System.IO;
using IllusionPlugin;
using JetIsland_BlankMod;
using JetIsland_AkiUtility;

namespace JetIsland_BlankMod
{
    public class Plugin : IPlugin
    {
        public string Name => "JetIsland_FallDamageBadMkay";

        public string Version => "1.0";

        public void OnApplicationQuit()
        {
        }

        public void OnApplicationStart()
        {
            // CreateDirectory does nothing if the UserData folder already exists.
            Directory.CreateDirectory(Path.Combine(System.Environment.CurrentDirectory, "UserData/"));
            // The defaults apply when no preference is saved yet: crashes lethal, bullets not.
            SuperFastCrashLethal = ModPrefs.GetBool(Name, "SuperFastCrashLethal", true, true);
            allBulletsLethal = ModPrefs.GetBool(Name, "allBulletsLethal", false, true);
        }

        public void OnFixedUpdate()
        {
        }

        public void OnLevelWasInitialized(int level)
        {
            currentLevelId = level;
            if (currentLevelId != 1)
            { }
        }

        public void OnLevelWasLoaded(int level)
        {
        }

        public void OnUpdate()
        {
            // currentLevelId stays 0 until a level is initialized, so nothing runs before that.
            if (currentLevelId != 1)
            {
                return;
            }
            // The cast throws if the reflected field
            // is missing or not a float, since unboxing needs the exact type.
            float hardestHitForce = (float)ReflectionUtil.GetInstanceField(typeof(PlayerBody), PlayerBody.localPlayer, "hardestHitForce");
            // Example: a hardestHitForce of 30 against a speedSuperFastCrash of 25 respawns the
            // player.
            if((SuperFastCrashLethal) && (hardestHitForce > PlayerBody.localPlayer.particles.speedSuperFastCrash))
            {
                PlayerBody.localPlayer.Respawn();
            }
            if (allBulletsLethal)
            {
                for (int i = 0; i < PlayerBody.blowbackCalcVectors.Length; i++)
                {
                    if (PlayerBody.blowbackCalcVectors[i].magnitude > PlayerBody.localPlayer.particles.blowbackForceToShatterScreen)
                    {
                        PlayerBody.localPlayer.Respawn();
                        // One respawn is enough, so the scan stops at the first vector over the
                        // threshold.
                        break;
                    }
                }
            }
        }
        private int currentLevelId = 0;
        private bool SuperFastCrashLethal = true;
        private bool allBulletsLethal = false;
    }
}
