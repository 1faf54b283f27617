/*
 * Builds a helicopter scene in the engine's static scene list and drives it from standard input.
 * BuildScene wires each script to the objects it works on. Main plays one keyless frame and prints
 * the scene. After that, each input line is one frame: hit and click pairs act at once, every
 * other word must name a held KeyCode, and the scene is printed after the frame. The tests call
 * BuildScene too.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does the host's part: builds the scene that the scripts expect, then plays one frame a line.
/// </summary>
public static class Program
{
    public static void BuildScene()
    {
        // GameObject's constructor adds each new object to Engine.Scene, so without this a second
        // build would leave two of every name, and the older one would be found first.
        Engine.Scene.Clear();
        // Fixed frame length in seconds, set before any script runs.
        Time.deltaTime = 0.02f;

        var helicopter = new GameObject("Helicopter") { tag = "TagHelix" };
        var rotor = new GameObject("Rotor");
        rotor.AddComponent<HelixRoate01>();
        var tailRotor = new GameObject("TailRotor");
        tailRotor.AddComponent<HelixRoate02>();
        var mainCam = new GameObject("MainCam");
        var bodyCam = new GameObject("BodyCam");
        helicopter.AddComponent<Collider>();
        helicopter.AddComponent<Rigidbody>();
        helicopter.AddComponent<RuleController>().ValueText = new GameObject("ScoreText").AddComponent<Text>();
        var landing = helicopter.AddComponent<Landing>();
        landing.HelixBox = helicopter;
        landing.helix = rotor;
        landing.back_helix = tailRotor;
        var cameras = helicopter.AddComponent<CamController>();
        cameras.MainCam = mainCam;
        cameras.BodyCam = bodyCam;

        var point = new GameObject("Point") { tag = "TagPoint" };
        point.AddComponent<Collider>();
        point.AddComponent<ObjectDestory>();
        var target = new GameObject("Target");
        target.AddComponent<Collider>();
        target.AddComponent<Score>().ValueText = new GameObject("TargetText").AddComponent<Text>();
        new GameObject("Ground") { tag = "Ground" }.AddComponent<Collider>();
        new GameObject("Hospital") { tag = "TagHospital" }.AddComponent<Collider>();

        var buttons = new GameObject("Canvas").AddComponent<buttoncontroler>();
        buttons.clickButton = new GameObject("ClickButton").AddComponent<Button>();
        buttons.clearButton = new GameObject("ClearButton").AddComponent<Button>();
        buttons.ValueText = new GameObject("ClickText").AddComponent<Text>();

        new GameObject("MoveCraft").AddComponent<HelixMove>();
        new GameObject("TranslateCraft").AddComponent<HelixTranslate>();
    }

    public static void Main()
    {
        BuildScene();
        // This first frame runs every script's Start, so the first print already shows the scene
        // one frame in.
        Engine.Frame();
        Print();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            var held = new List<KeyCode>();
            for (int i = 0; i < words.Length; i++)
            {
                // hit NAME and click NAME happen before the frame, in the order typed.
                if ((words[i] == "hit" || words[i] == "click") && i + 1 < words.Length)
                {
                    // Find skips inactive objects, so a camera that is switched off answers "no
                    // object".
                    var found = GameObject.Find(words[i + 1]);
                    if (found == null)
                    {
                        Console.WriteLine("no object " + words[i + 1]);
                    }
                    else if (words[i] == "hit")
                    {
                        // Contact does nothing when either side lacks a Collider, as the rotors
                        // and cameras do.
                        Engine.Contact(GameObject.Find("Helicopter"), found);
                    }
                    else
                    {
                        found.GetComponent<Button>()?.onClick.Invoke();
                    }
                    // Skips the name just used; a trailing hit or click with no name falls through
                    // to the key check and prints "no key".
                    i++;
                }
                else if (Enum.TryParse(words[i], out KeyCode key) && Enum.IsDefined(key))
                {
                    held.Add(key);
                }
                else
                {
                    Console.WriteLine("no key " + words[i]);
                }
            }
            // An empty line still plays one frame, with no keys held.
            Engine.Frame(held.ToArray());
            Print();
        }
    }

    // One line an object: its position and eulerAngles, whether it is active, its text.
    static void Print()
    {
        foreach (var obj in Engine.Scene)
        {
            var text = obj.GetComponent<Text>();
            Console.WriteLine(obj.name + " " + obj.transform.position + " " + obj.transform.rotation.eulerAngles
                + (obj.activeSelf ? "" : " inactive") + (text == null ? "" : " \"" + text.text + "\""));
        }
    }
}
