// Stand-in for BepInEx.
namespace BepInEx;

public class BepInPlugin(string guid, string name, string version) : System.Attribute;

public class BepInDependency(string guid) : System.Attribute;

public class BaseUnityPlugin : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// This is an empty ConfigFile here, while BepInEx builds one backed by a .cfg file named after
    /// the plugin GUID.
    /// </summary>
    public Configuration.ConfigFile Config = new();
    public ManualLogSource Logger = new();
}

public class ManualLogSource
{
    public void LogInfo(object data) => System.Console.WriteLine(data);
}
