using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Builds the first room as the start does, plays through the intro, and lets a test add what a scene holds.
public class Play
{
    protected Room room;

    public Play() { Engine.Reset(); }

    // The first room, after the intro, with the picture closed by a tap: the player faces 180 with control.
    protected Room Begin()
    {
        room = Scenes.FirstRoom();
        Scenes.Run(8.5f);
        Scenes.Tap();
        return room;
    }

    protected string Info { get { return room.info.GetComponent<Text>().text; } }

    protected static string[] Heard(Component c) { return c.GetComponent<AudioSource>().played.Select(clip => clip.name).ToArray(); }

    // The component with an AudioSource on its object.
    protected static T With<T>(T c) where T : Component
    {
        c.gameObject.AddComponent<AudioSource>();
        return c;
    }

    // An object that the camera looks at, distance ahead, on layer 8.
    protected GameObject Ahead(string name, float distance = 1.5f)
    {
        Transform view = room.camera.transform;
        return Scenes.Box(new GameObject(name), view.position + view.forward * distance, new Vector3(0.4f, 0.4f, 0.4f), 8).gameObject;
    }

    // A trigger away from the player.
    protected static T Trigger<T>(string name) where T : Component, new()
    {
        T t = Scenes.Add<T>(name);
        Scenes.Box(t.gameObject, new Vector3(5, 1, 5), new Vector3(2, 2, 2)).isTrigger = true;
        return t;
    }

    // The player steps into the trigger for a frame and back to where he stood.
    protected void Enter(Component trigger)
    {
        Vector3 stood = room.player.transform.position;
        room.player.transform.position = trigger.transform.position - new Vector3(0, 1, 0);
        Engine.Frame(0.1f);
        room.player.transform.position = stood;
        Engine.Frame(0.1f);
    }

    // Looks down at the flashlight on the floor, taps, and looks up again.
    protected void TakeFlashlight()
    {
        Scenes.Hold(room.joyCamera, 0, -1, 0.6f);
        Scenes.Tap();
        Scenes.Hold(room.joyCamera, 0, 1, 0.6f);
    }

    // The darkness: the death screen over the view and the player's scares.
    protected HeroScare Dark()
    {
        DeathScreen death = With(Scenes.Add<DeathScreen>("DeathScreen"));
        death.gameObject.AddComponent<Image>();
        death.pick = room.pickUp;
        death.red = Scenes.Add<Image>("Red");
        death.heart = Scenes.Clip("heartbeat");
        HeroScare scare = room.player.AddComponent<HeroScare>();
        scare.pict = death;
        scare.scare = new[] { Scenes.Clip("scare") };
        scare.speedSound = 2;
        return scare;
    }

    protected Enemy Creature()
    {
        Enemy enemy = With(Scenes.Add<Enemy>("Enemy"));
        enemy.gameObject.AddComponent<Animator>();
        enemy.gameObject.AddComponent<EnemyAnim>();
        enemy.mus = Scenes.Clip("attack", 3);
        Rotate_Skrimer turn = room.player.AddComponent<Rotate_Skrimer>();
        turn.target = enemy.gameObject;
        turn.maxTime = 0.5f;
        return enemy;
    }

    protected static T Door<T>(T door) where T : OpenDoors
    {
        With(door);
        door.transform.localRotation = Quaternion.Euler(-90, 0, 0);
        door.openingdoors = Scenes.Clip("door opens");
        door.closingdoors = Scenes.Clip("door closes");
        door.lockdoors = Scenes.Clip("door is locked");
        return door;
    }
}
