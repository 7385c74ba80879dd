using System;
using System.Linq;
using UnityEngine;

// The start: the host builds the main menu (level 0), runs its frames and plays it with taps and a
// key press, printing what the game did.
Host.Reset();
Scenes.Register();
Scenes.MainMenu();
Host.RunSeconds(2f);
var music = GameObject.Find("music").GetComponent<AudioSource>();
var dialog = GameObject.Find("ExitDialog");
Console.WriteLine("music playing: " + music.isPlaying);
Console.WriteLine("title y after 2 s: " + GameObject.Find("title").transform.position.y);

Host.Tap(GameObject.Find("rate_us"));

void Buttons(string when)
{
    Console.WriteLine(when + ": dialog at " + dialog.transform.position + ", rate_us " + (GameObject.Find("rate_us").GetComponent<tk2dButton>().enabled ? "enabled" : "disabled")
        + ", play " + (GameObject.Find("play").GetComponent<tk2dButton>().enabled ? "enabled" : "disabled"));
}

// Escape is held half a second, then released; the next half second lets the dialog finish moving
// before it is printed.
Host.SetKey(KeyCode.Escape, true);
Host.RunSeconds(0.5f);
Host.SetKey(KeyCode.Escape, false);
Host.RunSeconds(0.5f);
Buttons("after Escape");
Host.Tap(GameObject.Find("no"));
Host.RunSeconds(0.5f);
Buttons("after No");

Host.Tap(GameObject.Find("play"));
Console.WriteLine("level loaded: " + Host.LoadedLevel + ", music still playing: " + music.isPlaying);
foreach (var line in Host.Log.Where(l => l.StartsWith("TsAdsManager.")))
    Console.WriteLine("ads stand-in asked: " + line.Substring("TsAdsManager.".Length));
foreach (var e in Host.Exceptions)
    Console.WriteLine("script exception: " + e.Message);
