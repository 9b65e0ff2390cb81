// The host: builds the menu scene as a scene file would hold it and runs typed commands.
using System;
using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Object = UnityEngine.Object;

/// <summary>
/// Nodes are created in argument order, so the sibling positions that later lookups rely on follow
/// the order of the calls below.
/// </summary>
public static class Scene
{
    /// <summary>
    /// Order matters here. persistentDataPath is set before Closet.Load reads closet.json from it.
    /// The closet, setting and user are filled before any component is added. resourceBundle is
    /// filled before UserInfo.Setup reads it.
    /// </summary>
    public static void Build(string dataPath)
    {
        Engine.Clear();
        Application.persistentDataPath = dataPath;
        BundlePackage.closet = Closet.Load();
        BundlePackage.setting = new Setting();
        BundlePackage.user = new User();

        // Inactive template root. Components added under it get no OnEnable. It holds the gear,
        // closet item and icon item nodes that are stored in gear bundles and itemPrefab fields.
        GameObject prefabs = Node("Prefabs", null, false);
        Add<AudioManager>(Node("AudioManager"));
        Add<DirectWav>(Node("DirectWav"));
        // Popup and NameField start inactive, so both popups stay hidden until opened.
        GameObject system = Node("SystemPopup"), popup = Node("Popup", system, false), nick = Node("NickName"), field = Node("NameField", nick, false), info = Node("UserInfo");
        Add<SystemPopup>(system, "popup", popup, "messageText", Add<TMP_Text>(popup));
        Add<NickName>(nick, "popup", field, "nameField", Add<TMP_InputField>(field));
        Add<StoryTutorial>(Node("Tutorial", null, false));

        // There is one slot per real skin. The loop runs from DEFAULT (0) to WHITE (7), matching
        // COUNT 8, and GetGearBundle indexes this array by the skin's int value.
        GearBundle[] gears = new GearBundle[8];
        for (SKIN_MEMBER skin = SKIN_MEMBER.DEFAULT; skin < SKIN_MEMBER.COUNT; skin++)
        {
            GameObject back = Node("GearBack" + skin, prefabs);
            // Children of back are made in argument order: Gear 0, JudgeBar 1, Character 2, then
            // Line0 to Line3 at 3 to 6. So GetChild(3 + i) is the line just made. For i = 2 that
            // is Line2, child 5, which gets an inactive Press child.
            GearBack gearBack = Add<GearBack>(back, "gearImage", Add<Image>(Node("Gear", back)), "judgeBar", Add<Image>(Node("JudgeBar", back)), "character", Node("Character", back),
                "judgeLines", Enumerable.Range(0, 4).Select(i => Add<JudgeLine>(Node("Line" + i, back), "pressEffect", Node("Press", back.transform.GetChild(3 + i).gameObject, false))).ToArray());
            // The equip voice clip is named per skin, e.g. voice/RED.
            gears[(int)skin] = new GearBundle { gearBasement = gearBack, gearBase = Add<GearBase>(Node("GearBase" + skin, prefabs)), audio = new GearAudio { equip = new AudioClip { name = "voice/" + skin } } };
        }
        // Card ids run 1 to 6 at indexes 0 to 5, so GetEquipCard(0) and GeEquiptCard(1) return the
        // same card.
        BundlePackage.resourceBundle = Add<ResourceBundle>(Node("ResourceBundle"), "gearBundles", gears, "cards", Enumerable.Range(1, 6).Select(i => new Card { id = i, name = "Card " + i }).ToArray());
        // Setup runs here because it reads the closet icon, the nickname and resourceBundle, and
        // all three are assigned by now.
        Add<UserInfo>(info, "iconImage", Add<Image>(info), "nameText", Add<TMP_Text>(info)).Setup();

        GameObject closet = Node("Closet", null, false);
        ClosetManager closetManager = Add<ClosetManager>(closet);
        Clip(closet, "CloseCloset", "OnEndClose");
        GearPreview preview = Add<GearPreview>(Node("GearPreview", closet));
        GameObject basement = Node("Basement", preview.gameObject), gearBase = Node("Base", preview.gameObject);
        Node("Placeholder", basement);
        Node("Placeholder", gearBase);
        Set(preview, "pivotBasement", basement.transform, "pivotBase", gearBase.transform, "previewNotes", Enumerable.Range(0, 4).Select(i => Add<LongNote>(Node("Note" + i, preview.gameObject))).ToArray());
        GameObject item = Node("ClosetItem", prefabs);
        // Set reaches sizeDelta through the RectTransform each node is created with, making the
        // item 100 by 100.
        Set(item.transform, "sizeDelta", new Vector3(100f, 100f, 0f));
        IconItemCloset closetItem = Add<IconItemCloset>(item, "iconImage", Add<Image>(item), "selected", Node("Selected", item, false), "equipIcon", Node("Equip", item, false), "lockPanel", Node("Lock", item, false));
        // Only the hit and skin rows live in the closet. Icons use the separate IconWindow.
        foreach (ICON_TYPE type in new[] { ICON_TYPE.HIT, ICON_TYPE.SKIN })
        {
            GameObject row = Node(type + "Row", closet), icons = Node("Icons", row);
            Set(row.transform, "sizeDelta", new Vector3(500f, 100f, 0f));
            // The row is 500 wide, so its left edge is at -250. The strip starts 50 further in,
            // half the width of a 100-wide item.
            Set(icons.transform, "localPosition", new Vector3(-200f, 0f, 0f));
            Add<ClosetIconManager>(row, "type", type, "itemPrefab", closetItem, "preview", preview, "cursorPanel", Node("Cursor", row, false), "leftArrow", Add<Image>(Node("LeftArrow", row)),
                "rightArrow", Add<Image>(Node("RightArrow", row)), "myRect", row.transform, "iconRect", icons.transform, "iconGroup", Add<HorizontalLayoutGroup>(icons, "spacing", 10f));
        }
        Set(closetManager, "gearPreveiw", preview, "onClose", Event(closetManager, "OnCloseCloset"));

        GameObject equip = Node("EquipWindow", null, false);
        EquipManager equipManager = Add<EquipManager>(equip);
        Clip(equip, "CloseEquip", "OnEndClose");
        // Ten card nodes are made in one pass. Index 0 is ShowCard, 1 to 3 are Slot0 to Slot2, and
        // 4 to 9 are Card0 to Card5; e.g. i = 5 gives Card1.
        EquipCardObject[] cards = Enumerable.Range(0, 10).Select(i => Node(i == 0 ? "ShowCard" : i < 4 ? "Slot" + (i - 1) : "Card" + (i - 4), equip))
            .Select(card => Add<EquipCardObject>(card, "cardText", Add<TMP_Text>(card), "selected", Node("Equipped", card, false))).ToArray();
        // List cards pass their list position, i - 4, so Card0's select and submit events both get
        // 0.
        for (int i = 4; i < cards.Length; i++)
            Set(cards[i], "onSelect", Event(equipManager, "OnSelectedCard", i - 4), "onSubmit", Event(equipManager, "OnEquipCard", i - 4));
        // Mode buttons are named ModeKEY4 to ModeKEY8, and each submits its own index, 0 to 3.
        Set(equipManager, "showCard", cards[0], "equipCards", cards.Skip(1).Take(3).ToArray(), "listCards", cards.Skip(4).ToArray(), "onClose", Event(equipManager, "OnCloseEquip"),
            "modeButtons", Enumerable.Range(0, 4).Select(i => Node("Mode" + (MODE)i, equip)).Select((mode, i) => Add<EquipModeButton>(mode, "modeToggle", Add<Toggle>(mode), "onSubmit", Event(equipManager, "OnSubmitMode", i))).ToArray());

        GameObject iconWindow = Node("IconWindow", null, false);
        IconManager iconManager = Add<IconManager>(iconWindow);
        // The icon window gets its Animation here, before Clip looks it up.
        Add<Animation>(iconWindow);
        Clip(iconWindow, "CenterPanelClose", "OnEndCloseAnim");
        GameObject iconItem = Node("IconItem", prefabs);
        IconItem iconButton = Add<IconItem>(iconItem, "iconImage", Add<Image>(iconItem), "equipIcon", Node("Equip", iconItem, false));
        Set(iconButton, "onSubmit", Event(iconButton, "OnEquipIcon"));
        Set(iconManager, "itemParent", Node("Items", iconWindow).transform, "itemPrefab", iconButton, "titleText", Text("Title", iconWindow), "countText", Text("Count", iconWindow), "onClose", Event(iconManager, "Close"));

        GameObject loading = Node("LoadingPanel", null, false);
        GameObject level = Node("Level", loading);
        // modePanels holds eight inactive nodes. i = 0 to 3 give KEY4 to KEY8, and 4 to 7 give the
        // same names with a plus, e.g. i = 5 gives KEY5+.
        Add<LoadingPanel>(loading, "backgroundImage", Add<Image>(Node("Background", loading, false)), "titleText", Text("Title", loading), "artistText", Text("Artist", loading), "processText", Text("Process", loading),
            "slider", Add<Slider>(Node("Slider", loading)), "levelPanel", Add<LevelPanel>(level, "levelText", Add<TMP_Text>(level)),
            "modePanels", Enumerable.Range(0, 8).Select(i => Node((MODE)(i % 4) + (i < 4 ? "" : "+"), loading, false)).ToArray());

        for (int i = 0; i < 3; i++)
        {
            GameObject tab = Node("Category" + i);
            Add<MainCategory>(tab, "categoryText", Add<TMP_Text>(tab), "toggle", Add<Toggle>(tab), "lockImage", Node("Lock", tab, false));
        }
    }

    public static void Run(string line)
    {
        // The line splits into at most three parts, so the last part keeps its spaces. A key name
        // such as Return, or any plain number, parses as a KeyCode before the other commands are
        // tried.
        string[] words = line.Split(' ', 3);
        if (Enum.TryParse(words[0], out KeyCode key))
        {
            Engine.Step(key);
        }
        else if (words[0] == "wait")
        {
            // The limit is reparsed on each pass. Frames are stepped until the summed frame times
            // reach the given seconds, so wait 1 runs about 1 / frameTime frames.
            for (float time = 0f; time < float.Parse(words[1]); time += Engine.frameTime)
                Engine.Step();
        }
        else if (words[0] == "show")
        {
            // Prints the engine's dump followed by the selected button's name, which is blank when
            // nothing is selected.
            Console.Write(Engine.Show() + $"selected: {UIButton.selectedButton?.name}\n");
        }
        else if (words[0] == "type")
        {
            // Everything after the five characters of "type " becomes the text of the first input
            // field found.
            Object.FindObjectOfType<TMP_InputField>().text = line.Substring(5);
        }
        else if (words[0] == "song")
        {
            // The fields are title|artist|level|mode. For example, song A|B|3|KEY6 sets level 3,
            // mode KEY6 and the album sprite album_A.
            string[] song = line.Substring(5).Split('|');
            BundlePackage.user.selectedBundle = new SongBundle { album = new Sprite { name = "album_" + song[0] }, info = new SongInfo { title = song[0], artist = song[1] },
                sheet = new Sheet { level = int.Parse(song[2]), mode = Enum.Parse<MODE>(song[3]) } };
        }
        else
        {
            // Any other first word is a click. The second word is required and the rest is
            // optional, and one frame is stepped afterwards.
            Engine.Click(words[0], words[1], words.Length > 2 ? words[2] : null);
            Engine.Step();
        }
    }

    /// <summary>
    /// A node with no parent stays at the root, and nodes start active unless told otherwise.
    /// </summary>
    static GameObject Node(string name, GameObject parent = null, bool active = true)
    {
        var node = new GameObject(name);
        node.transform.SetParent(parent?.transform);
        node.SetActive(active);
        return node;
    }

    static T Add<T>(GameObject node, params object[] fields) where T : Component
    {
        // If the node is active, OnEnable runs inside AddComponent, before these fields are set.
        // Any component whose OnEnable reads its fields must therefore sit on an inactive node.
        T component = node.AddComponent<T>();
        Set(component, fields);
        return component;
    }

    /// <summary>
    /// Takes name/value pairs and walks up the base types to find private or inherited fields. A
    /// name found on no type reaches a null type and throws.
    /// </summary>
    static void Set(object target, params object[] fields)
    {
        for (int i = 0; i < fields.Length; i += 2)
        {
            FieldInfo field = null;
            for (Type type = target.GetType(); field == null; type = type.BaseType)
                field = type.GetField((string)fields[i], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            field.SetValue(target, fields[i + 1]);
        }
    }

    static TMP_Text Text(string name, GameObject parent)
    {
        return Add<TMP_Text>(Node(name, parent));
    }

    static void Clip(GameObject window, string close, string endEvent)
    {
        // Adds a clip under the close name whose event calls endEvent 0.3 seconds in. The window
        // must already have an Animation component.
        window.GetComponent<Animation>().AddClip(new AnimationClip { events = new[] { new AnimationEvent { time = 0.3f, functionName = endEvent } } }, close);
    }

    /// <summary>
    /// Wraps one persistent listener with an optional argument, such as a card's list index.
    /// </summary>
    static UnityEvent Event(Object target, string method, object argument = null)
    {
        var unityEvent = new UnityEvent();
        unityEvent.AddPersistentListener(target, method, argument);
        return unityEvent;
    }
}
