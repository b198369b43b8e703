// Does Unity's part for the three scripts: builds the scene's objects, then runs one frame a line
// of standard input until the input ends or the application quits.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

var scene = new Scene(args.Contains("pingce"));
var quit = false;
Application.quitting += () => quit = true;
string line;
while (!quit && (line = Console.ReadLine()) != null)
    Console.WriteLine(scene.Frame(line));

/// <summary>The scene's objects, built and started as Unity would.</summary>
public class Scene
{
    public readonly MainGun gun;
    public readonly myAdController ads;
    public readonly MainMenuPopUp popUp;
    public readonly GameObject dialog;
    public readonly Text heading, instruction;
    public readonly Button ok, cancel;

    public Scene(bool pingce)
    {
        gun = new GameObject("MainGun").AddComponent<MainGun>();
        ads = new GameObject("myAdController").AddComponent<myAdController>();
        ads.pingce = pingce;
        popUp = new GameObject("MainMenuPopUp").AddComponent<MainMenuPopUp>();
        dialog = new GameObject("Dialog");
        dialog.transform.SetParent(popUp.transform);
        heading = Child<Text>(dialog, "Heading");
        instruction = Child<Text>(dialog, "Instruction");
        ok = Child<Button>(dialog, "OK");
        cancel = Child<Button>(dialog, "Cancel");
        Child<Text>(ok.gameObject, "Text");
        Child<Text>(cancel.gameObject, "Text");
        foreach (var (field, value) in new (string, object)[] { ("headingText", heading), ("instructionText", instruction),
            ("positiveButton", ok), ("negativeButton", cancel), ("Dialog", dialog) })
            typeof(MainMenuPopUp).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(popUp, value);
        SendToAll("Start");
    }

    static T Child<T>(GameObject parent, string name) where T : Component, new()
    {
        var child = new GameObject(name);
        child.transform.SetParent(parent.transform);
        return child.AddComponent<T>();
    }

    void SendToAll(string methodName)
    {
        foreach (var component in new Component[] { gun, ads, popUp })
            component.SendMessage(methodName);
    }

    /// <summary>Runs one frame with the keys held and the commands given on the line, and tells what shows.</summary>
    public string Frame(string line)
    {
        Input.heldKeys.Clear();
        Time.deltaTime = 0.1f;
        foreach (var word in line.Split(' ', StringSplitOptions.RemoveEmptyEntries))
            if (Enum.TryParse(word, out KeyCode key))
                Input.heldKeys.Add(key);
            else if (word == "ok")
                ok.onClick.Invoke();
            else if (word == "cancel")
                cancel.onClick.Invoke();
            else
                Call(word);
        SendToAll("Update");
        var shown = "tilt " + gun.transform.localEulerAngles.x;
        if (dialog.activeSelf)
            shown += $"\n{popUp.gameObject.name}: {heading.text} / {instruction.text} / "
                + $"{ok.GetComponentInChildren<Text>().text} / {cancel.GetComponentInChildren<Text>().text}";
        return shown;
    }

    // Calls the public method of that name on the pop-up or the ad controller: the form with no
    // argument where there is one, else the form that takes an Action.
    static void Call(string name)
    {
        const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly;
        foreach (Component target in new Component[] { MainMenuPopUp.instance, myAdController._AdController })
        {
            var method = target.GetType().GetMethod(name, flags, Type.EmptyTypes);
            if (method != null)
                method.Invoke(target, null);
            else if ((method = target.GetType().GetMethod(name, flags, new[] { typeof(Action) })) != null)
                method.Invoke(target, new object[] { (Action)(() => Console.WriteLine(name + " action ran")) });
            if (method != null)
                return;
        }
        Console.WriteLine("no command " + name);
    }
}
