// Stand-in for Unity's player loop and the Android activity: reads commands from standard input.
using System;
using UnityEngine;
using Com.Usertype.Online;

public static class Host
{
    /// <summary>
    /// Delivers the message to every object in creation order; objects without a matching method
    /// ignore it.
    /// </summary>
    static void Send(string method)
    {
        GameObject.all.ForEach(o => o.SendMessage(method));
    }
    static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            Send("Update");
            Send("OnGUI");
            // Clearing after OnGUI makes a tap count in the first frame only.
            GUI.tapX = -1;
        }
    }
    public static void Main()
    {
        new GameObject("Manager").AddComponent<Operator>();
        new GameObject("ToAI").AddComponent<ToAIClick>();
        new GameObject("ToManual").AddComponent<ToManualClick>();
        new GameObject("Quit").AddComponent<QuitClick>();
        new GameObject("Dice").AddComponent<DiceClick>();
        new GameObject("OnlineShow").AddComponent<OnlineShow>();
        for (int i = 0; i < 4; i++)
        {
            new GameObject("Marker" + i);
            new GameObject("Plane" + i).AddComponent<PlaneClick>().planeNum = i;
        }
        Send("Start");
        // Each input line is followed by 200 frames, letting the game react before the next
        // command.
        for (string line; (line = Console.ReadLine()) != null; Frames(200))
        {
            // The added space keeps words[1] present for one-word commands, e.g. "quit" splits
            // into quit and an empty string.
            string[] words = (line + " ").Split(' ');
            if (words[0] == "click")
            {
                // Unknown or hidden objects give null from Find, so the click is ignored.
                GameObject.Find(words[1])?.SendMessage("Click");
            }
            else if (words[0] == "tap")
            {
                GUI.tapX = float.Parse(words[1]);
                GUI.tapY = float.Parse(words[2]);
            }
            else
            {
                // Any other command goes to the Manager with its second word, e.g. "startGame
                // 0;0;0;0" sends startGame with "0;0;0;0".
                GameObject.Find("Manager").SendMessage(words[0], words[1]);
            }
        }
        // After input ends, a long final run of frames lets automated play continue.
        Frames(100000);
    }
}
