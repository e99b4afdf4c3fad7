// The start: it does Unity's part. It builds the scene that GameStats runs in, applies each
// argument as the scene's buttons and toggles would ("Name" calls that GameStats method,
// "Name=Value" sets that GameStats property), then prints what GameStats and the map hold.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
    static void Main(string[] args)
    {
        GameStats stats = new GameObject("GameStats").AddComponent<GameStats>();

        // The map's fields, as the scene's inspector fills them. The art is blank placeholders.
        MapScreenH2 map = new GameObject("Map").AddComponent<MapScreenH2>();
        map.level5TimerText = NewTimerText("Level5Timer");
        map.level6TimerText = NewTimerText("Level6Timer");
        map.levels = new Image[6];
        for (int i = 0; i < map.levels.Length; i++)
        {
            map.levels[i] = new GameObject("Level" + (i + 1)).AddComponent<Image>();
            map.levels[i].sprite = new Sprite { name = "levelImage" };
        }
        map.unlockImage = new Sprite { name = "unlockImage" };

        foreach (string arg in args)
        {
            string[] parts = arg.Split('=', 2);
            if (parts.Length == 2)
            {
                PropertyInfo property = typeof(GameStats).GetProperty(parts[0])
                    ?? throw new ArgumentException("GameStats has no property " + parts[0]);
                property.SetValue(stats, parts[1]);
            }
            else
            {
                MethodInfo method = typeof(GameStats).GetMethod(arg)
                    ?? throw new ArgumentException("GameStats has no method " + arg);
                method.Invoke(stats, null);
            }
        }

        foreach (PropertyInfo property in typeof(GameStats).GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
        {
            Console.WriteLine(property.Name + "=" + property.GetValue(stats));
        }
        Console.WriteLine("levels[4].sprite=" + map.levels[4].sprite.name);
        Console.WriteLine("levels[5].sprite=" + map.levels[5].sprite.name);
        Console.WriteLine("level5TimerText active=" + map.level5TimerText.gameObject.activeInHierarchy);
        Console.WriteLine("level6TimerText active=" + map.level6TimerText.gameObject.activeInHierarchy);
    }

    // Timer texts start hidden, as for timers not started.
    static Text NewTimerText(string name)
    {
        Text text = new GameObject(name).AddComponent<Text>();
        text.gameObject.SetActive(false);
        return text;
    }
}
