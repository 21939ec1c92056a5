using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// What the start and the tests build scenes with: objects, as a scene holds them, wired to the
/// scripts' fields.
/// </summary>
public static class Scene
{
    public static GameObject Make(string name, bool active = true)
    {
        var obj = new GameObject(name);
        obj.SetActive(active);
        return obj;
    }

    public static T Add<T>(string name, bool active = true) where T : Component, new() => Make(name, active).AddComponent<T>();

    /// <summary>
    /// An enemy, hidden until its mission starts: tagged "enemy", with a Collider.
    /// </summary>
    public static GameObject Enemy(string name)
    {
        var enemy = Make(name, false);
        enemy.tag = "enemy";
        enemy.AddComponent<Collider>();
        return enemy;
    }

    static GameObject[] Row(string name, int count) => Enumerable.Range(0, count).Select(i => Make(name + i)).ToArray();

    static Button[] Buttons(string name) => Enumerable.Range(0, 3).Select(i => Add<Button>(name + i)).ToArray();

    /// <summary>
    /// The mission menu: three panels, two tabs of each mission kind, three buttons of each kind.
    /// </summary>
    public static panelManager MissionMenu()
    {
        var menu = Add<panelManager>("panelManager");
        menu.panel = Row("panel", 3);
        menu.GangMission = Row("GangTab", 2);
        menu.Private = Row("PrivateTab", 2);
        menu.StreetWar = Row("StreetWarTab", 2);
        menu.GangMissionButton = Buttons("GangButton");
        menu.PrivateButton = Buttons("PrivateButton");
        menu.StreetWarButton = Buttons("StreetWarButton");
        menu.bankMission = Buttons("BankButton");
        return menu;
    }

    /// <summary>
    /// Gives each GameObject and Text field of the component an object of its own, named after it.
    /// </summary>
    public static T Wire<T>(T component) where T : Component
    {
        foreach (var field in typeof(T).GetFields())
            if (field.FieldType == typeof(GameObject))
                field.SetValue(component, Make(field.Name));
            else if (field.FieldType == typeof(Text))
                field.SetValue(component, Add<Text>(field.Name));
        return component;
    }
}
