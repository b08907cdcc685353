/*
 * Builds each level's object tree for the console player. Register lists seven build methods in
 * index order, and Player.Load calls the one at the loaded index while its loading flag is set, so
 * the Awake calls of components added here wait until the whole level exists. Make places every
 * object at the root or under a parent, and the other helpers add components, buttons, sprites and
 * prefabs to it. Objects that a script reveals later start hidden or at scale 0, and Host's hit
 * test keeps taps from reaching them until a script opens them.
 */
using UnityEngine;

/// <summary>
/// The seven levels as the host builds them: only the objects that the scripts find or hold, named
/// as the scripts spell them, each button wired to the script that handles its message. No art:
/// sprites are the names that the code sets.
/// </summary>
public static class Levels
{
    /// <summary>
    /// Used both as a scale and as a collider size to close an object to Host's Hit, which rejects
    /// a zero x or y.
    /// </summary>
    static readonly Vector3 Zero = new Vector3(0f, 0f, 0f);
    /// <summary>
    /// Level 3 makes one shape marker and one cut button per entry and builds the button's message
    /// from the lowercased entry, e.g. Cat gives Cat_Cut sending cat_shape.
    /// </summary>
    static readonly string[] Shapes = { "Star", "Round", "Cat", "Beer" };

    public static void Register()
    {
        // A level's position in this list is the index that Application.LoadLevel takes and Load
        // looks up, so MainMenu must stay first as level 0; LoadLevel by name finds that index
        // through these names.
        Player.levels.Add(("MainMenu", Level0));
        Player.levels.Add(("Scene1", Level1));
        Player.levels.Add(("Scene2", Level2));
        Player.levels.Add(("Scene3", Level3));
        Player.levels.Add(("Scene4", Level4));
        Player.levels.Add(("Scene5", Level5));
        Player.levels.Add(("Scene6", Level6));
    }

    /// <summary>
    /// The constructor puts the object at the root, and setting the parent moves it under that
    /// parent. localPosition is set afterwards, so x and y are relative to the parent: Make("A", p,
    /// 1, 0) with p at (-10, 0, 0) stands at world (-9, 0, 0).
    /// </summary>
    static GameObject Make(string name, GameObject parent = null, float x = 0f, float y = 0f)
    {
        var made = new GameObject(name);
        if (parent != null)
            made.transform.parent = parent.transform;
        made.transform.localPosition = new Vector3(x, y, 0f);
        return made;
    }

    /// <summary>
    /// Each component gets its own new object named for it. The level build runs with
    /// Player.loading set, so AddComponent leaves Awake to Load.
    /// </summary>
    static T Add<T>(string name, GameObject parent = null) where T : Component, new() => Make(name, parent).AddComponent<T>();

    static GameObject Hidden(GameObject hidden)
    {
        // An inactive object is left out of Find, Active and Awaken, so its components neither
        // wake nor start until a script activates it.
        hidden.SetActive(false);
        return hidden;
    }

    /// <summary>
    /// The new object lands in roots and is removed at once. It is therefore never found, updated
    /// or destroyed with the level, and stays only as the source that Instantiate copies, tag and
    /// components included.
    /// </summary>
    static GameObject Prefab(string name) => Player.Prefab(new GameObject(name));

    static GameObject Sprite(GameObject owner, params string[] names)
    {
        // The collection takes the names in the order given; with no names it gets an empty array.
        owner.AddComponent<tk2dSprite>().Collection = new tk2dSpriteCollectionData(names);
        return owner;
    }

    static GameObject Button(string name, GameObject target, string message, GameObject parent = null, int? argument = null)
    {
        // Host's Tap clicks the tk2dButton on the tapped object, and these fields give the click's
        // target object, its message and an optional number.
        tk2dButton button = Add<tk2dButton>(name, parent);
        button.target = target;
        button.message = message;
        button.argument = argument;
        return button.gameObject;
    }

    /// <summary>
    /// Next starts at scale 0 with its pulse off and, where the level sets its size later, a
    /// collider of size 0.
    /// </summary>
    static GameObject NextButton(GameObject target, string message, bool closedCollider)
    {
        GameObject next = Button("Next_Button", target, message);
        next.transform.localScale = Zero;
        // Disabled, so Player's frames run neither its Start nor its Update until a script enables
        // it.
        next.AddComponent<PlayButtonTween>().enabled = false;
        // Once a script gives the button a scale, a closed collider still keeps Hit false until
        // its size is set as well.
        if (closedCollider)
            next.AddComponent<BoxCollider>().size = Zero;
        return next;
    }

    static void Sounds(params string[] names)
    {
        foreach (string name in names)
            Add<AudioSource>(name);
    }

    /// <summary>
    /// One prefab a name, and in the panel a button a prefab sending its number to the script.
    /// </summary>
    static GameObject[] Choices(string button, string message, GameObject panel, GameObject target, params string[] names)
    {
        var prefabs = new GameObject[names.Length];
        for (int i = 0; i < names.Length; i++)
        {
            // Prefabs count from 0 and buttons from 1: for the names Cherry, Candy and Nut with
            // the button name Topping, Topping1 sends 1 and Cherry is prefabs[0].
            prefabs[i] = Prefab(names[i]);
            Button(button + (i + 1), target, message, panel, i + 1);
        }
        return prefabs;
    }

    static void Level0()
    {
        GameObject menu = Add<MainMenu>("MainMenu").gameObject;
        Sounds("BGSound1", "BGSound2", "Button_Click");
        Button("PlayButton", menu, "Play_B");
        Button("MoreGames", menu, "More_G");
        Button("PrivacyPolicy", menu, "Privacy_P");
        GameObject dialog = Add<ExitDialog>("ExitDialog").gameObject;
        // The dialog's buttons are made as its children at local (0, 0), so they share this world
        // position (-10, 0, 0), which is where Tap puts the pointer.
        dialog.transform.localPosition = new Vector3(-10f, 0f, 0f);
        foreach (string name in new[] { "YesBtn", "NoBtn", "XBtn" })
            Button(name, dialog, name, dialog);
        Add<Rotation>("Title");
        Add<LeftArrowEffect>("Arrow");
    }

    static void Level1()
    {
        Scene1 scene = Add<Scene1>("Scene1");
        // This next button gets no closed collider, so its scale of 0 alone blocks taps until a
        // script changes it.
        scene.next = NextButton(scene.gameObject, "next_button", false);
        scene.chocolate = Make("Chocolate");
        scene.butter = Make("Butter");
        Button("Chocolate_Cookie", scene.gameObject, "choclate_cookie");
        Button("Butter_Cookie", scene.gameObject, "butter_cookie");
        Sounds("Button_Sound");
        Add<ParticleSystem>("SelectionParticle");
    }

    static void Level2()
    {
        Scene2 scene = Add<Scene2>("SceneNO2");
        scene.egg1 = Hidden(Make("Egg1"));
        scene.bowl_egg = Hidden(Make("Bowl_Egg"));
        scene.choc_anim = Hidden(Add<tk2dSpriteAnimator>("Chocolate_Mixing").gameObject);
        scene.butter_anim = Hidden(Add<tk2dSpriteAnimator>("Butter_Mixing").gameObject);
        Sprite(Make("Flour"));
        Sprite(Make("Water_Bottle"), "water-bottle-1", "water-bottle-2", "water-bottle-3");
        Sprite(Make("Sugar"));
        Make("Chocolate_plate");
        GameObject butter = Make("Butter_plate");
        for (int i = 1; i <= 3; i++)
            Make("Butter_" + i, butter);
        Make("Salt");
        Sprite(Make("Egg"), "egg", "egg-1");
        Sprite(Make("Mixer"), "mixer", "mixer-1", "mixer-2");
        Make("Spoon");
        foreach (string name in new[] { "Flour_Particle", "Water_Particle", "Sugar_Particle", "Chocolate_Particle", "Salt_Particle" })
            Add<ParticleSystem>(name);
        Sounds("Button_Sound", "Water_Sound", "Sugar_Sound", "Mixer_Sound");
        foreach (string name in new[] { "Flour_in_Bowl", "Water_in_Bowl", "Sugar_in_Bowl", "Sugar_in_pot", "Chcolate_in_plate", "Chocolate_in_Bowl" })
            Make(name);
        NextButton(scene.gameObject, "next_scene", true);
    }

    static void Level3()
    {
        Scene3 scene = Add<Scene3>("SceneNo3");
        scene.choc_mix = Hidden(Make("Chocolate_Mix"));
        scene.butter_mix = Hidden(Make("Butter_Mix"));
        scene.choc = Hidden(Make("Chocolate_Dough"));
        scene.butter = Hidden(Make("Butter_Dough"));
        scene.star_prefab = Prefab("Star_Chocolate");
        scene.star_butter_prefab = Prefab("Star_Butter");
        scene.round_chocolate_prefab = Prefab("Round_Chocolate");
        scene.round_butter_prefab = Prefab("Round_Butter");
        scene.cat_chocolate_prefab = Prefab("Cat_Chocolate");
        scene.cat_butter_prefab = Prefab("Cat_Butter");
        scene.beer_chocolate_prefab = Prefab("Beer_Chocolate");
        scene.beer_butter_prefab = Prefab("Beer_Butter");
        Make("Roller", null, 0f, 3.44f);
        GameObject popup = Make("PopUp");
        popup.transform.localScale = Zero;
        foreach (string shape in Shapes)
        {
            Make(shape, null, 10f, 3.6f);
            // Cut buttons are blocked twice: Hit walks up the parents and fails on the popup's
            // zero scale, and each button's own collider has size 0.
            Button(shape + "_Cut", scene.gameObject, shape.ToLower() + "_shape", popup).AddComponent<BoxCollider>().size = Zero;
        }
        Make("Chocolate_Shapes");
        Add<ParticleSystem>("Winning_Particle");
        Sounds("Button_Sound");
        NextButton(scene.gameObject, "next_scene", true);
    }

    static void Level4()
    {
        Scene4 scene = Add<Scene4>("SceneNo4");
        // Every baked prefab below gets these same nine names, in this order.
        string[] baked = { "dough", "star-baked", "round-baked", "cat-baked", "beer-baked", "star-baked 1", "round-baked 1", "cat-baked 1", "beer-baked 1" };
        scene.star_chocolate_prefab = Sprite(Prefab("Star_Chocolate"), baked);
        scene.star_butter_prefab = Sprite(Prefab("Star_Butter"), baked);
        scene.round_chocolate_prefab = Sprite(Prefab("Round_Chocolate"), baked);
        scene.round_butter_prefab = Sprite(Prefab("Round_Butter"), baked);
        scene.cat_chocolate_prefab = Sprite(Prefab("Cat_Chocolate"), baked);
        scene.cat_butter_prefab = Sprite(Prefab("Cat_Butter"), baked);
        scene.beer_chocolate_prefab = Sprite(Prefab("Beer_Chocolate"), baked);
        scene.beer_butter_prefab = Sprite(Prefab("Beer_Butter"), baked);
        scene.hand1 = Hidden(Make("HandIndication1"));
        scene.hand = Hidden(Make("Hand"));
        // The bob in DownArrowEffect.Start waits until the hand is shown and this is enabled,
        // because Start runs only for live behaviours.
        scene.hand.AddComponent<DownArrowEffect>().enabled = false;
        Make("Tray", null, 0.05f, 2.55f);
        GameObject door = Sprite(Button("Oven_Door", scene.gameObject, "oven_door"), "oven-door-close", "oven-door-open", "oven-door-close-2png");
        // A default collider has size (1, 1, 1), so the door takes taps from the start.
        door.AddComponent<BoxCollider>();
        Sprite(Button("Button", scene.gameObject, "onoffbutton"), "button-off", "button-on");
        Make("Bar_Cookie");
        Sounds("Oven_Door_Sound", "Oven_Button_Sound", "Timer_Sound", "Oven_Sound", "Button_Sound");
        NextButton(scene.gameObject, "next_scene", true);
    }

    /// <summary>
    /// Cookie_Ready comes first, so that Find("Icing") gives its holder before the Icing button.
    /// </summary>
    static void Level5()
    {
        GameObject ready = Make("Cookie_Ready");
        Make("Plate", ready);
        Make("Icing", ready);
        Make("Cartoon_Holder", ready);
        Make("Topping", ready);
        Scene5 scene = Add<Scene5>("SceneNo5");
        GameObject root = scene.gameObject;
        var plates = new string[12];
        // Gives the names plate-1 to plate-12 for the plate sprite.
        for (int i = 0; i < 12; i++)
            plates[i] = "plate-" + (i + 1);
        scene.dplate = Sprite(Make("dplate", ready), plates);
        scene.star_choc = Hidden(Make("Star_Chocolate", root));
        scene.round_choc = Hidden(Make("Round_Chocolate", root));
        scene.cat_choc = Hidden(Make("Cat_Chocolate", root));
        scene.beer_choc = Hidden(Make("Beer_Chocolate", root));
        scene.star_butter = Hidden(Make("Star_Butter", root));
        scene.round_butter = Hidden(Make("Round_Butter", root));
        scene.cat_butter = Hidden(Make("Cat_Butter", root));
        scene.beer_butter = Hidden(Make("Beer_Butter", root));
        GameObject main = scene.mainpanel = Make("mainpanel");
        // Host's Tap ranks objects with a tk2dButton first, so tap Icing reaches this button even
        // though Find returns the Cookie_Ready child.
        Button("Icing", root, "icing_btn", main);
        Button("Cartoon", root, "cartoon_btn", main);
        Button("Fruit", root, "fruit_btn", main);
        Button("PlateBtn", root, "plate_btn", main);
        Button("Next", root, "next_scene", main);
        scene.star_panel = Hidden(Make("Star_Panel", main));
        scene.round_panel = Hidden(Make("Round_Panel", main));
        scene.cat_panel = Hidden(Make("Cat_Panel", main));
        scene.beer_panel = Hidden(Make("Beer_Panel", main));
        scene.cartoon_panel = Hidden(Make("Cartoon_Panel", main));
        scene.topping_panel = Hidden(Make("Topping_Panel", main));
        scene.plate_panel = Hidden(Make("Plate_Panel", main));
        for (int i = 1; i <= 12; i++)
            Button("Plate" + i, root, "plate" + i, scene.plate_panel);
        scene.Topping_Array = Choices("Topping", "Creat_ToppingObj", scene.topping_panel, root, "Cherry", "Candy", "Nut");
        foreach (GameObject topping in scene.Topping_Array)
        {
            topping.tag = "Topping";
            // The tag and Drag3 are put on the prefabs, and Instantiate copies both onto every
            // topping it makes from them.
            topping.AddComponent<Drag3>();
        }
        scene.cartoon_Array = Choices("Cartoon", "Creat_CartoonObj", scene.cartoon_panel, root, "Bear", "Bunny");
        scene.star_Array = Choices("StarIcing", "Creat_StarObj", scene.star_panel, root, "Star_Icing_1", "Star_Icing_2");
        scene.round_Array = Choices("RoundIcing", "Creat_RoundObj", scene.round_panel, root, "Round_Icing_1", "Round_Icing_2");
        scene.cat_Array = Choices("CatIcing", "Creat_CatObj", scene.cat_panel, root, "Cat_Icing_1", "Cat_Icing_2");
        scene.beer_Array = Choices("BeerIcing", "Creat_BeerObj", scene.beer_panel, root, "Beer_Icing_1", "Beer_Icing_2");
        Button("Paused_Menu", root, "Paused_Fun");
        GameObject pause = Make("P_Bg");
        // Zero scale keeps the pause background, and every button under it, out of Hit until a
        // script scales it.
        pause.transform.localScale = Zero;
        // The resume button's tk2dButton also starts disabled.
        Button("P_Resume_X", root, "Resume_Fun", pause).GetComponent<tk2dButton>().enabled = false;
        GameObject menu = Add<Paused_Menu1>("Paused_Menu1", pause).gameObject;
        Button("Home", menu, "Home_Fun", menu);
        Button("Back", menu, "Back_Fun", menu);
        Button("Restart", menu, "Restart_Fun", menu);
        // The three social buttons send one message and are told apart by the argument 1, 2 or 3.
        Button("Facebook", menu, "Social_Buttons", menu, 1);
        Button("GPlus", menu, "Social_Buttons", menu, 2);
        Button("MoreGames", menu, "Social_Buttons", menu, 3);
        Sounds("Buton_Sound", "Pick_Sound");
    }

    static void Level6()
    {
        // The end screen's three buttons each send their own message to Scene6.
        GameObject scene = Add<Scene6>("SceneNo6").gameObject;
        Sounds("Button_Sound");
        Button("Replay", scene, "replay_btn");
        Button("Home", scene, "home_btn");
        Button("Rate", scene, "rate_btn");
    }
}
