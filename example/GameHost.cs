// The host's settings and scene table, shared by Program and the tests: what the Unity player's build
// settings and scenes hold for this game.
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using UnityEngine;

public static class GameHost
{
    /// <summary>The boot scene: SceneSwitch.toLogin loads it again.</summary>
    public const string BootScene = "Login";

    /// <summary>The persistent root (PublicGameObject with SDKPlatformFactory, EventDispatcherObj, LoadingScene,
    /// BattleArrayDonwPool, HomeBGCache and CommonMesgTips): built with the boot scene while none is alive.</summary>
    public const string PersistentRoot = "Scene/PublicGameObject";

    static bool appBinary;

    /// <summary>Scene name -> the root views (Resources paths) it holds.</summary>
    public static readonly Dictionary<string, string[]> Scenes = new Dictionary<string, string[]>
    {
        { BootScene, new[] { "Scene/Login" } },          // SQLiteDataInit, ResourceUpdate, LoginManagerController
        { "loading", new[] { "Scene/loading" } },        // loadingManager
        { SceneSwitch.HOME_SCENE, new[] { "Scene/Home" } },      // the home button bar and its badges
        { SceneSwitch.EMPTY_SCENE, new[] { "Scene/Empty" } },  // OnlyShowGuideController
    };

    /// <summary>Paths, the game's fixed hosts and the gate, pointed at the stand-in server on 127.0.0.1.</summary>
    public static void Setup(string resourcesPath, string dataPath, int httpPort, int gatePort, int? loginPlatform = null)
    {
        UnityPlayer.resourcesPath = Path.GetFullPath(resourcesPath);
        Application.dataPath = UnityPlayer.resourcesPath;
        Application.persistentDataPath = Path.GetFullPath(dataPath);
        Directory.CreateDirectory(Application.persistentDataPath);
        string local = "127.0.0.1:" + httpPort;
        WWW.hostMap["www.teldalor.example"] = local;     // account register (LoginPriviviaView)
        GlobalConfig.updateurl = "http://" + local + "/update";
        GlobalConfig.gateHost = "127.0.0.1";
        GlobalConfig.gatePort = gatePort;
        Pomelo.DotNetClient.PomeloClient.hostMap["192.168.1.244:6010"] = "127.0.0.1:" + gatePort;  // ServerConnection's Pomelo example
        if (loginPlatform.HasValue) GlobalConfig.loginPlatform = loginPlatform.Value;
        StoreSdk.store = () => GlobalConfig.loginPlatform;   // the phone's store build is the game's platform
        StoreSdk.Install();
        if (!appBinary)
        {
            // "__Internal" is the app binary, which holds the iOS SDK: here, its stand-in.
            NativeLibrary.SetDllImportResolver(typeof(BaseIOSSDKPlatform).Assembly, (name, assembly, path) => name == "__Internal" ? StoreSdk.IosSdk() : System.IntPtr.Zero);
            appBinary = true;
        }
        UnityPlayer.sceneNames = new List<string>(Scenes.Keys);
        UnityPlayer.sceneHook = BuildScene;
    }

    public static void BuildScene(string scene)
    {
        if (scene == BootScene && PublicGameObject.publicGameObj == null)
        {
            // Nothing in the scripts marks it; the boot scene's root is kept across scenes by the player.
            Object.DontDestroyOnLoad(Add(PersistentRoot));
        }
        string[] views;
        if (!Scenes.TryGetValue(scene, out views)) return;
        foreach (string view in views) Add(view);
    }

    static GameObject Add(string view)
    {
        GameObject template = Resources.Load(view) as GameObject;
        if (template == null) { Debug.LogError("no view " + view); return null; }
        GameObject go = (GameObject)Object.Instantiate(template);
        go.name = template.name;
        return go;
    }
}
