// The start: does the engine's part for a player's first minute. Scenes are not written, so it builds
// their objects in code, wires their public fields as the scenes would, calls what the engine's UI
// would call on a click or a touch, and runs frames of the stand-in with a player's input.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

Engine.Reset();
Menu menu = Scenes.Menu();
Scenes.Run(0.5f);
Scenes.Show("Scene 0, the menu");
menu.Load();
while (Application.loadedLevel != 2) Engine.Frame(0.1f);
Scenes.Show("Play pressed: scene 2, the loading screen");

Text loading = Scenes.Loading();
string shown = null;
while (Application.loadedLevel != 1)
{
    Engine.Frame(0.1f);
    if (loading.text != shown) Console.WriteLine("  sees: " + (shown = loading.text));
}
Scenes.Show("Loaded");

Room room = Scenes.FirstRoom();
while (!room.start.GetComponent<Image>().enabled) Engine.Frame(0.1f);
Scenes.Show("Scene 1, the intro ends and the picture opens");
Scenes.Tap();
Scenes.Show("A tap closes the picture");
Scenes.Hold(room.joyCamera, 0, -1, 0.6f);
Scenes.Tap();
Engine.Frame(0.1f);
Scenes.Show("Looks down at the flashlight and taps");
Scenes.Hold(room.joyCamera, 1, 1, 1);
Scenes.Tap();
Scenes.Run(1);
Scenes.Show("Turns to the door and taps");
Scenes.Hold(room.joy, 0, 1, 1);
Scenes.Show("Walks for a second");

public class Room
{
    public GameObject player;
    public Camera camera;
    public AudioSource sound;
    public Walk walk;
    public StartGame startGame;
    public FlashLight flash;
    public Joystick joy, joyCamera;
    public TextInfo info;
    public ImageStart start;
    public FlashLightPickUp pickUp;
    public OpenDoors door;
}

public static class Scenes
{
    static Dictionary<AudioSource, int> heard = new Dictionary<AudioSource, int>();
    static Room room;

    public static AudioClip Clip(string name, float length = 1) { return new AudioClip(name, length); }

    public static T Add<T>(string name, Transform parent = null) where T : Component, new()
    {
        GameObject g = new GameObject(name);
        g.transform.SetParent(parent);
        return g.AddComponent<T>();
    }

    // A box collider on the object, standing at position.
    public static Collider Box(GameObject g, Vector3 position, Vector3 size, int layer = 0)
    {
        g.transform.position = position;
        g.layer = layer;
        Collider box = g.AddComponent<Collider>();
        box.size = size;
        return box;
    }

    public static Button Button(string name) { return Add<Image>(name).gameObject.AddComponent<Button>(); }

    // A joystick's background 200 pixels wide at a corner of the screen (pivot 0: left, 1: right), with its knob.
    public static Joystick Joystick(string name, float pivot)
    {
        Image tile = Add<Image>(name);
        tile.rectTransform.sizeDelta = new Vector2(200, 200);
        tile.rectTransform.pivot = new Vector2(pivot, 0);
        tile.rectTransform.position = new Vector2(pivot * 1920, 0);
        Add<Image>(name + "Knob", tile.transform);
        return tile.gameObject.AddComponent<Joystick>();
    }

    // The event system: a finger down on the joystick at the point that stands for (x, y), if it is enabled.
    public static void Push(Joystick joy, float x, float y)
    {
        RectTransform rect = joy.tileJoy.rectTransform;
        Vector2 point = new Vector2(rect.position.x + ((x + 1) / 2 - rect.pivot.x) * rect.sizeDelta.x, rect.position.y + ((y + 1) / 2 - rect.pivot.y) * rect.sizeDelta.y);
        if (joy.enabled) joy.OnPointerDown(new PointerEventData { position = point });
    }

    public static void Release(Joystick joy) { if (joy.enabled) joy.OnPointerUp(new PointerEventData()); }

    public static void Hold(Joystick joy, float x, float y, float seconds)
    {
        Push(joy, x, y);
        Run(seconds);
        Release(joy);
    }

    public static void Tap() { Input.Tap(); Engine.Frame(0.1f); }

    public static void Run(float seconds) { for (int i = 0; i < Math.Round(seconds * 10); i++) Engine.Frame(0.1f); }

    public static Menu Menu()
    {
        Menu menu = Add<Menu>("Menu");
        menu.gameObject.AddComponent<AudioSource>();
        menu.sound = Clip("menu music", 20);
        menu.pict = Add<Image>("Picture");
        menu.tile = Add<Image>("SettingsPanel");
        menu.tile.enabled = false;
        return menu;
    }

    public static Text Loading()
    {
        Text text = Add<Text>("LoadingText");
        text.gameObject.AddComponent<LoadGame>().currLoad = text;
        return text;
    }

    // The first room: the Player with its camera and UI, the flashlight on the floor in front of him,
    // a door beside it and the floor under them.
    public static Room FirstRoom()
    {
        Room r = room = new Room();
        Box(new GameObject("Floor"), new Vector3(0, -0.5f, 0), new Vector3(20, 1, 20));
        r.player = new GameObject("Player");
        r.player.tag = "Player";
        CharacterController body = r.player.AddComponent<CharacterController>();
        body.center = new Vector3(0, 1, 0);
        body.size = new Vector3(0.6f, 2, 0.6f);
        r.sound = r.player.AddComponent<AudioSource>();
        r.camera = Add<Camera>("Camera", r.player.transform);
        r.camera.transform.localPosition = new Vector3(0, 1.6f, 0);
        r.camera.gameObject.AddComponent<Animator>();
        r.camera.gameObject.AddComponent<TakeObject>();
        r.joy = Joystick("Joystick", 0);
        r.joyCamera = Joystick("JoyCamera", 1);

        r.info = Add<TextInfo>("TextInfo");
        r.info.gameObject.AddComponent<Text>();
        r.info.maxTime = 3;
        r.start = Add<ImageStart>("ImageStart");
        r.start.gameObject.AddComponent<Image>().enabled = false;
        r.start.gameObject.AddComponent<AudioSource>();
        r.start.startText = Add<Text>("StartText");
        r.start.startText.text = "I woke up in a strange house. I have to get out of here.";
        r.start.startText.enabled = false;
        r.start.open = Clip("paper open");
        r.start.close = Clip("paper close");
        r.start.obj = r.joy;
        r.start.JoyCamera = r.joyCamera;
        r.start.sett = Button("SettingsButton");

        r.walk = r.player.AddComponent<Walk>();
        r.walk.camera = r.camera;
        r.walk.obj = r.joy;
        r.walk.JoyCamera = r.joyCamera;
        r.walk.starttext = r.start;
        r.startGame = r.player.AddComponent<StartGame>();
        r.startGame.Tile = Add<Image>("BlackTile");
        r.startGame.Joy = r.joy;
        r.startGame.JoyCamera = r.joyCamera;
        r.flash = r.player.AddComponent<FlashLight>();
        r.flash.hero = r.player;
        r.flash.LightObj = new GameObject("FlashLight");
        r.flash.LightObj.transform.SetParent(r.camera.transform);
        r.flash.heroFlashLight = r.flash.LightObj.AddComponent<Light>();
        r.flash.switchButton = Button("FlashLightButton");
        r.flash.enable = Clip("flashlight on");
        r.flash.disable = Clip("flashlight off");

        r.pickUp = Box(new GameObject("FlashLightOnFloor"), new Vector3(0, 0.1f, -2.2f), new Vector3(0.5f, 0.2f, 0.5f), 8).gameObject.AddComponent<FlashLightPickUp>();
        r.pickUp.flash = r.flash;
        r.pickUp.Back = Add<Image>("BatteryBack");
        r.pickUp.Level = Add<Image>("BatteryLevel");
        r.pickUp.num = Add<Text>("BatteryNum");
        ShowBatteryLevel level = r.pickUp.Level.gameObject.AddComponent<ShowBatteryLevel>();
        level.batteryTile = r.pickUp.Back;
        level.showBatteries = r.pickUp.num;
        level.hero = r.player;

        r.door = Box(new GameObject("Door"), new Vector3(-1.5f, 1.2f, -1.5f), new Vector3(1, 2.4f, 1), 8).gameObject.AddComponent<OpenDoors>();
        r.door.transform.localRotation = Quaternion.Euler(-90, 0, 0);
        r.door.gameObject.AddComponent<AudioSource>();
        r.door.openingdoors = Clip("door opens");
        r.door.closingdoors = Clip("door closes");
        r.door.lockdoors = Clip("door is locked");
        return r;
    }

    // Prints what a player sees and hears now, and what he heard since the last print.
    public static void Show(string step)
    {
        Console.WriteLine("== " + step + " (level " + Application.loadedLevel + ")");
        foreach (Text text in UnityEngine.Object.FindObjectsOfType<Text>())
            if (text.enabled && text.text != "") Console.WriteLine("  sees: " + text.text.Replace("\n", ""));
        foreach (AudioSource source in UnityEngine.Object.FindObjectsOfType<AudioSource>())
        {
            int count;
            heard.TryGetValue(source, out count);
            for (int i = count; i < source.played.Count; i++) Console.WriteLine("  hears: " + source.played[i].name);
            heard[source] = source.played.Count;
        }
        if (room != null && room.player)
            Console.WriteLine("  light " + (room.flash.heroFlashLight.enabled ? "on" : "off") + ", door " + (room.door.isopen ? "open" : "closed") + ", stands at " + room.player.transform.position + ", facing " + room.player.transform.eulerAngles);
    }
}
