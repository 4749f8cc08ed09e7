/*
 * Checks the menus, the loading screen, the start sequence, walking and turning, footsteps, the
 * flashlight, the darkness, pausing and the return to the menu. Each test gets a reset engine from
 * Play, and most build the first room through Begin. Time is advanced with Scenes.Run or single
 * 0.1-second Engine.Frame calls. Assertions read component flags, texts and the clip names each
 * AudioSource recorded, and timed checks sit on either side of an expected change.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The menus, the start, moving, the flashlight and the darkness.
public class PlayerTests : Play
{
    [Fact]
    public void MenuRepeatsItsMusicTogglesTheSettingsAndPlayLoadsLevelTwo()
    {
        // Hearing the menu clip twice in 21 seconds shows that it is started again after it ends.
        Menu menu = Scenes.Menu();
        Scenes.Run(21);
        Assert.Equal(new[] { "menu music", "menu music" }, Heard(menu));
        // Settings toggles: the first call shows the tile and the second hides it.
        menu.Settings();
        Assert.True(menu.tile.enabled);
        menu.Settings();
        Assert.False(menu.tile.enabled);
        // The fade starts at once (alpha 0.15 after one 0.1-second frame), and level 2 loads
        // between 0.7 and 0.8 seconds after Load, destroying the menu, which then tests false.
        menu.Load();
        Engine.Frame(0.1f);
        Assert.Equal(0.15f, menu.pict.color.a, 3);
        Scenes.Run(0.6f);
        Assert.Equal(0, Application.loadedLevel);
        Scenes.Run(0.1f);
        Assert.Equal(2, Application.loadedLevel);
        Assert.False(menu);
    }

    [Fact]
    public void LoadingShowsItsProgressThenLevelOne()
    {
        Text text = Scenes.Loading();
        List<string> shown = new List<string>();
        // The level is checked before each frame, so it stays 0 while the text steps from 0% to
        // 75% and becomes 1 only with the fifth frame, which shows 100%.
        for (int i = 0; i < 5; i++)
        {
            Assert.Equal(0, Application.loadedLevel);
            Engine.Frame(0.1f);
            shown.Add(text.text);
        }
        Assert.Equal(new[] { "Loading 0%", "Loading 25%", "Loading 50%", "Loading 75%", "Loading 100%" }, shown);
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void StartFadesTheTileAndAfterTheIntroATapGivesControlWithAHint()
    {
        room = Scenes.FirstRoom();
        Image picture = room.start.GetComponent<Image>();
        Text hint = room.info.GetComponent<Text>();
        // At 0.6 seconds the player faces 180, all controls are off and the start tile is half
        // faded.
        Scenes.Run(0.6f);
        Assert.Equal(180, room.player.transform.eulerAngles.y, 3);
        Assert.False(room.joy.enabled || room.joyCamera.enabled || room.joy.tileJoy.enabled);
        Assert.Equal(0.5f, room.startGame.Tile.color.a, 3);
        // By 7.9 seconds the tile and picture are off, and by 8.2 the picture is back with its
        // text, which is why Begin waits 8.5 seconds before tapping.
        Scenes.Run(7.3f);
        Assert.False(room.startGame.Tile.enabled);
        Assert.False(picture.enabled);
        Scenes.Run(0.3f);
        Assert.True(picture.enabled && room.start.startText.enabled);
        // The tap and one frame give control and the flashlight hint, which is still shown 2.8
        // seconds after the tap and gone by 3.2.
        Scenes.Tap();
        Engine.Frame(0.1f);
        Assert.False(picture.enabled || room.start.startText.enabled);
        Assert.True(room.joy.enabled && room.joyCamera.enabled && room.joy.Joy.enabled && room.joyCamera.tileJoy.enabled && room.start.sett.image.enabled);
        Assert.Equal("Take the flashlight from the floor.", hint.text);
        Scenes.Run(2.7f);
        Assert.True(hint.enabled);
        Scenes.Run(0.4f);
        Assert.False(hint.enabled);
    }

    [Fact]
    public void JoysticksAndKeysWalkAndTurnThePlayer()
    {
        Begin();
        Animator animator = room.camera.GetComponent<Animator>();
        // Facing 180, a forward push walks along -z at 2 units per second, so one second ends at
        // (0, 0, -2).
        Scenes.Push(room.joy, 0, 1);
        Scenes.Run(1);
        Assert.Equal(new Vector3(0, 0, -2), room.player.transform.position);
        Assert.True(animator.GetBool("Middle-Walking"));
        Scenes.Release(room.joy);
        Engine.Frame(0.1f);
        Assert.False(animator.GetBool("Middle-Walking"));
        // Half a second of Horizontal at 1 moves 1 unit along -x, his right while facing 180; the
        // next half second at 0 must not move him.
        Input.SetAxis("Horizontal", 1);
        Scenes.Run(0.5f);
        Input.SetAxis("Horizontal", 0);
        Scenes.Run(0.5f);
        Assert.Equal(new Vector3(-1, 0, -2), room.player.transform.position);
        // The camera joystick turns 70 degrees per second: 180 + 70 = 250.
        Scenes.Push(room.joyCamera, 1, 0);
        Scenes.Run(1);
        Assert.Equal(250, room.player.transform.eulerAngles.y, 2);
        // Long pushes hit the pitch limits: down for 2 seconds stops Y at 90, then up for 3
        // seconds stops it at -70.
        Scenes.Push(room.joyCamera, 0, -1);
        Scenes.Run(2);
        Assert.Equal(90, room.walk.Y, 3);
        Scenes.Push(room.joyCamera, 0, 1);
        Scenes.Run(3);
        Assert.Equal(-70, room.walk.Y, 3);
    }

    [Fact]
    public void HeroWalksOnVerticalTurnsOnHorizontalAndPitchesWithinSeventy()
    {
        // The floor's top is y 0, and a unit box centred at (0, 0.5, 0) has its bottom at the
        // hero's position, so he stands on the floor.
        Scenes.Box(new GameObject("Floor"), new Vector3(0, -0.5f, 0), new Vector3(20, 1, 20));
        Hero hero = Scenes.Add<CharacterController>("Hero").gameObject.AddComponent<Hero>();
        hero.GetComponent<CharacterController>().center = new Vector3(0, 0.5f, 0);
        hero.obj = Scenes.Add<Camera>("HeroCamera", hero.transform).gameObject;
        hero.flashlight = new GameObject("HeroFlashLight");
        Input.SetAxis("Vertical", 1);
        Scenes.Run(1);
        Assert.Equal(new Vector3(0, 0, 2), hero.transform.position);
        Input.SetAxis("Vertical", 0);
        // Horizontal turns the hero rather than moving him: 10 degrees in half a second, so 20 per
        // second.
        Input.SetAxis("Horizontal", 1);
        Scenes.Run(0.5f);
        Assert.Equal(10, hero.transform.eulerAngles.y, 3);
        Input.SetAxis("Horizontal", 0);
        // One second of Mouse Y at -1 tilts the camera to its limit of 70, while the flashlight
        // takes the hero's yaw of 10.
        Input.SetAxis("Mouse Y", -1);
        Scenes.Run(1);
        Assert.Equal(70, hero.obj.transform.eulerAngles.x, 3);
        Assert.Equal(10, hero.flashlight.transform.eulerAngles.y, 3);
        // Two seconds the other way stop at -70, which the Euler angle reads as 290.
        Input.SetAxis("Mouse Y", 1);
        Scenes.Run(2);
        Assert.Equal(290, hero.flashlight.transform.eulerAngles.x, 3);
    }

    [Fact]
    public void FootstepsPlayTheSurfacesClipsWhileTheJoystickIsPushed()
    {
        Begin();
        Foot foot = room.player.AddComponent<Foot>();
        foot.joy = room.joy;
        foot._timeout = 0.3f;
        foot.grass = new[] { Scenes.Clip("grass") };
        foot.stone = new[] { Scenes.Clip("stone") };
        // Both wood clips share one name, so the expected list holds whichever one is picked.
        foot.wood = new[] { Scenes.Clip("wood"), Scenes.Clip("wood") };
        GameObject floor = GameObject.Find("Floor");
        Scenes.Run(1);
        foreach (string tag in new[] { "grass", "stone", "wood", "Untagged" })
        {
            floor.tag = tag;
            // Clearing per tag leaves only this surface's steps, two for each tagged floor and
            // none for an Untagged one.
            room.sound.played.Clear();
            Scenes.Hold(room.joy, 0, 1, 0.9f);
            Scenes.Run(0.5f);
            Assert.Equal(tag == "Untagged" ? new string[0] : new[] { tag, tag }, Heard(room.sound));
        }
    }

    [Fact]
    public void FlashlightIsTakenToggledDrainedAndFedWithBatteries()
    {
        Begin();
        Light light = room.flash.heroFlashLight;
        Image level = room.pickUp.Level;
        // Taking the light destroys the pickup, switches the light on and shows the level at
        // currTime / 60.
        TakeFlashlight();
        Assert.False(room.pickUp);
        Assert.True(light.enabled && room.flash.LightObj.activeSelf && room.flash.switchButton.image.enabled && room.pickUp.Back.enabled);
        Assert.Equal("Batteries: 0", room.pickUp.num.text);
        Assert.Equal(room.flash.currTime / 60, level.fillAmount, 3);
        // FlashLightOn toggles the light off, and the FlashLight button turns it back on, each
        // with its own sound.
        room.flash.FlashLightOn();
        Engine.Frame(0.1f);
        Assert.False(light.enabled);
        Input.PressButton("FlashLight");
        Engine.Frame(0.1f);
        Assert.True(light.enabled);
        Assert.Equal(new[] { "flashlight off", "flashlight on" }, Heard(room.sound));
        Battery battery = Ahead("Battery").AddComponent<Battery>();
        battery.hero = room.player;
        Scenes.Tap();
        Engine.Frame(0.1f);
        Assert.False(battery);
        Assert.Equal("Batteries: 1", room.pickUp.num.text);
        HashSet<bool> shown = new HashSet<bool>();
        // For the first 40 seconds (400 frames of 0.1) the level image never hides.
        for (int i = 0; i < 400; i++) { Engine.Frame(0.1f); shown.Add(level.enabled); }
        Assert.Equal(new[] { true }, shown);
        // At 60 seconds the single battery is spent and the light is still on.
        Scenes.Run(20);
        Assert.Equal(0, room.flash.batteries);
        Assert.True(light.enabled);
        Scenes.Run(47);
        // Between 107 and 108.2 seconds the level and its back are seen both on and off, so the
        // set holds two values.
        for (int i = 0; i < 12; i++) { Engine.Frame(0.1f); shown.Add(level.enabled && room.pickUp.Back.enabled); }
        Assert.Equal(2, shown.Count);
        // By 169.2 seconds the light is out, and switching it on only brings the battery hint.
        Scenes.Run(61);
        Assert.False(light.enabled);
        room.flash.FlashLightOn();
        Engine.Frame(0.1f);
        Assert.False(light.enabled);
        Assert.Equal("You need more batteries.", Info);
    }

    [Fact]
    public void DarknessDarkensPulsesAndScaresUntilTheLightReturns()
    {
        Begin();
        HeroScare scare = Dark();
        DeathScreen death = scare.pict;
        Image screen = death.GetComponent<Image>();
        TakeFlashlight();
        Scenes.Run(1);
        Assert.Empty(Heard(death));
        float before = screen.color.a;
        // With the light off, the heartbeat and the red overlay come within a second but the scare
        // does not; ten seconds on, the screen is over 0.1 darker and the scare has played.
        room.flash.FlashLightOn();
        room.sound.played.Clear();
        Scenes.Run(1);
        Assert.Contains("heartbeat", Heard(death));
        Assert.True(death.red.color.a > 0);
        Assert.Empty(Heard(room.sound));
        Scenes.Run(9);
        Assert.True(screen.color.a > before + 0.1f);
        Assert.Contains("scare", Heard(room.sound));
        float darkest = screen.color.a;
        room.sound.played.Clear();
        // Ten seconds after the light returns the red is gone, the screen is lighter and only the
        // switch sound played.
        room.flash.FlashLightOn();
        Scenes.Run(10);
        Assert.Equal(0, death.red.color.a);
        Assert.True(screen.color.a < darkest);
        Assert.Equal(new[] { "flashlight on" }, Heard(room.sound));
    }

    [Fact]
    public void PauseStopsTimeAndResumesIt()
    {
        Begin();
        Text hint = room.info.GetComponent<Text>();
        Pause pause = Scenes.Add<Pause>("Pause");
        pause.pauseTile = Scenes.Add<Image>("PauseTile");
        // The hint from Begin's tap lasts under 3.2 seconds; surviving 5 paused seconds and then
        // going within 3.5 shows that the clock stopped.
        pause.OnPause();
        Assert.True(pause.pauseTile.enabled);
        Scenes.Run(5);
        Assert.True(hint.enabled);
        pause.OnPause();
        Assert.False(pause.pauseTile.enabled);
        Scenes.Run(3.5f);
        Assert.False(hint.enabled);
    }

    [Fact]
    public void GoMenuFadesToBlackAndLoadsTheMenu()
    {
        Begin();
        // Level 1 is set first so that the change to 0 can be seen.
        Application.loadedLevel = 1;
        GameMenu menu = Scenes.Add<GameMenu>("GameMenu");
        menu.black = Scenes.Add<Image>("Black");
        Engine.Frame(0.1f);
        Assert.False(menu.black.enabled);
        // By one second the black image is on; by 1.2 level 0 has loaded and the room's player is
        // destroyed.
        menu.GoMenu();
        Scenes.Run(1);
        Assert.True(menu.black.enabled);
        Assert.Equal(1, Application.loadedLevel);
        Scenes.Run(0.2f);
        Assert.Equal(0, Application.loadedLevel);
        Assert.False(room.player);
    }
}
