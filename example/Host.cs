// The host's part: builds the three scenes as the editor would, runs frames of 0.1 s
// and turns the commands typed on standard input into the player's input.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public static class Host
{
    const float FRAME = 0.1f;

    public static void Main()
    {
        Engine.buildScene = build;
        Engine.Load(0);
        string command;
        while (!Engine.quit && (command = Console.ReadLine()) != null)
            run(command);
    }

    public static void run(string command)
    {
        string[] words = command.Split(' ');
        string word = words.Length > 1 ? words[1] : "";
        float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds);
        switch (words[0])
        {
            case "wait": hold("Horizontal", 0, seconds); break;
            case "right": hold("Horizontal", 1, seconds); break;
            case "left": hold("Horizontal", -1, seconds); break;
            case "up": hold("Vertical", 1, FRAME); break;
            case "down": hold("Vertical", -1, FRAME); break;
            case "a": press(KeyCode.JoystickButton0); break;
            case "b": press(KeyCode.JoystickButton1); break;
            case "click":
                if (word == "quit")
                    UnityEngine.Object.FindObjectOfType<QuitOnClick>()?.Quit();
                else if (int.TryParse(word, out int index))
                    UnityEngine.Object.FindObjectOfType<LoadSceneOnClick>()?.LoadByIndex(index);
                hold("Horizontal", 0, FRAME);
                break;
        }
        GameObject denis = GameObject.Find("Denis");
        if (denis != null)
            Console.WriteLine(FormattableString.Invariant($"Denis at {denis.transform.position.x}, {denis.transform.position.y}"));
    }

    static void press(KeyCode key)
    {
        Input.keys.Add(key);
        hold("Horizontal", 0, FRAME);
    }

    static void hold(string axis, float value, float seconds)
    {
        Input.axes[axis] = value;
        for (int frame = 0; frame < Math.Round(seconds / FRAME); frame++)
            Engine.Frame(FRAME);
        Input.axes[axis] = 0;
    }

    public static void build(int scene)
    {
        if (scene == 0)
        {
            GameObject title = new GameObject("Title");
            title.AddComponent<AudioSource>();
            title.AddComponent<QuamerelMenu>().coin = clip("coin");
        }
        else if (scene == 1)
        {
            GameObject menu = new GameObject("Menu");
            menu.AddComponent<MenuSelectScript>();
            menu.AddComponent<LoadSceneOnClick>();
            menu.AddComponent<QuitOnClick>();
        }
        if (scene != 2)
            return;

        GameObject denis = place("Denis", 0);
        denis.AddComponent<PlayerMoveScript>();
        box(denis, 1, 2, false);
        denis.AddComponent<Animator>();

        GameObject music = place("Music", 0);
        music.AddComponent<AudioSource>();
        music.AddComponent<AudioSource>();
        music.AddComponent<MusicManager>().ingameMainTheme = clip("main");

        GameObject light = place("Light", 5);
        light.AddComponent<Animator>();
        light.AddComponent<SpriteRenderer>();
        light.AddComponent<FixLightEvent>().fixedSprite = sprite("fixed");

        GameObject flower = place("Flower", 10);
        flower.transform.rotation = Quaternion.Euler(0, 0, 45);
        flower.AddComponent<FlowerEvent>();

        GameObject letterBox = place("LetterBox", 15);
        letterBox.AddComponent<SpriteRenderer>();
        letterBox.AddComponent<FullLetterBoxEvent>().finalSprite = sprite("full");

        GameObject cadaver = place("Cadaver", 20);
        cadaver.AddComponent<SpriteRenderer>();
        PickupCadaverEvent pickup = cadaver.AddComponent<PickupCadaverEvent>();
        pickup.bag = sprite("bag");

        GameObject garbage = place("Garbage", 25);
        garbage.AddComponent<SpriteRenderer>().enabled = false;
        DropCadaverEvent drop = garbage.AddComponent<DropCadaverEvent>();
        drop.isAvailable = false;
        drop.dropPosition = new Vector2(26, 0);
        drop.garbageClosed = sprite("closed");
        drop.pickupEvent = pickup;
        pickup.nextScript = drop;

        GameObject phone = place("Phone", 30);
        phone.AddComponent<AudioSource>().clip = clip("ring");
        phone.AddComponent<RingRingEvent>();

        GameObject thief = place("Thief", 35);
        thief.AddComponent<AudioSource>();
        thief.AddComponent<SpriteRenderer>();
        thief.AddComponent<ThiefEvent>().clips = new List<AudioClip> { clip("hit1"), clip("hit2"), clip("hit3") };

        GameObject door = place("Door", 40);
        door.AddComponent<Animator>();
        box(door, 1, 2, true);
        door.AddComponent<DoorTrigger>();

        GameObject room = place("Room", 50);
        box(room, 10, 4, true);
        Room roomScript = room.AddComponent<Room>();
        roomScript.roomTheme = clip("metal");
        place("Foreground", 50).transform.SetParent(room.transform);

        GameObject maurice = place("Maurice", 50);
        maurice.AddComponent<Animator>().SetBool("doHeadBang", true);
        maurice.AddComponent<AudioSource>().clip = clip("maurice");
        MusicTooLoudMauriceEvent mauriceEvent = maurice.AddComponent<MusicTooLoudMauriceEvent>();
        mauriceEvent.room = roomScript;
        mauriceEvent.newAudioClip = clip("flute");

        GameObject wc = place("WC", 60);
        box(wc, 2, 2, true);
        wc.AddComponent<WCIssue>();
        foreach (string child in new[] { "Hint", "Pumping" })
        {
            GameObject childObject = place(child, 60);
            childObject.SetActive(false);
            childObject.transform.SetParent(wc.transform);
        }

        GameObject radio = place("Radio", 65);
        radio.AddComponent<AudioSource>().clip = clip("radio");
        radio.AddComponent<ProximitySoundEvent>();

        GameObject stairsFoot = place("Stairs", -5);
        box(stairsFoot, 1, 2, true);
        stairsFoot.AddComponent<upStairsTrigger>();
        GameObject stairsTop = place("Stairs", -5, 5);
        box(stairsTop, 1, 2, true);
        stairsTop.AddComponent<downStairsTrigger>();
    }

    static GameObject place(string name, float x, float y = 0)
    {
        GameObject gameObject = new GameObject(name);
        gameObject.transform.position = new Vector3(x, y, 0);
        return gameObject;
    }

    static void box(GameObject gameObject, float width, float height, bool isTrigger)
    {
        BoxCollider2D box = gameObject.AddComponent<BoxCollider2D>();
        box.size = new Vector2(width, height);
        box.isTrigger = isTrigger;
    }

    static AudioClip clip(string name) => new AudioClip { name = name };

    static Sprite sprite(string name) => new Sprite { name = name };
}
