// The host's part of a level: builds the objects a level scene holds, from the game's own classes,
// with blank objects where the scene has art (models, effects, tables, sounds). No game rule lives here.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Level
{
    /// <summary>The shoot, brake and turbo buttons, in the 1920x1080 design units of the game's GUI.</summary>
    public static readonly Rect shoot = new Rect(1600, 700, 250, 250), brake = new Rect(70, 700, 250, 250), accelerate = new Rect(1600, 400, 250, 250);

    /// <summary>A scene object with these components; the art they name is left blank.</summary>
    public static GameObject Make(string name, params Type[] parts)
    {
        var go = new GameObject(name);
        foreach (var type in parts)
        {
            Component c = go.AddComponent(type);
            foreach (var f in type.GetFields(BindingFlags.Instance | BindingFlags.Public).Where(f => f.GetValue(c) == null))
            {
                if (f.FieldType == typeof(GameObject)) f.SetValue(c, Prefab(f.Name));
                if (f.FieldType == typeof(AudioClip)) f.SetValue(c, new AudioClip { name = f.Name });
                if (f.FieldType == typeof(GUIStyle)) f.SetValue(c, new GUIStyle());
            }
        }
        return go;
    }

    public static GameObject Prefab(string name, params Type[] parts) { return Engine.Prefab(Make(name, parts)); }

    public static GameObject Child(GameObject parent, string name, params Type[] parts)
    {
        var go = Make(name, parts);
        go.transform.parent = parent.transform;
        return go;
    }

    /// <summary>A tag and a trigger box.</summary>
    public static GameObject Solid(GameObject go, string tag, float x, float y, float z)
    {
        go.tag = tag;
        go.AddComponent<Collider>().size = new Vector3(x, y, z);
        return go;
    }

    /// <summary>Sets a GUI component's landscape and portrait rects.</summary>
    public static T Place<T>(T gui, Rect r) where T : Component
    {
        foreach (var layout in new[] { "LandScape", "Portrait" })
        {
            typeof(T).GetField("xPosition" + layout).SetValue(gui, r.x);
            typeof(T).GetField("yPosition" + layout).SetValue(gui, r.y);
            typeof(T).GetField("xSize" + layout).SetValue(gui, r.width);
            typeof(T).GetField("ySize" + layout).SetValue(gui, r.height);
        }
        return gui;
    }

    public static GameObject Bullet(string tag)
    {
        return Solid(Prefab(tag, typeof(Bullet)), tag, 0.2f, 0.2f, 0.6f);
    }

    /// <summary>The rider with one skin, its weapon emitter and effects.</summary>
    public static GameObject Player()
    {
        var skin = Prefab("Skin", typeof(Renderer), typeof(Skate_Instantiate), typeof(Player_Texture), typeof(Player_Color), typeof(Player_Object));
        skin.renderer.materials = Enumerable.Range(0, 7).Select(i => new Material()).ToArray();
        skin.GetComponent<Skate_Instantiate>().skate = new[] { Prefab("Skate") };
        var player = Solid(Make("Player", typeof(Player_Handle), typeof(AudioSource), typeof(Player_Trigger)), "Player", 0.8f, 2, 2);
        player.GetComponent<Player_Handle>().player = new[] { skin };
        var weapon = Prefab("Weapon_Model", typeof(Weapon));
        weapon.GetComponent<Weapon>().bullet = Bullet("Bullet_01");
        Child(player, "Weapon_Emitter", typeof(Weapon_Emitter)).GetComponent<Weapon_Emitter>().weapon_Object = new[] { weapon };
        return player;
    }

    /// <summary>A car with its side and rear detectors, and the passing one ahead of it.</summary>
    public static GameObject Car()
    {
        var car = Prefab("Car", typeof(Vehicles), typeof(AudioSource));
        foreach (var side in new[] { -0.6f, 0.6f })
            Solid(Child(car, "Side", typeof(Vehicles_Collision_Detector_Sides)), "Untagged", 0.4f, 1, 3).transform.localPosition = new Vector3(side, 0, 0);
        Solid(Child(car, "Rear", typeof(Vehicles_Collision_Detector)), "Untagged", 0.8f, 1, 0.4f).transform.localPosition = new Vector3(0, 0, -1.7f);
        Solid(Child(car, "Surpass", typeof(Surpass_Collision_Detector), typeof(AudioSource)), "Untagged", 8, 1, 0.4f).transform.localPosition = new Vector3(0, 0, 3);
        return car;
    }

    /// <summary>A rival whose weapon faces back at the rider.</summary>
    public static GameObject Rival()
    {
        var rival = Solid(Prefab("Challenger", typeof(Challenger), typeof(Challenger_Color), typeof(Renderer), typeof(AudioSource)), "Challenger", 1, 1, 4);
        var gun = Child(rival, "Challenger_Weapon_Emitter", typeof(Challenger_Weapon));
        gun.transform.rotation = Quaternion.Euler(0, 180, 0);
        gun.GetComponent<Challenger_Weapon>().bullet = Bullet("Challenger_Bullet");
        return rival;
    }

    public static readonly Rect banner = new Rect(460, 240, 1000, 500), yes = new Rect(560, 800, 300, 150), no = new Rect(1060, 800, 300, 150);

    /// <summary>The cross promotion entry as the menu shows it: the banner on its background, Yes and No.</summary>
    public static GameObject Promotion()
    {
        var entry = Prefab("Entry_CrossPromotion", typeof(Entry_CrossPromotion), typeof(CrossPromotion_DateCheck));
        Place(Child(entry, "BackGround", typeof(GUI_Texture_EntryCrossPromotion_BackGround)).GetComponent<GUI_Texture_EntryCrossPromotion_BackGround>(), new Rect(0, 0, 1920, 1080));
        Place(Child(entry, "Banner", typeof(GUI_Texture_EntryCrossPromotion), typeof(Entry_CrossPromotion_Button_Frame), typeof(AudioSource))
            .GetComponent<GUI_Texture_EntryCrossPromotion>(), banner);
        Place(Child(entry, "Yes", typeof(GUI_Texture_IconCrossPromotion), typeof(Entry_CrossPromotion_Button_Yes), typeof(AudioSource))
            .GetComponent<GUI_Texture_IconCrossPromotion>(), yes);
        Place(Child(entry, "No", typeof(GUI_Texture_IconCrossPromotion), typeof(Entry_CrossPromotion_Button_No), typeof(AudioSource))
            .GetComponent<GUI_Texture_IconCrossPromotion>(), no);
        return entry;
    }

    /// <summary>A level as its scene holds it: Controller, rider, HUD, controls, traffic, rivals and police.</summary>
    public static void Build(int level)
    {
        Controller.level = level;
        Make("Controller", typeof(Controller), typeof(AudioSource));
        Player();
        foreach (var hud in new[] { typeof(GamePlay_Info_Score), typeof(GamePlay_Info_Distance), typeof(GamePlay_Info_HighSpeed),
            typeof(GamePlay_Info_Lives), typeof(GamePlay_Info_Times), typeof(GamePlay_Info_PoliceScape), typeof(Criminals_Controller),
            typeof(Fuel_Controller), typeof(Health_Controller), typeof(Turbo_Controller), typeof(Ready_GUI) })
            Make(hud.Name, hud);
        Make("Bullets_Controller", typeof(Bullets_Controller), typeof(AudioSource));
        Child(Make("Level_Panel"), "GamePlay_Info_Level", typeof(GamePlay_Info_Level));
        Place(Make("Button_Shoot", typeof(Button_Shoot), typeof(AudioSource)).GetComponent<Button_Shoot>(), shoot);
        Place(Make("Button_Braking", typeof(Button_Braking)).GetComponent<Button_Braking>(), brake);
        Place(Make("Button_Accelerate", typeof(Button_Accelerate)).GetComponent<Button_Accelerate>(), accelerate);
        var traffic = Make("Vehicles_Emitter", typeof(Vehicles_Emitter));
        traffic.transform.position = new Vector3(0.6f, 0, 40);
        traffic.GetComponent<Vehicles_Emitter>().vehicles = new[] { Car() };
        var rivals = Make("Challenger_Emitter", typeof(Challenger_Emitter));
        rivals.transform.position = new Vector3(3.6f, 0, 0);
        rivals.GetComponent<Challenger_Emitter>().challenger = new[] { Rival() };
        Make("Police", typeof(Police)).transform.position = new Vector3(0, 0, -1);
    }
}
