// Stand-in for the plugin loader, the Unity engine and the game: only what the plugin uses.
using System.IO;
using IniParser;
using IniParser.Model;

namespace IllusionPlugin
{
    public interface IPlugin
    {
        string Name { get; }
        string Version { get; }
        void OnApplicationStart();
        void OnApplicationQuit();
        void OnLevelWasLoaded(int level);
        void OnLevelWasInitialized(int level);
        void OnUpdate();
        void OnFixedUpdate();
    }

    public static class ModPrefs
    {
        public static bool GetBool(string section, string name, bool defaultValue, bool autoSave)
        {
            string path = "UserData/modprefs.ini";
            FileIniDataParser parser = new FileIniDataParser();
            IniData data = File.Exists(path) ? parser.ReadFile(path) : new IniData();
            string value = data[section][name];
            if (value != null)
            {
                return bool.Parse(value);
            }
            if (autoSave)
            {
                data[section][name] = defaultValue.ToString();
                parser.WriteFile(path, data);
            }
            return defaultValue;
        }
    }
}

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public float magnitude => (float)System.Math.Sqrt(x * x + y * y + z * z);
    }
}

public class PlayerBody
{
    public static PlayerBody localPlayer;
    public static UnityEngine.Vector3[] blowbackCalcVectors;
    private float hardestHitForce;
    public Particles particles = new Particles();
    public int respawns;

    public PlayerBody(float hardestHitForce)
    {
        this.hardestHitForce = hardestHitForce;
    }

    public void Respawn()
    {
        respawns++;
    }

    public class Particles
    {
        public float speedSuperFastCrash = 40;
        public float blowbackForceToShatterScreen = 25;
    }
}
