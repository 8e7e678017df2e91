using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using UnityEngine;
using Xunit;

// The engine stand-in and the game's singletons are static: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the game the way the start does: the stand-in server in-process on free ports, the host's
/// settings and scene table (GameHost), frames and the typed commands.
/// </summary>
public sealed class GameRun : IDisposable
{
	public static readonly string ResourcesPath = FindResources();
	public readonly GameServer.Server server = new GameServer.Server();
	public readonly string dataPath = Path.Combine(Path.GetTempPath(), "game-" + Guid.NewGuid().ToString("N"));

	public GameRun()
	{
		ForgetSingletons();
		UnityPlayer.Reset();
		server.Start(ResourcesPath);
		GameHost.Setup(ResourcesPath, dataPath, server.HttpPort, server.GatePort);
	}

	/// <summary>The game as the start leaves it: the boot scene loaded.</summary>
	public GameRun Boot()
	{
		UnityPlayer.LoadScene(GameHost.BootScene);
		return this;
	}

	/// <summary>A typed command, as the start takes it; a wait runs frames in real time.</summary>
	public string Do(string command)
	{
		if (command.StartsWith("wait "))
		{
			RunFor(float.Parse(command.Substring(5), System.Globalization.CultureInfo.InvariantCulture));
			return "";
		}
		return UnityPlayer.Command(command);
	}

	public string Show()
	{
		return UnityPlayer.Command("show");
	}

	/// <summary>Runs frames (50 ms apart, as the start does) until the condition holds; false after the timeout.</summary>
	public bool Until(Func<bool> condition, float seconds = 10)
	{
		DateTime end = DateTime.Now.AddSeconds(seconds);
		while (!condition())
		{
			if (DateTime.Now > end)
			{
				return false;
			}
			UnityPlayer.Frame();
			Thread.Sleep(10);
		}
		return true;
	}

	public void RunFor(float seconds)
	{
		DateTime end = DateTime.Now.AddSeconds(seconds);
		Until(() => DateTime.Now > end, seconds + 1);
	}

	/// <summary>Until the printed screen holds the text.</summary>
	public bool UntilShown(string text, float seconds = 10)
	{
		return Until(() => Show().Contains(text), seconds);
	}

	public void Dispose()
	{
		ForgetSingletons();
		UnityPlayer.Reset();
		server.Stop();
		try { Directory.Delete(dataPath, true); } catch (IOException) { }
	}

	/// <summary>A new process holds no game singletons: drop the connection and every static instance of the game's classes.</summary>
	public static void ForgetSingletons()
	{
		FieldInfo connection = typeof(ConnectionManager).GetField("instance", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
		if (connection != null && connection.GetValue(null) != null)
		{
			ConnectionManager.GetInstance().ReLoginAndDisconnect();
		}
		foreach (Type type in typeof(GameData).Assembly.GetTypes().Where(t => !t.IsGenericTypeDefinition))
		{
			foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public))
			{
				if (field.FieldType == type && !field.IsInitOnly && !field.IsLiteral)
				{
					field.SetValue(null, null);
				}
			}
		}
	}

	static string FindResources()
	{
		for (DirectoryInfo d = new DirectoryInfo(AppContext.BaseDirectory); d != null; d = d.Parent)
		{
			string path = Path.Combine(d.FullName, "Resources");
			if (File.Exists(Path.Combine(path, "config.sql")))
			{
				return path;
			}
		}
		throw new DirectoryNotFoundException("Resources");
	}
}
