/*
 * Check what happens around a rider already in play: bumps and the crash, passing and shooting
 * traffic, lane keeping, skid marks and smoke, and rival challengers. Each test gets a fresh rider
 * from its constructor. Cars and bullets are placed with Spawn and Shoot, and time moves on in
 * 0.02 s frames or Engine.Run spans.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class World_Tests : Stage
{
    /// <summary>
    /// Built again for every test, because xUnit creates a new instance of the class for each one.
    /// </summary>
    readonly GameObject player;

    public World_Tests()
    {
        player = Ride();
    }

    static GameObject Spawn(GameObject prefab, float x, float z)
    {
        var go = (GameObject)Object.Instantiate(prefab);
        // Only x and z are given; y is always 0.
        go.transform.position = new Vector3(x, 0, z);
        return go;
    }

    /// <summary>A bullet of that tag, placed to fly into the object on the next frame.</summary>
    static void Shoot(string tag, GameObject at)
    {
        // The bullet is placed one unit behind the target in z, at the same x.
        Spawn(Level.Bullet(tag), at.transform.position.x, at.transform.position.z - 1);
        Engine.Frame(0.02f);
    }

    [Fact]
    public void A_rear_bump_costs_four_and_pins_speed_and_at_no_health_the_rider_crashes()
    {
        Make("Health", typeof(Health_Controller));
        var lights = Make("HeadLights", typeof(HeadLights), typeof(Renderer));
        var view = Level.Child(player, "ViewPoint", typeof(ViewPoint));
        // Five seconds let the rider build up speed before a car is placed 10 units ahead in its
        // lane.
        Engine.Run(5);
        Spawn(Level.Car(), 0, player.transform.position.z + 10);
        // Frames run until health changes, up to 250 frames (5 s). The hit must take health from
        // 10 to 6.
        for (int frame = 0; frame < 250 && Player_Handle.health == 10; frame++) Engine.Frame(0.02f);
        Assert.Equal(6, Player_Handle.health);
        Engine.Run(0.3f);
        // After 0.3 s the speed is held at 22. After 0.2 s more the bump flag has cleared and the
        // speed rises again.
        Assert.Equal(22, Player_Handle.speed);
        Engine.Run(0.2f);
        Assert.False(Player_Handle.bumped);
        Assert.True(Player_Handle.speed > 22);

        // Health is forced to 0 to trigger the crash directly.
        Player_Handle.health = 0;
        Engine.Run(1);
        Assert.True(Player_Handle.crashed);
        Assert.False(Controller.canPlay);
        Assert.False(lights.renderer.enabled);
        Assert.True(view.transform.localPosition.z > 5);
        // One second after the crash the restart table is not there yet; it appears within 1.1 s
        // more.
        Assert.Null(GameObject.Find("scoretable_restart(Clone)"));
        Engine.Run(1.1f);
        Assert.NotNull(GameObject.Find("scoretable_restart(Clone)"));
    }

    [Fact]
    public void Traffic_drives_scores_when_passed_pushes_the_rider_and_dies_once_to_bullets()
    {
        // A times value of 2 sets the multiplier behind every score checked in this test.
        Controller.times = 2;
        var emitter = Make("Vehicles_Emitter", typeof(Vehicles_Emitter));
        emitter.transform.position = new Vector3(0.6f, 0, 20);
        emitter.GetComponent<Vehicles_Emitter>().vehicles = new[] { Level.Car() };
        player.transform.position = new Vector3(3, 0, 0);
        Engine.Frame(0.02f);
        var car = GameObject.Find("Car(Clone)");
        // The car spawns near the emitter's x of 0.6, within ±0.11.
        Assert.InRange(car.transform.position.x, 0.49f, 0.71f);
        Engine.Run(1);
        Assert.InRange(car.transform.position.z, 43.9f, 44.1f);

        float gap = 0;
        // The loop runs until the passed car is destroyed and keeps the last gap, so the removal
        // point must fall 5.4 to 6.1 units behind the rider.
        while (car != null)
        {
            gap = player.transform.position.z - car.transform.position.z;
            Engine.Frame(0.02f);
        }
        Assert.InRange(gap, 5.4f, 6.1f);
        Assert.Equal(200, Controller.score);

        car = Spawn(Level.Car(), 0.6f, player.transform.position.z + 3);
        var side = car.GetComponentsOf<Vehicles_Collision_Detector_Sides>().First();
        Engine.Frame(0.02f);
        // The rider is placed 0.4 units to the left of the side detector, level with the car, so
        // the push must lower its x.
        player.transform.position = new Vector3(side.transform.position.x - 0.4f, 0, car.transform.position.z);
        float x = player.transform.position.x;
        Engine.Run(0.1f);
        Assert.True(player.transform.position.x < x);

        // The rider is moved away so the bullets meet only the car.
        player.transform.position = new Vector3(3, 0, 0);
        for (int hit = 0; hit < 21; hit++) Shoot("Bullet_01", side.gameObject);
        Assert.True(side.dead);
        // The expected score adds 200 from the pass to hit and kill terms, each multiplied by the
        // times value of 2.
        Assert.Equal(200 + 20 * 10 * 2 + 100 * 2, Controller.score);
        Assert.True(car.audio.isPlaying);
        float z = car.transform.position.z;
        Engine.Run(1);
        // After the kill, the car keeps moving about 6 units in z per second.
        Assert.InRange(car.transform.position.z - z, 5.9f, 6.1f);
    }

    [Fact]
    public void Cars_keep_lanes_and_leave_skid_marks_and_smoke()
    {
        var lane = Make("Lane");
        lane.transform.position = new Vector3(1.5f, 0, 50);
        Level.Solid(Level.Child(lane, "Middle", typeof(Middle_Detector)), "Untagged", 1, 1, 4).transform.localPosition = Vector3.zero;
        // The car starts at x 1.8, to the right of the lane's middle at 1.5. Within 0.5 s it must
        // settle between 2.25 and 2.35.
        var car = Level.Solid(Make("Car"), "Vehicle", 1, 1, 2);
        car.transform.position = new Vector3(1.8f, 0, 50);
        Engine.Run(0.5f);
        Assert.InRange(car.transform.position.x, 2.25f, 2.35f);

        var skids = Make("Skids", typeof(SkidEmitter));
        skids.GetComponent<SkidEmitter>().skidMark = Level.Prefab("Mark", typeof(SkidMark));
        skids.SendMessage("SkidMark");
        Engine.Run(1);
        // One second after the skid message, the mark lies about 10 units back in z.
        Assert.InRange(skids.transform.Find("Mark(Clone)").position.z, -10.1f, -9.9f);

        var smoke = Make("Smoke", typeof(Smoke_Emitter));
        smoke.GetComponent<Smoke_Emitter>().smoke = new[] { Level.Prefab("Puff", typeof(Smoke)) };
        Engine.Run(2);
        // Two seconds of the emitter should leave 8 to 12 puffs alive.
        Assert.InRange(Object.FindObjectsOfType(typeof(Smoke)).Length, 8, 12);
    }

    [Fact]
    public void Rivals_spawn_ahead_keep_lane_and_pace_fire_take_damage_and_die_once_to_finish_the_level()
    {
        Controller.level = 3;
        Make("Criminals", typeof(Criminals_Controller));
        var emitter = Make("Challenger_Emitter", typeof(Challenger_Emitter));
        emitter.GetComponent<Challenger_Emitter>().challenger = new[] { Level.Rival() };
        // No rival appears before 9.9 s. After that, frames run until one does, up to 250 frames.
        Engine.Run(9.9f);
        Assert.Null(GameObject.Find("Challenger"));
        for (int frame = 0; frame < 250 && GameObject.Find("Challenger") == null; frame++) Engine.Frame(0.02f);
        var rival = GameObject.Find("Challenger");
        Assert.InRange(Time.time, 10, 14);
        // The rival spawns 60 units ahead of the rider.
        Assert.InRange(rival.transform.position.z - player.transform.position.z, 59.9f, 60.1f);

        // A set counts each rival bullet once, even when it is seen on several of the 160 frames.
        var fired = new HashSet<GameObject>();
        float ahead = rival.transform.position.z - player.transform.position.z;
        for (int frame = 0; frame < 160; frame++)
        {
            Engine.Frame(0.02f);
            fired.UnionWith(Object.FindObjectsOfType(typeof(Bullet)).Select(b => ((Bullet)b).gameObject).Where(b => b.tag == "Challenger_Bullet"));
        }
        Assert.Equal(3, fired.Count);
        Assert.InRange(rival.transform.position.x, 3.6f, 3.7f);
        Color32 paint = rival.renderer.material.color;
        Assert.Contains(paint.r, new byte[] { 0, 135, 6, 110 });
        // Over those frames the rival's lead shrinks by 6.2 to 6.6 units.
        Assert.InRange(ahead - (rival.transform.position.z - player.transform.position.z), 6.2f, 6.6f);

        // One criminal is left, so the kill must take the count to 0.
        Criminals_Controller.criminals = 1;
        var challenger = rival.GetComponent<Challenger>();
        Shoot("Bullet_01", rival);
        Shoot("Bullet_02", rival);
        Assert.Equal(17, challenger.health);
        Shoot("Bullet_03", rival);
        Shoot("Bullet_03", rival);
        // An extra frame runs after the last hit before death and score are checked.
        Engine.Frame(0.02f);
        Assert.True(challenger.dead);
        Assert.Equal(0, Criminals_Controller.criminals);
        Assert.Equal(3 * 10 + 1000, Controller.score);
        Assert.Null(rival.transform.Find("Challenger_Weapon_Emitter"));
        Engine.Run(1.1f);
        Assert.NotNull(GameObject.Find("scoretable_next(Clone)"));
        // The count is still 0 after the next-level table appears, so the death is counted only
        // once.
        Assert.Equal(0, Criminals_Controller.criminals);
    }
}

static class Parts
{
    /// <summary>
    /// Searches every loaded T and keeps those whose transform's direct parent is go. The object
    /// itself and deeper descendants are left out.
    /// </summary>
    public static IEnumerable<T> GetComponentsOf<T>(this GameObject go) where T : Component
    {
        return Object.FindObjectsOfType(typeof(T)).Cast<T>().Where(c => c.transform.parent == go.transform);
    }
}
