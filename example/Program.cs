// The start. Under Unity the engine loads scene 0 and runs it; here this program does that part
// on the stand-in (stubs/): it gives the scene names, builds each scene as it is entered
// (Scenes.cs) and plays as a player would, printing what the player sees: the splash loads the
// menu, a tap on the first level loads it, five discs are flicked at the goal, and the round ends
// with its stars, the new cash and the XP.
using System;
using UnityEngine;

public static class Program
{
    public static int Main()
    {
        Host.Quiet = true;
        Host.SetScreen(640, 960);
        Scenes.Setup();
        Host.Load(0);
        Say("scene " + Application.loadedLevelName + ": the splash");
        Host.Run(2);
        Say("scene " + Application.loadedLevelName + ": coins " + Text("coins"));
        Host.Run(1.5f);
        Host.Tap(GameObject.Find("C1"));
        Host.Step();
        Host.Run(0.5f);
        Say("scene " + Application.loadedLevelName + ": disks " + Disks() + ", time " + Text("Timer_3_Text"));
        for (int flick = 1; flick <= 5; flick++)
        {
            Vector2 pulled = Host.ScreenPoint(new Vector3(0, 0, -1));
            Host.Finger(pulled, TouchPhase.Began);
            Host.Step();
            Host.Finger(pulled, TouchPhase.Ended);
            Host.Step();
            Host.NoTouch();
            Host.Run(1);
            Say("flick " + flick + ": score" + Text("GUI_score") + ", disks " + Disks() + ", time " + Text("Timer_3_Text"));
        }
        Host.Run(5);
        result round = GameObject.Find("result").GetComponent<result>();
        Say("result: " + Text("level_number") + ", " + round.star_level + " stars (saved " + PlayerPrefs.GetInt("C1") + "), score " + round.S_score.score);
        Say("cash " + Text("total_gold") + ", XP% rank:" + GameObject.Find("xp_text").guiText.text);
        foreach (Exception e in Host.Exceptions) Say("exception: " + e);
        return Host.Exceptions.Count == 0 ? 0 : 1;
    }

    static string Disks()
    {
        GameObject counter = GameObject.Find("GUI_disks");
        return counter ? counter.GetComponent<GUI_disks>().disks.ToString() : "0";
    }

    static string Text(string name)
    {
        return ((TextMesh)GameObject.Find(name).GetComponent(typeof(TextMesh))).text;
    }

    static void Say(string line)
    {
        Console.WriteLine(line);
    }
}
