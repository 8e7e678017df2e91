// Stands in for the store SDKs' native side on the phone: the store build's Java activity (the calls that the
// adapters send through AndroidJavaObject), the UC SDK (UCGameSdk), the DCN Java SDK, and the iOS SDKs
// (their "__Internal" functions, in libIosSdk.so from IosSdk.c). Sign-in answers with a user and token made from `account`, in each store's own format; pay
// answers unpaid. Answers come as UnitySendMessage brings them: by method name on the object `receiver`, on the
// main thread, in the next frame. No store key is made.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using UnityEngine;

public static class StoreSdk
{
    /// <summary>The store this phone's build is for: a PlatformType number (the host reads the game's setting).</summary>
    public static Func<int> store = () => 0;

    /// <summary>The store account the player signs in with (the start's --account; letters and digits).</summary>
    public static string account = "player";

    /// <summary>The object that the native side sends to: it holds SDKPlatformFactory and the adapter it adds.</summary>
    public static string receiver = "SDKPlatform";

    /// <summary>What every store's billing answers: not paid.</summary>
    public const string Unpaid = "false";

    // Each store's sign-in answer, as its adapter reads it: {0} user, {1} token, {2} numeric id, {3} login time.
    static readonly Dictionary<int, string> signIns = new Dictionary<int, string>
    {
        { 4, "sid-{0}" },                                   // UC: the session id
        { 101, "true*{0}*{3}*{1}**1" },                     // KuGou: user, login time, token, mobile, channel
        { 102, "true*{1}" },                                // 360
        { 103, "true*{1}" },                                // HuaWei
        { 104, "true*{0}*{1}" },                            // WanDouJia
        { 105, "true*{1}" },                                // BaiDu
        { 106, "true*{0}*{1}" },                            // XiaoMi
        { 107, "true*{0}*{1}" },                            // DangLe
        { 108, "{1}" },                                     // Oppo: the token alone
        { 109, "true*{0}*{1}" },                            // AnZhi
        { 110, "true*{0}*{1}" },                            // MuMayi
        { 111, "true*{0}*{1}" },                            // MeiZu
        { 112, "true*{0}*{1}" },                            // 4399
        { 113, "true*{1}" },                                // YingYongHui
        { 114, "{0}&{1}" },                                 // Amigo
        { 115, "true*{1}" },                                // Vivo
        { 116, "true*{1}" },                                // KuPai
        { 117, "true*{1}" },                                // Lenovo
        { 118, "true*{0}" },                                // MiGu: the user alone
        { 119, "true&{0}&{1}&android&{2}&{3}&unsigned" },   // KaoPu: user, token, device type, imei, r, sign
        { 120, "true&{1}" },                                // KuaiWan
        { 201, "1#{2}#{1}" },                               // iOS XY: mid, token
    };

    // DangLe's and KaoPu's kits answer their start (InitCallback); the other kits that are started sign in at once.
    static readonly HashSet<int> initAnswers = new HashSet<int> { 107, 119 };

    /// <summary>Puts the phone and the UC SDK in place: sets AndroidJavaObject.onCall and UCGameSdk.onCall.</summary>
    public static void Install()
    {
        AndroidJavaObject.onCall = OnJavaCall;
        UCGameSdk.onCall = OnUCCall;
    }

    static string User { get { return account; } }
    public static string Token { get { return "token-" + account; } }

    /// <summary>A number made from the account (iOS XY's mid, DCN's openId).</summary>
    public static long Id
    {
        get
        {
            uint h = 2166136261;
            foreach (char c in account) h = (h ^ c) * 16777619;
            return 100000 + h % 900000;
        }
    }

    /// <summary>The store's sign-in answer for the account, or null for a store with none.</summary>
    public static string SignIn()
    {
        return SignIn(store());
    }

    static string SignIn(int platform)
    {
        string format;
        if (!signIns.TryGetValue(platform, out format)) return null;
        return string.Format(format, User, Token, Id, DateTimeOffset.UtcNow.ToUnixTimeSeconds());
    }

    /// <summary>UnitySendMessage: calls method(message) on the receiver object in the next frame.</summary>
    public static void Send(string method, string message)
    {
        Debug.Log("[store] " + receiver + "." + method + "(\"" + message + "\")");
        Engine.AddInvoke(null, null, () =>
        {
            GameObject go = UnityPlayer.Find(receiver);
            if ((object)go == null) Debug.LogError("UnitySendMessage: no object " + receiver);
            else go.SendMessage(method, message);
        }, 0, -1);
    }

    static void SendSignIn(string method)
    {
        string answer = SignIn();
        if (answer == null) Debug.LogError("[store] no sign-in for platform " + store());
        else Send(method, answer);
    }

    static object OnJavaCall(string cls, string method, object[] args)
    {
        switch (method)
        {
            case "gotoInit":
                if (initAnswers.Contains(store())) Send("InitCallback", "true");
                else SendSignIn("SDKLoginCallBack");
                break;
            case "gotoLogin":
                SendSignIn("SDKLoginCallBack");
                break;
            case "gotoPay":
                Send("SDKPayCallBack", Unpaid);
                break;
            case "loginWithDCN":
                Send("LoginDCN", string.Format("dcn*name=\"{0}\"*openId=\"{1}\"*token=\"{2}\"*nickname=\"{0}\"", User, Id, Token));
                break;
            case "gotoDcnPay":
                Send("RechargeDcnCallback", Unpaid);
                break;
        }
        return null;
    }

    static void OnUCCall(string method, object[] args)
    {
        switch (method)
        {
            case "initSDK": Send("InitCallback", "true"); break;
            case "login": SendSignIn("SDKLoginCallBack"); break;
            case "pay": Send("SDKPayCallBack", Unpaid); break;
        }
    }

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    delegate void IosCall(IntPtr method, IntPtr a, IntPtr b, IntPtr c);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    delegate void SetIosHandler(IntPtr handler);
    static IosCall iosCall;   // kept alive: the native side holds it
    static IntPtr iosSdk;

    /// <summary>The iOS SDKs' native side (libIosSdk.so beside this assembly), its calls answered here: what the
    /// host resolves "__Internal" (the app binary) to.</summary>
    public static IntPtr IosSdk()
    {
        if (iosSdk == IntPtr.Zero)
        {
            iosSdk = NativeLibrary.Load(Path.Combine(Path.GetDirectoryName(typeof(StoreSdk).Assembly.Location), "libIosSdk.so"));
            iosCall = OnIosCall;
            Marshal.GetDelegateForFunctionPointer<SetIosHandler>(NativeLibrary.GetExport(iosSdk, "SetIosSdkHandler"))(Marshal.GetFunctionPointerForDelegate(iosCall));
        }
        return iosSdk;
    }

    // The iOS SDK answers init, signs in as iOS XY's does ("1#mid#token"), and pay answers unpaid.
    static void OnIosCall(IntPtr method, IntPtr a, IntPtr b, IntPtr c)
    {
        string name = Marshal.PtrToStringUTF8(method);
        Debug.Log("[phone] iOS " + name + "(" + string.Join(",", Marshal.PtrToStringUTF8(a), Marshal.PtrToStringUTF8(b), Marshal.PtrToStringUTF8(c)) + ")");
        switch (name)
        {
            case "SendInitMsg2SDK": Send("InitCallback4IOS", "true"); break;
            case "SendLoginMsg2SDK": Send("SDKLoginCallback4IOS", SignIn(201)); break;
            case "SendPayMsg2SDK": Send("SDKPayCallback4IOS", Unpaid); break;
        }
    }
}
