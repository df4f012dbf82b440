// Does the host's part, no more: loads the plug-in as BepInEx would, lays out a small stand-in
// scene, drives the menu for a few frames and prints what the stand-in game received.
using System;
using System.Linq;
using Sons.Atmosphere;
using Sons.Item;
using Sons.Multiplayer;
using TheForest;
using UnityEngine;

new AwesomeMenuPlugin().Load();

CoopLobby lobby = new CoopLobby();
CoopLobbyManager.Active = lobby;
DebugConsole console = new GameObject("Console").AddComponent<DebugConsole>();
WeatherSystem weather = new GameObject("Weather").AddComponent<WeatherSystem>();
PlasmaLighterController lighter = new GameObject("Lighter").AddComponent<PlasmaLighterController>();
lighter._light = lighter.gameObject.AddComponent<Light>();

StandInLoop.Frame(KeyCode.Insert);
Console.WriteLine("The menu, as drawn:");
foreach (DrawnControl control in GUI.Drawn)
    Console.WriteLine($"  {control.Kind,-16} {control.Text}");

StandInLoop.Frame(click: Beside(StringResolver.ResolvePlayerLimitLabel()), typed: "8");
StandInLoop.Frame(click: At(StringResolver.ResolvePlayerLimitLabel()));
StandInLoop.Frame(click: Beside(StringResolver.ResolveRadiusLabel()), typed: "12");
StandInLoop.Frame(click: At(StringResolver.ResolveHeavyRainLabel()));
StandInLoop.Frame(click: At(StringResolver.ResolveFreeCameraLabel()));
StandInLoop.Frame(click: At(StringResolver.ResolveTimeSpeedLabel()));
StandInLoop.Frame();

lobby.AddMember(76561198000000001, "Ann");
lobby.AddMember(76561198000000002, "Bob");
StandInLoop.Frame();
StandInLoop.Frame(click: GUI.Drawn.Where(c => c.Text == StringResolver.ResolveKickLabel()).Last().Rect.center);

Console.WriteLine("What the game received:");
Console.WriteLine($"  lobby member limit: {lobby.MemberLimit}");
Console.WriteLine($"  plasma lighter range: {lighter._light.range}");
Console.WriteLine($"  weather: cloud state {(int)weather.CloudStateValue}, storm factor {weather.TargetStormFactor}");
Console.WriteLine($"  console commands: {string.Join(", ", console.Commands)}");
Console.WriteLine($"  kicked: {string.Join(", ", CoopKick.Kicked)}");

// The centre of the control drawn with this text, and of the other control in its row.
static Vector2 At(string text) => GUI.Drawn.First(c => c.Text == text).Rect.center;
static Vector2 Beside(string text)
{
    Rect rect = GUI.Drawn.First(c => c.Text == text).Rect;
    return GUI.Drawn.First(c => c.Rect.y == rect.y && c.Rect.x != rect.x).Rect.center;
}
