/*
 * Checks what the player taps and the trigger zones he walks into: doors and keys, the code lock,
 * the nine objects and the ending, the sheet fragments and the scripted scares. Tapped things come
 * from Ahead, a small layer-8 box in front of the camera, 1.5 units away unless told otherwise.
 * Zones come from Trigger, a 2-unit trigger box at (5, 1, 5), and Enter moves the player into it
 * for one 0.1-second frame and back. Assertions read state fields, the hint text and the clip
 * names each AudioSource recorded.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// What the player taps and walks into.
public class WorldTests : Play
{
    [Fact]
    public void TapsOpenAndCloseDoorsWithinReachAndAKeyUnlocksALockedOne()
    {
        Begin();
        // At 4 units the door is beyond a tap's reach, so it stays shut and silent.
        OpenDoors far = Door(Ahead("FarDoor", 4).AddComponent<OpenDoors>());
        Scenes.Tap();
        Assert.False(far.isopen);
        // At 1.5 units the locked door refuses the tap and shows the key hint.
        OpenDoors door = Door(Ahead("Door").AddComponent<OpenDoors>());
        door.isLocked = true;
        Scenes.Tap();
        Engine.Frame(0.1f);
        Assert.False(door.isopen);
        Assert.Equal("The door is locked. \nFind the key.", Info);
        // The key, at 1 unit, stands in front of the door at 1.5 and takes the tap; once it is
        // destroyed, the next tap reaches the door.
        Key key = Ahead("Key", 1).AddComponent<Key>();
        key.door = door;
        Scenes.Tap();
        Assert.False(key);
        Scenes.Tap();
        Assert.True(door.isopen);
        // Door sets the local rotation to (-90, 0, 0); three seconds after opening, the local yaw
        // reads 90 to the nearest degree.
        Scenes.Run(3);
        Assert.Equal(90, door.transform.localRotation.eulerAngles.y, 0);
        Scenes.Tap();
        Assert.False(door.isopen);
        Assert.Equal(new[] { "door is locked", "door opens", "door closes" }, Heard(door));
        Assert.Empty(Heard(far));
        door.isLocked = true;
        // lockNum chooses the hint: 2 gives the plain message, 3 and 4 ask for the password.
        foreach ((int lockNum, string hint) in new[] { (2, "The door is locked."), (3, "The door is locked. \nEnter the password."), (4, "The door is locked. \nEnter the password.") })
        {
            door.lockNum = lockNum;
            door.ChangeDoorState();
            Engine.Frame(0.1f);
            Assert.Equal(hint, Info);
        }
    }

    void Press(int digit)
    {
        // Each digit gets a fresh key at the same spot, is tapped and is then deactivated, so that
        // the next key stands there alone.
        GameObject key = Ahead("Key " + digit);
        key.AddComponent<Button_ID>().Id = digit;
        Scenes.Tap();
        key.SetActive(false);
    }

    [Fact]
    public void TappingTheCodeUnlocksTheDoorAndAWrongDigitRestartsTheEntry()
    {
        Begin();
        OpenDoors door = Door(Scenes.Add<OpenDoors>("CodeDoor"));
        door.isLocked = true;
        TipTop lockCode = With(Scenes.Add<TipTop>("CodeLock"));
        lockCode.code = new[] { 1, 2, 3, 4, 5, 6, 7 };
        lockCode.checkCode = new int[7];
        lockCode.door = door;
        lockCode.select = Scenes.Clip("select");
        // After 1 and then 9 the entry holds one digit, the 9: the wrong digit restarted it.
        Press(1);
        Press(9);
        Assert.Equal(1, lockCode.num);
        Assert.Equal(9, lockCode.checkCode[0]);
        // The full seven-digit code shows the unlock message at once, and the door opens 1.5
        // seconds later with only its opening sound.
        for (int digit = 1; digit <= 7; digit++) Press(digit);
        Engine.Frame(0.1f);
        Assert.Equal("The door unlocked", Info);
        Assert.False(door.isopen);
        Scenes.Run(1.5f);
        Assert.True(door.isopen && !door.isLocked);
        Assert.Equal(new[] { "door opens" }, Heard(door));
    }

    [Fact]
    public void NineObjectsThenTheExitBringTheAttackAndTheEndScreen()
    {
        Begin();
        HorrorMusicTile music = room.player.AddComponent<HorrorMusicTile>();
        music.music = Scenes.Clip("horror music", 2);
        HeroScare scare = Dark();
        Enemy enemy = Creature();
        ShowGoldNum gold = Scenes.Add<ShowGoldNum>("TextGold");
        Text count = gold.gameObject.AddComponent<Text>();
        gold.maxNum = 9;
        EndGameScript end = With(Scenes.Add<EndGameScript>("EndScreen"));
        end.gameObject.AddComponent<Image>();
        end.texts = new GameObject("EndTexts");
        end.butt = Scenes.Button("EndButton");
        end.text = new[] { Scenes.Add<Text>("End1"), Scenes.Add<Text>("End2"), Scenes.Add<Text>("End3") };
        end.sound = scare;
        end.clipHorror = Scenes.Clip("end music", 5);
        CheckEnd exit = Trigger<CheckEnd>("Exit");
        exit.num = gold;
        exit.enemy = enemy;
        exit.obj = end;
        for (int i = 1; i <= 9; i++)
        {
            // At the ninth pass the exit is entered with only eight objects, and the enemy must
            // not move.
            if (i == 9)
            {
                Enter(exit);
                Assert.Equal(0, enemy.num);
            }
            Ahead("Object " + i).AddComponent<GoldPickUp>();
            Scenes.Tap();
            Assert.Equal("Objects " + i + " / 9", count.text);
            // The counter follows every pickup, and the first-room hint stays until the ninth
            // object replaces it.
            Assert.NotEqual(i == 9, Info == "Take the flashlight from the floor.");
        }
        Engine.Frame(0.1f);
        Assert.Equal("Good, Let's go out of here!", Info);
        // Within 3.5 seconds the counter is hidden and the two-second horror clip has played
        // twice; [^2..] skips the earlier sounds on the player.
        Scenes.Run(3.5f);
        Assert.False(count.enabled);
        Assert.Equal(new[] { "horror music", "horror music" }, Heard(room.sound)[^2..]);
        // Turning the player to 250 first lets the check below see the attack turn him back to
        // 180.
        Scenes.Hold(room.joyCamera, 1, 0, 1);
        Enter(exit);
        Engine.Frame(0.1f);
        // With all nine objects, entering the exit sets enemy.num to 3, stops walking and starts
        // the attack animation.
        Assert.Equal(3, enemy.num);
        Assert.False(room.walk.enabled);
        Assert.True(enemy.GetComponent<Animator>().GetBool("Attack"));
        Assert.Equal(180, room.player.transform.eulerAngles.y, 1);
        // The end screen starts hidden; four seconds later it is opaque with its texts and button
        // shown, and the music and scare are disabled.
        Assert.False(end.GetComponent<Image>().enabled);
        Scenes.Run(4);
        Assert.Equal(1, end.GetComponent<Image>().color.a, 1);
        Assert.True(end.texts.activeSelf && end.butt.enabled);
        Assert.Equal(1, end.text[1].color.a, 1);
        Assert.False(music.enabled || scare.enabled);
        // No further sounds reach the player in the next 6 seconds, while the five-second end clip
        // plays twice on the end screen.
        int heard = room.sound.played.Count;
        Scenes.Run(6);
        Assert.Equal(heard, room.sound.played.Count);
        Assert.Equal(new[] { "end music", "end music" }, Heard(end));
    }

    [Fact]
    public void FragmentsShowTheSheetButtonAndTheSheetShowsOnlyThoseCollected()
    {
        Begin();
        Kvest sheet = With(Scenes.Add<Kvest>("Osnova"));
        sheet.gameObject.AddComponent<Image>();
        sheet.butt = Scenes.Button("SheetButton");
        Image[] parts = new Image[6];
        for (int i = 0; i < 6; i++) parts[i] = Scenes.Add<Image>("Part " + i, sheet.transform);
        Engine.Frame(0.1f);
        Assert.False(sheet.butt.image.enabled);
        // A fragment with check 3 makes the sheet button and its image appear.
        Ahead("Fragment").AddComponent<PickUpKvest>().check = 3;
        Scenes.Tap();
        Assert.True(sheet.butt.enabled && sheet.butt.image.enabled);
        // ShowImage shows only part index 2, so checks count from 1, along with the code hint; a
        // second call hides it again.
        sheet.ShowImage();
        Engine.Frame(0.1f);
        Assert.Equal(new[] { false, false, true, false, false, false }, System.Array.ConvertAll(parts, p => p.enabled));
        Assert.Equal("It looks like some type of code. \nI need to find all the parts.", Info);
        sheet.ShowImage();
        Assert.False(parts[2].enabled);
        // After all six checks, ShowImage shows every part while the sheet's own image stays off,
        // and the hint changes.
        foreach (int check in new[] { 1, 2, 4, 5, 6 })
        {
            Ahead("Fragment").AddComponent<PickUpKvest>().check = check;
            Scenes.Tap();
            Engine.Frame(0.1f);
        }
        sheet.ShowImage();
        Engine.Frame(0.1f);
        Assert.True(System.Array.TrueForAll(parts, p => p.enabled));
        Assert.False(sheet.GetComponent<Image>().enabled);
        Assert.Equal("hmmm. . . How I can use it?", Info);
    }

    [Fact]
    public void TheAlarmRepeatsThenTheTalkPlays()
    {
        Begin();
        Enter_alarm zone = Trigger<Enter_alarm>("AlarmZone");
        Alarm alarm = With(Scenes.Add<Alarm>("Alarm"));
        alarm.check = zone;
        // With a half-second alarm clip, two entries four seconds apart give three alarms and then
        // the talk.
        alarm.alarm = Scenes.Clip("alarm", 0.5f);
        alarm.talk = Scenes.Clip("talk");
        Scenes.Run(1);
        Enter(zone);
        Scenes.Run(4);
        Enter(zone);
        Scenes.Run(4);
        Assert.Equal(new[] { "alarm", "alarm", "alarm", "talk" }, Heard(alarm));
    }

    [Fact]
    public void TheScreamerShowsItsPictureWithTheScreamThenTheAfterClip()
    {
        Begin();
        CheckScream zone = Trigger<CheckScream>("ScreamZone");
        Scrimerr screamer = With(Scenes.Add<Scrimerr>("Screamer"));
        RawImage picture = screamer.gameObject.AddComponent<RawImage>();
        screamer.obj = zone;
        screamer.scremer = Scenes.Clip("scream", 2);
        screamer.afterScremer = Scenes.Clip("after scream");
        Engine.Frame(0.1f);
        Assert.False(picture.enabled);
        // Entering shows the picture with the two-second scream; the picture is gone by 0.4
        // seconds, and by 2.6 the after clip has played and the zone is cleared.
        Enter(zone);
        Assert.True(picture.enabled);
        Assert.Equal(new[] { "scream" }, Heard(screamer));
        Scenes.Run(0.4f);
        Assert.False(picture.enabled);
        Scenes.Run(2.2f);
        Assert.Equal(new[] { "scream", "after scream" }, Heard(screamer));
        Assert.False(zone.isCheck);
    }

    [Fact]
    public void TheLaughSlamsAndLocksTheDoorThenTheSoundsPlayInTurn()
    {
        Begin();
        OpenDoors door = Door(Scenes.Add<OpenDoors>("LaughDoor"));
        Sounds sounds = With(Scenes.Add<Sounds>("Whispers"));
        sounds.clips = new[] { Scenes.Clip("whisper 1"), Scenes.Clip("whisper 2") };
        Laugh laugh = Trigger<Laugh>("LaughZone");
        laugh.hero = room.player;
        laugh.door = door;
        laugh.act = sounds;
        laugh.laugh = Scenes.Clip("laugh");
        laugh.hardClose = Scenes.Clip("slam");
        Engine.Frame(0.1f);
        // The door is opened first; entering the zone closes it without its own closing sound.
        door.ChangeDoorState();
        Enter(laugh);
        Assert.True(door.isclose && !door.isopen && !door.isLocked);
        Assert.Equal(new[] { "door opens" }, Heard(door));
        // Within half a second the door is locked, and the slam and laugh play on the player.
        Scenes.Run(0.5f);
        Assert.True(door.isLocked);
        Assert.Equal(new[] { "slam", "laugh" }, Heard(room.sound)[^2..]);
        // Three seconds later both whispers have played in order and the sounds component is
        // inactive.
        Scenes.Run(3);
        Assert.Equal(new[] { "whisper 1", "whisper 2" }, Heard(sounds));
        Assert.False(sounds.active);
    }

    [Fact]
    public void ThePhoneRingsATapAnswersItAndTheChairMovesUntilStopped()
    {
        Begin();
        Phone phone = With(Ahead("Phone").AddComponent<Phone>());
        phone.phone = Scenes.Clip("ring");
        phone.up = Scenes.Clip("pick up", 0.5f);
        phone.answer = Scenes.Clip("answer", 3);
        Cheir chair = With(Scenes.Box(new GameObject("Chair"), new Vector3(-5, 1, -5), new Vector3(1, 1, 1)).gameObject.AddComponent<Cheir>());
        chair.tag = "Cheir";
        chair.stop = Scenes.Clip("chair stops");
        phone.cheir = chair;
        Stop_cheir stopper = Scenes.Add<Stop_cheir>("ChairStop");
        Scenes.Box(stopper.gameObject, new Vector3(-5, 1, -3), new Vector3(2, 2, 1)).isTrigger = true;
        stopper.cheir = chair;
        PhoneCheck zone = Trigger<PhoneCheck>("PhoneZone");
        zone.phone = phone;
        // Before the zone is entered a tap does nothing; entering puts the phone on layer 8.
        Scenes.Tap();
        Assert.Empty(Heard(phone));
        Enter(zone);
        Assert.Equal(8, phone.gameObject.layer);
        Scenes.Run(1.7f);
        // Two rings play within 1.7 seconds; a tap then plays the half-second pick-up and the
        // answer and moves the phone to layer 0.
        Assert.Equal(new[] { "ring", "ring" }, Heard(phone));
        Scenes.Tap();
        Scenes.Run(1.1f);
        Assert.Equal(new[] { "ring", "ring", "pick up", "answer" }, Heard(phone));
        Assert.Equal(0, phone.gameObject.layer);
        Assert.False(chair.isActive);
        // The chair starts between 1.1 and 1.7 seconds after the tap and stops within 2 more at
        // about z -4, where its unit box meets the stopper spanning z -3.5 to -2.5.
        Scenes.Run(0.6f);
        Assert.True(chair.isActive);
        Scenes.Run(2);
        Assert.False(chair.isActive);
        Assert.Equal(new[] { "chair stops" }, Heard(chair));
        Assert.Equal(-4, chair.transform.position.z, 0);
    }

    [Fact]
    public void TheFurnitureZoneThrowsTheChairThenTheTable()
    {
        Begin();
        Check_object zone = Trigger<Check_object>("FurnitureZone");
        FallFurniture chair = null, table = null;
        foreach (string name in new[] { "Chair", "Table" })
        {
            FallFurniture piece = With(Scenes.Add<Rigidbody>(name)).gameObject.AddComponent<FallFurniture>();
            piece.obj = zone;
            piece.chairFall = Scenes.Clip("fall");
            piece.AfterEvent = Scenes.Clip("after fall");
            if (name == "Chair") chair = piece; else table = piece;
        }
        Scenes.Run(1);
        Assert.Equal(0, zone.check);
        Enter(zone);
        Assert.True(zone.isMove);
        // The chair is thrown toward -z at once while the table waits at the origin.
        Assert.True(chair.transform.position.z < 0);
        Assert.Equal(Vector3.zero, table.transform.position);
        Scenes.Run(0.5f);
        // By 0.5 seconds check is 2 and the chair has played both clips; by 1.1 it is 3 and the
        // table has risen.
        Assert.Equal(2, zone.check);
        Assert.Equal(new[] { "fall", "after fall" }, Heard(chair));
        Scenes.Run(0.6f);
        Assert.Equal(3, zone.check);
        Assert.True(table.transform.position.y > 0);
    }

    [Fact]
    public void ThePianoPlaysLightsAndShowsTheDeathTextOnce()
    {
        Begin();
        Piano piano = Trigger<Piano>("PianoZone");
        piano.piano = With(Scenes.Add<Light>("PianoBody")).gameObject;
        piano.pianolight = piano.piano.GetComponent<Light>();
        piano.textDeath = new GameObject("DeathText");
        piano.playPiano = Scenes.Clip("piano");
        Engine.Frame(0.1f);
        Assert.False(piano.pianolight.enabled || piano.textDeath.activeSelf);
        // Two entries play the piano once and leave the light and the death text on.
        Enter(piano);
        Enter(piano);
        Assert.True(piano.pianolight.enabled && piano.textDeath.activeSelf);
        Assert.Equal(new[] { "piano" }, Heard(piano.piano.transform));
    }

    [Fact]
    public void TheRadioPlaysItsStartThenTheEventAndSpins()
    {
        Begin();
        Radio radio = Trigger<Radio>("RadioZone");
        radio.radio = With(Scenes.Add<AudioSource>("RadioBody")).gameObject;
        radio.StartSound = Scenes.Clip("radio start");
        radio.Event = Scenes.Clip("radio event");
        // Entry plays the start clip; three seconds later the event has played, the radio is
        // turned to yaw 15 and check is cleared.
        Enter(radio);
        Assert.Equal(new[] { "radio start" }, Heard(radio.radio.transform));
        Scenes.Run(3);
        Assert.Equal(new[] { "radio start", "radio event" }, Heard(radio.radio.transform));
        Assert.Equal(15, radio.radio.transform.eulerAngles.y, 0);
        Assert.False(radio.check);
    }

    [Fact]
    public void TheToySpinsATapStopsItAndTheSecondStopSendsTheCreature()
    {
        Begin();
        Enemy enemy = Creature();
        ToyRotate toy = With(Ahead("Toy").AddComponent<ToyRotate>());
        toy.music = Scenes.Clip("toy music", 2);
        toy.hor = Scenes.Clip("toy laugh");
        toy.enemy = enemy;
        cgeck_music zone = Trigger<cgeck_music>("ToyZone");
        zone.toy = toy;
        Scenes.Tap();
        Assert.False(toy.rotate);
        Enter(zone);
        // Entering puts the toy on layer 8, starts its music and spins it about z; a tap stops it
        // and returns it to layer 0.
        Assert.Equal(8, toy.gameObject.layer);
        Assert.Equal(new[] { "toy music" }, Heard(toy));
        Assert.NotEqual(0, toy.transform.eulerAngles.z);
        Scenes.Tap();
        Assert.False(toy.rotate);
        Assert.Equal(0, toy.gameObject.layer);
        // A second entry spins it again, and stopping it this time sends the enemy (num 1) with
        // the toy's laugh.
        Enter(zone);
        Assert.True(toy.rotate);
        Scenes.Tap();
        Engine.Frame(0.1f);
        Assert.Equal(1, enemy.num);
        Assert.Equal("toy laugh", Heard(toy)[^1]);
        Scenes.Run(0.3f);
        // Within 0.3 seconds Rotate_Skrimer has turned the player to yaw 90.
        Assert.Equal(90, room.player.transform.eulerAngles.y, 1);
        Enter(zone);
        Assert.False(toy.rotate);
    }

    [Fact]
    public void TheCupboardDoorsFlapThirteenToEighteenTimesThenSlowDown()
    {
        Begin();
        Tumbochka_check zone = With(Trigger<Tumbochka_check>("CupboardZone"));
        zone.start = Scenes.Clip("creak");
        GameObject cupboard = new GameObject("Cupboard");
        Random_open open = Scenes.Add<Random_open>("Doors", cupboard.transform);
        open.obj = Door(Scenes.Add<ShafaRight>("Right", cupboard.transform));
        open.obj2 = Door(Scenes.Add<DveriLeft>("Left", cupboard.transform));
        open.obj.udar = open.obj2.udar = Scenes.Clip("bang");
        // One entry sets num to between 12 and 18 and the left door's speed to 9; twelve seconds
        // later num is 0 and the right door has slowed to 2.
        Enter(zone);
        Assert.InRange(open.num, 12, 18);
        Assert.Equal(9, open.obj2.speed);
        Scenes.Run(12);
        Assert.Equal(0, open.num);
        Assert.Equal(2, open.obj.speed);
        // Each door plays 13 to 18 door sounds plus its bang, and the zone creaks only once.
        foreach (OpenDoors door in new OpenDoors[] { open.obj, open.obj2 })
        {
            string[] heard = Heard(door);
            Assert.InRange(System.Array.FindAll(heard, h => h.StartsWith("door")).Length, 13, 18);
            Assert.Contains("bang", heard);
        }
        Assert.Equal(new[] { "creak" }, Heard(zone));
    }
}
