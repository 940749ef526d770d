/*
 * Tests pickups and power-ups by setting a trigger object on the rider, then checks the shared
 * static state they change. Each test starts a ride in the constructor, and Touch moves a pickup
 * onto the player and runs two frames so the trigger can fire. Bullets counts live Bullet objects,
 * which the boost and shooting checks compare over time. The last test also covers random pickup
 * spawning and the magnet countdown.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class Pickup_Tests : Stage
{
    readonly GameObject player;

    public Pickup_Tests()
    {
        // xUnit creates a new instance for each test, so every test gets its own ride.
        player = Ride();
    }

    /// <summary>The pickup's trigger box meets the rider's, as the engine delivers it.</summary>
    GameObject Touch(GameObject pickup)
    {
        // A collider is added only when the pickup lacks one, so an existing collider is kept.
        if (pickup.GetComponent<Collider>() == null) pickup.AddComponent<Collider>();
        pickup.transform.position = player.transform.position;
        Engine.Frame(0.02f);
        // Two frames are run so the trigger can fire after the move.
        Engine.Frame(0.02f);
        return pickup;
    }

    static int Bullets() { return Object.FindObjectsOfType(typeof(Bullet)).Length; }

    [Fact]
    public void Refills_fuel_ammo_health_lives_and_turbo()
    {
        var ammo = Make("Bullets_Controller", typeof(Bullets_Controller), typeof(AudioSource));
        Make("Fuel", typeof(Fuel_Controller));
        Make("Turbo", typeof(Turbo_Controller));
        Engine.Run(5);
        // After five seconds of riding the fuel gauge is no longer full, so the refill that
        // follows can be seen.
        Assert.True(Fuel_Controller.ySizeLandScape > -260);
        Bullets_Controller.bullets = 100;
        Player_Handle.health = 3;
        Turbo_Controller.ySizeLandScape = -50;

        Touch(Make("Fuel_Pickup", typeof(Fuel_Trigger)));
        // The fuel pickup refills the gauge to about −300, the value the turbo pickup also refills
        // to.
        Assert.InRange(Fuel_Controller.ySizeLandScape, -300, -299.5f);
        Touch(Make("Ammo_Pickup", typeof(PowerUp_Bullets_Trigger)));
        // The ammo pickup raises 100 to 400 and plays the controller's sound.
        Assert.Equal(400, Bullets_Controller.bullets);
        Assert.True(ammo.audio.isPlaying);
        Touch(Make("Health_Pickup", typeof(PowerUp_Health_Trigger)));
        // Health goes from 3 to 10, and lives go to 4.
        Assert.Equal(10, Player_Handle.health);
        Touch(Make("Life_Pickup", typeof(PowerUp_Lives_Trigger)));
        Assert.Equal(4, Controller.lives);
        Touch(Make("Turbo_Pickup", typeof(Turbo_Trigger)));
        Assert.Equal(-300, Turbo_Controller.ySizeLandScape);
        // The turbo pickup is removed once collected.
        Assert.Null(GameObject.Find("Turbo_Pickup"));
    }

    [Fact]
    public void A_fuel_pickup_after_the_tank_ran_dry_is_fuel_again()
    {
        Make("Fuel", typeof(Fuel_Controller));
        // After 32 s the tank, which empties at about 30 s, is dry and speed has fallen below 5.
        Engine.Run(32);
        Assert.True(Player_Handle.speed < 5);

        Touch(Make("Fuel_Pickup", typeof(Fuel_Trigger)));
        Engine.Run(3);
        Assert.True(Player_Handle.speed > 15);
        // Three seconds after refuelling, speed is back above 15 and the gauge has moved from full
        // to between −275 and −265.
        Assert.InRange(Fuel_Controller.ySizeLandScape, -275, -265);
    }

    [Fact]
    public void Shield_blocks_enemy_bullets_for_twelve_seconds()
    {
        var shield = Make("Shield", typeof(PowerUp_Shield), typeof(Renderer));
        Touch(Make("Shield_Pickup", typeof(PowerUp_Shield_Trigger)));
        Assert.True(PowerUp_Shield.shield);
        Assert.True(shield.renderer.enabled);
        Touch((GameObject)Object.Instantiate(Level.Bullet("Challenger_Bullet")));
        // While the shield is up, an enemy bullet leaves health at 10.
        Assert.Equal(10, Player_Handle.health);

        Engine.Run(12);
        Assert.False(PowerUp_Shield.shield);
        Assert.False(shield.renderer.enabled);
        Touch((GameObject)Object.Instantiate(Level.Bullet("Challenger_Bullet")));
        // After 12 s the shield is gone and the same bullet costs one point, leaving 9.
        Assert.Equal(9, Player_Handle.health);
    }

    [Fact]
    public void Weapon_upgrade_swaps_in_the_next_model()
    {
        var emitter = GameObject.Find("Weapon_Emitter").GetComponent<Weapon_Emitter>();
        var next = Level.Prefab("Weapon_Model_2");
        next.tag = "Upgraded";
        // The emitter's current model is kept at index 0 and the tagged model is added at index 1,
        // so the swap can be seen by its tag.
        emitter.weapon_Object = new[] { emitter.weapon_Object[0], next };
        Touch(Make("Weapon_Pickup", typeof(Weapon_Up_Trigger)));
        Engine.Run(0.2f);
        Assert.Equal("Upgraded", GameObject.Find("Weapon").tag);
        // Weapon_Emitter.weapon is now 1, the index of the upgraded model.
        Assert.Equal(1, Weapon_Emitter.weapon);
    }

    [Theory]
    [InlineData(2)]
    [InlineData(3)]
    [InlineData(4)]
    public void Weapon_boost_fires_that_many_barrels_for_four_seconds(int barrels)
    {
        var model = Level.Prefab("Barrels");
        for (int i = 1; i <= 4; i++)
        {
            // Each holder is numbered 1 to 4 and fires Bullet_01, so a barrel count of n uses
            // holders 1 to n.
            var holder = Level.Child(model, "Barrel", typeof(Weapon_01_Holder)).GetComponent<Weapon_01_Holder>();
            holder.thisweapon = i;
            holder.bullet = Level.Bullet("Bullet_01");
        }
        // The ride's own emitter is removed so only the four-barrel model fires.
        Object.Destroy(GameObject.Find("Weapon_Emitter"));
        var emitter = Level.Child(player, "Weapon_Emitter", typeof(Weapon_Emitter));
        emitter.GetComponent<Weapon_Emitter>().weapon_Object = new[] { model };
        Engine.Frame(0.02f);
        Weapon.shoot = true;
        var pickup = Make("Boost_Pickup", typeof(Fuel_Trigger));
        Engine.Frame(0.02f);
        // The barrel count is set after the pickup's first frame, so it is set after the pickup
        // has started.
        pickup.GetComponent<Fuel_Trigger>().weapon_number = barrels;
        Touch(pickup);
        Engine.Run(2);
        // After two seconds there are about ten live bullets per barrel, for example 18 to 22 with
        // two barrels.
        Assert.InRange(Bullets(), 9 * barrels, 11 * barrels);
        Engine.Run(3.5f);
        // 5.5 s after pickup the boost is over and one barrel fires again.
        Assert.InRange(Bullets(), 9, 11);
    }

    [Fact]
    public void Monster_kill_kills_every_rival_and_car_on_screen_once()
    {
        Criminals_Controller.criminals = 5;
        var rivals = Enumerable.Range(0, 2).Select(i => (GameObject)Object.Instantiate(Level.Rival())).ToList();
        var car = (GameObject)Object.Instantiate(Level.Car());
        // Both rivals and the car are placed at (2, 0, 20), in front of the rider.
        foreach (var o in rivals.Append(car)) o.transform.position = new Vector3(2, 0, 20);
        Engine.Frame(0.02f);
        Touch(Make("Kill_Pickup", typeof(MonsterKill_Trigger)));
        Engine.Run(0.5f);
        Assert.All(rivals, r => Assert.True(r.GetComponent<Challenger>().dead));
        // Both rivals die and each counts once, so 5 criminals become 3.
        Assert.Equal(3, Criminals_Controller.criminals);
        // The score becomes 2200 (2 × 1000 + 2 × 100), the car plays its sound and the
        // monster-kill message appears.
        Assert.Equal(2 * 1000 + 2 * 100, Controller.score);
        Assert.True(car.audio.isPlaying);
        Assert.NotNull(GameObject.Find("monsterkill_message(Clone)"));
    }

    [Fact]
    public void Emitter_spawns_at_most_one_pickup_at_random_and_the_magnet_counts_down()
    {
        var kinds = Enumerable.Range(0, 5).Select(i => Level.Prefab("Pickup_" + i)).ToArray();
        int spawned = 0;
        for (int seed = 1; seed <= 20; seed++)
        {
            // Each seed gives a repeatable random draw, so the 20 runs are fixed.
            Random.seed = seed;
            var emitter = Make("PowerUp_Emitter", typeof(PowerUp_Emitter));
            emitter.GetComponent<PowerUp_Emitter>().@object = kinds;
            Engine.Frame(0.02f);
            var pickups = Object.FindObjectsOfType(typeof(Transform)).Cast<Transform>().Where(t => t.parent == emitter.transform).ToList();
            // Each emitter spawns no more than one child pickup.
            Assert.InRange(pickups.Count, 0, 1);
            spawned += pickups.Count;
            Object.Destroy(emitter);
        }
        // Across the 20 seeds, between 3 and 17 pickups appear, so spawning is neither always nor
        // never.
        Assert.InRange(spawned, 3, 17);

        var feature = Make("Feature");
        var magnet = Level.Child(feature, "Magnet", typeof(Feature_Controller), typeof(GUIText));
        Engine.Run(3.1f);
        Assert.True(Controller.magnet);
        // 3.1 s in, the magnet is on and its text shows 7.
        Assert.Equal("7", magnet.guiText.text);
        Engine.Run(7.1f);
        Assert.False(Controller.magnet);
        // By 10.2 s the magnet has ended and the Feature parent has been removed.
        Assert.Null(GameObject.Find("Feature"));
    }
}
