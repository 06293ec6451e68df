// The scenes in build order, each built the way Unity would load it from its scene file: objects
// named as the scripts find them, public fields set as the inspector would set them.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// Clearing first keeps the list at five entries if Register runs again; list positions are the
    /// build indices that LoadScene takes.
    /// </summary>
    public static void Register()
    {
        Engine.Scenes.Clear();
        Engine.Scenes.Add(("Scene1", Title));
        // Scene2 and Scene3 share one builder and differ only in the sprite prefix.
        Engine.Scenes.Add(("Scene2", () => Choice("Flavour")));
        Engine.Scenes.Add(("Scene3", () => Choice("Machine")));
        Engine.Scenes.Add(("Scene4", Making));
        Engine.Scenes.Add(("Scene5", Decorating));
        Application.bundleIdentifier = "com.example.candygame";
    }

    static void Title()
    {
        MainCamera();
        Obj("ADScript").AddComponent<ADScript>();
        var sound = Obj("SoundManager");
        sound.AddComponent<AudioSource>();
        // SoundManager finds clips by name, so the names here must match what the scripts ask for;
        // a name missing from this list gives a null clip.
        sound.AddComponent<SoundManager>().Clips = new[] { "MainMusic", "MainMusic1", "PlayBtn", "Button", "best choice", "PowderPour", "machine", "wow" }
            .Select(name => new AudioClip { name = name }).ToArray();
        Obj("LiveObject").AddComponent<LiveObject>();
        var scene = Obj("Scene1");
        scene.AddComponent<Scene1>();
        // Rainbow starts at alpha 0 and Title at scale 0, so neither shows until a script changes
        // it.
        Art("Rainbow", 0, 1).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        Art("Title", 0, 2.5f).transform.localScale = new Vector3(0, 0, 0);
        Art("CottonCandy", -7, 2.45f);
        // The button's target and ActionUp name the Scene1 object and its LoadScene method.
        Button("PlayBtn", 0, -7, scene, "LoadScene").AddComponent<ButtonRotation>();
        var particle = Obj("ClickParticle", typeof(ParticleSystem), typeof(Renderer), typeof(ParticleOnClick));
        particle.AddComponent<ParticleRending>().SortLayerOrder = 5;
        // A null target makes the button its own target, so PrivacyPolicyClick has to be on
        // PrivacyBtn, and the PrivacyPolicy component is added there.
        Button("PrivacyBtn", -4.5f, -4, null, "PrivacyPolicyClick").AddComponent<PrivacyPolicy>();
        // Set A sits on the right at x 4.5 and set B on the left at -4.5.
        AdIcons("A", 4.5f);
        AdIcons("B", -4.5f);
    }

    // Flavour (Scene2) and machine (Scene3) choice: both run the Scene2 script.
    static void Choice(string items)
    {
        // Unlike the other scenes, the choice scenes use a tk2dCamera with ZoomFactor 2 on the
        // Main Camera.
        Obj("Main Camera", typeof(Camera)).AddComponent<tk2dCamera>().ZoomFactor = 2;
        var scene = Obj("Scene2");
        var choice = scene.AddComponent<Scene2>();
        choice.Scroller = Obj("Scroller", typeof(Image));
        // The ScrollRect starts disabled, so the row does not scroll.
        choice.Scroller.AddComponent<ScrollRect>().enabled = false;
        choice.Scroller.AddComponent<ScrollerGenrator>().ItemSprite = Sprites(items, 4);
        for (int i = 1; i <= 4; i++)
        {
            var item = Obj("Candy" + i, typeof(Image)).transform;
            item.SetParent(choice.Scroller.transform);
            // x = 3i - 7.5 gives -4.5, -1.5, 1.5 and 4.5, four items 3 apart and centred on the
            // scroller.
            item.localPosition = new Vector3(3 * i - 7.5f, 0, 0);
        }
        choice.Text = Art("Text", 0, 3.5f);
        // The text is built inactive, so it stays hidden until a script activates it.
        choice.Text.SetActive(false);
        // Tick has a RectTransform, which GameObject picks in place of a plain Transform, and it
        // lives under an inactive holder as a template.
        choice.tick = Prefab(Obj("Tick", typeof(RectTransform)));
        choice.tick.AddComponent<Image>().sprite = new Sprite { name = "Tick" };
        choice.NextBtn = Button("NextBtn", 12.75f, -4, scene, "NextScene");
        // BackBtn is art only, with no collider and no tk2dButton.
        choice.BackBtn = Art("BackBtn", -12.75f, -4);
        choice.BlackOut = Art("BlackOut", 0, 0);
        // These are the same names as the scroller's ItemSprite but a separate array of separate
        // sprites.
        choice.CottonCandy = Sprites(items, 4);
        Art("CottonCandy", 0, 7);
    }

    static void Making()
    {
        MainCamera();
        var scene = Obj("Scene4");
        var making = scene.AddComponent<Scene4>();
        making.CottonCandyMechine = Sprites("Machine", 4);
        making.ColorBotle = Sprites("ColorBotle", 4);
        making.CottonSprite = Sprites("Cotton", 4);
        // There are four colours, one for each of the four machine, bottle and cotton sprites.
        making.ParticleColor = new[] { new Color(1, 0.6f, 0.8f, 1), new Color(0.6f, 0.8f, 1, 1), new Color(1, 1, 0.6f, 1), new Color(0.7f, 1, 0.7f, 1) };
        Art("CottonCandyMachine", 0, 0);
        var machine = Art("CottonMachine", 0, 0);
        // The machine starts fully transparent and has an Animator for scripts to set.
        machine.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        machine.AddComponent<Animator>();
        // MachineBtn starts at half alpha.
        Art("MachineBtn", 0.5f, -2.5f).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.5f);
        // The colour bottle can be dragged, as it has a collider and the Drag script.
        Dragged(Art("ColorBotle", -4, 1));
        Obj("ColorParticle", typeof(ParticleSystem)).transform.localPosition = new Vector3(0, 0.5f, 0);
        // Sugar starts at scale 0 and is invisible until scaled up.
        Art("Suger", 0, 0.5f).transform.localScale = new Vector3(0, 0, 0);
        var stick = Dragged(Art("Stick", 11, 1.5f));
        stick.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        // Its parent is the stick, so (0, 0.5) is relative to the stick and the cotton moves with
        // it when the stick is dragged.
        Art("Cotton1", 0, 0.5f, stick).transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
        Art("Hand", 11, 0);
        making.BlackScreen = Art("BlackScreen", 0, 0);
        // The NextBtn here calls LoadScene, while the choice scenes' NextBtn calls NextScene.
        making.NextBtn = Button("NextBtn", 12.75f, -4, scene, "LoadScene");
        making.BackBtn = Art("BackBtn", -12.75f, -4);
    }

    // Decorating and eating.
    static void Decorating()
    {
        MainCamera();
        var scene = Obj("Scene5");
        var decorating = scene.AddComponent<Scene5>();
        // Each decorating category has three sprites, matching the three item images that Panel
        // builds.
        decorating.Candies = Sprites("Candy", 3);
        decorating.Fruits = Sprites("Fruit", 3);
        decorating.Sticks = Sprites("Stick", 3);
        decorating.Jellies = Sprites("Jelly", 3);
        decorating.Pestries = Sprites("Pastry", 3);
        decorating.CupCake = Sprites("Cupcake", 3);
        decorating.Emoji = Sprites("Emoji", 3);
        decorating.Toys = Sprites("Toy", 3);
        decorating.MainBar1 = Obj("MainBar1");
        decorating.MainBar2 = Obj("MainBar2");
        // The order is stick, jelly, fruits, candies; only CandiesChild has no field of its own
        // and is reached through ChildsBar.
        decorating.ChildsBar = new[] { decorating.StickChild = Panel("StickChild"), decorating.JellyChildChild = Panel("JellyChildChild"),
            decorating.FruitsChild = Panel("FruitsChild"), Panel("CandiesChild") };
        decorating.ChildsBar2 = new[] { decorating.CupCake1 = Panel("CupCake1"), decorating.Pestries1 = Panel("Pestries1"),
            decorating.Emoji1 = Panel("Emoji1"), decorating.Toys1 = Panel("Toys1") };
        decorating.topnigSet = Obj("topnigSet");
        // The topping template is draggable and kept under an inactive holder, so only its copies
        // take part in play.
        decorating.prefab = Prefab(Dragged(Art("Topping", 0, 0)));
        // The NextBtn here calls NextBtnChangePanel on Scene5 instead of loading a scene.
        decorating.NextBtn = Button("NextBtn", 12.75f, -4, scene, "NextBtnChangePanel");
        Art("Stick", 0, -1);
        Art("Plate", -12, -2.9f);
        Art("Cupcake", 1.5f, -2.5f).transform.localScale = new Vector3(0, 0, 0);
        Art("Emoji", 0, 1).transform.localScale = new Vector3(0, 0, 0);
        Art("Toys", -1.5f, 1).transform.localScale = new Vector3(0, 0, 0);
        Art("EatText", 0, 3).transform.localScale = new Vector3(0, 0, 0);
        Button("EatBtn", -12.5f, -2, scene, "EatButton");
        Art("SnapBtn", -12.5f, -3);
        // EatGround gets its collider up front, so taps on it can reach the EatScript added later.
        Art("EatGround", 0, -0.7f).AddComponent<BoxCollider>();
        Button("Home", -2, 7, scene, "HomeBtn");
        Button("Replay", 0, 7, scene, "ReplayBtn");
        Button("Rate", 2, 7, scene, "RateBtn");
        // FinalScene is the component that EatScript looks up to place bites.
        Obj("FinalScene", typeof(FinalScene));
        Obj("FinalSound", typeof(AudioSource)).GetComponent<AudioSource>().clip = new AudioClip { name = "FinalSound" };
        Art("DepthMask", 0, -10);
    }

    // A bar of three items, each with an Image that the scene fills.
    static GameObject Panel(string name)
    {
        var panel = Obj(name);
        // Items are named after the panel, such as StickChildItem1 to StickChildItem3, and are
        // parented under it.
        for (int i = 1; i <= 3; i++) Obj(name + "Item" + i, typeof(Image)).transform.SetParent(panel.transform);
        return panel;
    }

    // Kept under an inactive holder, so that only its copies are found and updated.
    static GameObject Prefab(GameObject g)
    {
        // Each call makes a new "Prefabs" holder, one per scene that uses it; Instantiate puts
        // copies at the root, so they are active.
        var holder = Obj("Prefabs");
        holder.SetActive(false);
        g.transform.SetParent(holder.transform);
        return g;
    }

    static void AdIcons(string set, float x)
    {
        var holder = Obj("AdsIcons" + set);
        holder.transform.localPosition = new Vector3(x, 0, 0);
        var icons = holder.AddComponent<AdsIconRemove>();
        icons.IconNumber = set;
        // Icons sit at local y 1, 0 and -1 under the holder, so AdIconA1 ends up at (4.5, 1).
        icons.AdsICon = Enumerable.Range(1, 3).Select(i => Art("AdIcon" + set + i, 0, 2 - i, holder)).ToArray();
    }

    static void MainCamera() => Obj("Main Camera", typeof(Camera));

    /// <summary>
    /// Sprites are named prefix plus 1 to count, such as Cotton1 to Cotton4.
    /// </summary>
    static Sprite[] Sprites(string prefix, int count) => Enumerable.Range(1, count).Select(i => new Sprite { name = prefix + i }).ToArray();

    static GameObject Dragged(GameObject g)
    {
        g.AddComponent<BoxCollider>();
        g.AddComponent<Drag>();
        return g;
    }

    static GameObject Obj(string name, params Type[] components) => new GameObject(name, components);

    static GameObject Art(string name, float x, float y, GameObject parent = null)
    {
        var g = Obj(name);
        // The position is set after parenting, so x and y are relative to the parent when there is
        // one.
        g.transform.SetParent(parent?.transform);
        g.transform.localPosition = new Vector3(x, y, 0);
        // Each sprite takes the object's name, and Show prints that name.
        g.AddComponent<SpriteRenderer>().sprite = new Sprite { name = name };
        return g;
    }

    static GameObject Button(string name, float x, float y, GameObject target, string actionUp)
    {
        var g = Art(name, x, y);
        g.AddComponent<BoxCollider>();
        var button = g.AddComponent<tk2dButton>();
        // With no target, the button sends its action to itself.
        button.targetObject = target ?? g;
        button.ActionUp = actionUp;
        return g;
    }
}
