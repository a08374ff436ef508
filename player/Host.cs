// The host: builds in code the scene that the engine's editor would hold, wiring each script's
// public fields, then runs the engine stand-in's frames and plays in a terminal (see README).
using System;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public class Host
{
    /// <summary>
    /// Each input line advances the engine by this many frames: the first carries the press, and
    /// the rest let objects made by it, which only run from the next frame, start and update before
    /// the screen is read.
    /// </summary>
    const int FramesPerLine = 60;
    /// <summary>
    /// Matched by index to Letters: a copy named "Disain_1" prints 'X', "Disain_2" 'O', "Disain_1X"
    /// 'x' and "Disain_2O" 'o'. Copies keep their template's name, which Piece relies on.
    /// </summary>
    static readonly string[] Pieces = { "Disain_1", "Disain_2", "Disain_1X", "Disain_2O" };
    const string Letters = "XOxo";

    readonly GameObject cameras;
    readonly GameObject scene;
    readonly Text playerText;
    readonly Text playerText2;
    /// <summary>
    /// Cleared when Application.quitting fires; Main then stops reading and Handle stops appending
    /// the screen.
    /// </summary>
    public bool running = true;

    public static void Main()
    {
        // UTF-8 output lets the Russian and Chinese labels print as written.
        Console.OutputEncoding = Encoding.UTF8;
        var host = new Host();
        // An empty first line runs the opening frames with no input, so the active scripts have
        // started before the first screen is printed.
        Console.Write(host.Handle(""));
        for (string line; host.running && (line = Console.ReadLine()) != null;)
            Console.Write(host.Handle(line));
    }

    public Host()
    {
        // Clears the engine's lists first, so objects from an earlier Host in the same process are
        // neither run nor found by name.
        Engine.Reset();
        Application.quitting += () => running = false;
        cameras = new GameObject("Camera");
        cameras.transform.position = new Vector3(1, 3, -0.3f);
        cameras.transform.Rotate(new Vector3(60, 0, 0));

        scene = new GameObject("Scene");
        GameObject canvas = Child(scene, "Canvas");
        playerText = Label(canvas, "PlayerText");
        playerText2 = Label(canvas, "PlayerText2");
        var game = scene.AddComponent<SetingsGame>();
        var spawn = scene.AddComponent<SpawnBlock>();
        var bot = scene.AddComponent<BotPlay>();
        // Attached disabled, so Engine.Frame skips its Start and Update until some script sets
        // enabled, which also calls its OnEnable at that moment.
        spawn.enabled = false;

        // Templates are children of an inactive object, so only their copies run.
        var templates = new GameObject("Templates");
        templates.SetActive(false);
        // These names are what the player sees: root names head each screen, child names are the
        // words typed to press a button, and piece names are looked up in Pieces.
        GameObject x = Child(templates, "Disain_1"), o = Child(templates, "Disain_2");
        GameObject x0 = Child(templates, "Disain_1X"), o0 = Child(templates, "Disain_2O");
        GameObject grays = Child(templates, "GraysBlock");
        GameObject menu = Child(templates, "Menu"), lang = Child(templates, "Language");
        GameObject mode = Child(templates, "Game mode"), level = Child(templates, "Bot level");
        GameObject size = Child(templates, "Board size"), settings = Child(templates, "Settings");
        GameObject win = Child(templates, "Result");

        // Each public field gets the template or live object it refers to, as the editor's scene
        // would hold it. A copied screen keeps these references, because Instantiate only
        // redirects references that point into the copied hierarchy.
        game.Menu = menu;
        game.lang = lang;
        game.cameras = cameras;
        game.PlayerText = playerText;
        game.PlayerText2 = playerText2;
        spawn.GraysBlock = grays;
        spawn.cameras = cameras;
        bot.Disain_2 = o;
        bot.Disain_2O = o0;
        bot.WinStart = win;

        // A button is a child named after a method of its screen's script, with a label as its
        // first child; Describe prints it as "[StartGame]" followed by that label's text.
        var buttons = menu.AddComponent<DetectButtons>();
        buttons.scene = scene;
        buttons.seting = settings;
        buttons.Regim_1 = mode;
        buttons.startgametext = Label(Child(menu, "StartGame"), "startgametext");
        buttons.settingstext = Label(Child(menu, "Settings"), "settingstext");
        buttons.exittext = Label(Child(menu, "Exit"), "exittext");

        var language = lang.AddComponent<LanguageScript>();
        // The panel carries an Animation only so that Shown can read which clip played last and at
        // what speed; a copy starts with no clip played, so its flags count as hidden.
        lang.AddComponent<Animation>();
        language.Menu = menu;
        Child(lang, "LangButton");
        language.RuFlag = Child(lang, "RuLangButton");
        language.EngFlag = Child(lang, "EngLangButton");
        language.ChinaFlag = Child(lang, "ChinaLangButton");
        // The flags start inactive, and Shown also needs the clip played forward, so a flag is
        // listed and pressable only while both hold.
        language.RuFlag.SetActive(false);
        language.EngFlag.SetActive(false);
        language.ChinaFlag.SetActive(false);

        var regim1 = mode.AddComponent<Regim_1>();
        regim1.Regim_2 = size;
        regim1.Regim_3 = level;
        regim1.MenuButtons = menu;
        regim1.lang = lang;
        regim1.rejimtext = Label(mode, "rejimtext");
        regim1.friendstext = Label(Child(mode, "EnterFriends"), "friendstext");
        regim1.bottext = Label(Child(mode, "EnterBot"), "bottext");
        regim1.menutext = Label(Child(mode, "ReturnMenu"), "menutext");

        var regim3 = level.AddComponent<Regim_3>();
        regim3.MenuButtons = menu;
        regim3.lang = lang;
        regim3.Regim_2 = size;
        regim3.t_level = Label(level, "t_level");
        regim3.t_easy = Label(Child(level, "Easy"), "t_easy");
        regim3.t_average = Label(Child(level, "Normal"), "t_average");
        regim3.t_hard = Label(Child(level, "Hard"), "t_hard");
        regim3.t_menu = Label(Child(level, "ReturnMenu"), "t_menu");

        var regim2 = size.AddComponent<Regim_2>();
        regim2.MenuButtons = menu;
        regim2.lang = lang;
        regim2.scene = scene;
        regim2.cameras = cameras;
        regim2.PoleText = Label(size, "PoleText");
        // These buttons have no label child and print as bare names, such as "[Play5x5]".
        Child(size, "Play3x3");
        Child(size, "Play5x5");
        Child(size, "Play10x10");
        regim2.menuText = Label(Child(size, "ReturnMenu"), "menuText");

        var design = settings.AddComponent<SetingsGameMenu>();
        design.Menu = menu;
        design.lang = lang;
        design.settingstext = Label(settings, "settingstext");
        design.disaintext = Label(settings, "disaintext");
        design.standarttext = Label(Child(settings, "standart"), "standarttext");
        design.krestikitext = Label(Child(settings, "X_0"), "krestikitext");
        // Galka holds no Text, so Describe lists it by name and anchors, for example "Galka (0.15,
        // 0.5)-(0.25, 0.6)", which tells where the mark stands.
        design.Galka = Child(settings, "Galka");
        design.Galka.AddComponent<RectTransform>();
        design.menutext = Label(Child(settings, "ReturnMenu"), "menutext");

        var result = win.AddComponent<WinScript>();
        result.scene = scene;
        result.Menu = menu;
        result.lang = lang;
        result.WinText = Label(win, "WinText");
        result.t_povtor = Label(Child(win, "Povtor"), "t_povtor");
        result.t_menu = Label(Child(win, "ReturnMenu"), "t_menu");

        // Both tile templates refer to the piece templates and the result screen outside their own
        // hierarchy, so every copied tile shares those same templates and the live camera.
        spawn.Blocks = Tile(templates, "Blocks", x, o, x0, o0, win);
        spawn.Blocks_2 = Tile(templates, "Blocks_2", x, o, x0, o0, win);
    }

    GameObject Tile(GameObject templates, string name, GameObject x, GameObject o, GameObject x0, GameObject o0, GameObject win)
    {
        GameObject tile = Child(templates, name);
        var block = tile.AddComponent<SetingsBlock>();
        block.Disain_1 = x;
        block.Disain_2 = o;
        block.Disain_1X = x0;
        block.Disain_2O = o0;
        block.WinStart = win;
        block.cameras = cameras;
        return tile;
    }

    static GameObject Child(GameObject parent, string name)
    {
        var child = new GameObject(name);
        child.transform.SetParent(parent.transform);
        return child;
    }

    static Text Label(GameObject parent, string name) => Child(parent, name).AddComponent<Text>();

    /// <summary>
    /// Takes one line: a button's name presses it, "click R C" clicks that cell of the board, and
    /// an empty line only lets time pass. The press is handled at the start of the first of the
    /// frames that follow. Returns what to print.
    /// </summary>
    public string Handle(string line)
    {
        // Empty entries are dropped, so extra spaces around or between words change nothing.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        string answer = "";
        Action input = null;
        if (words.Length > 0 && words[0] == "click")
        {
            // A cell needs exactly three words with two integer coordinates; anything else, or a
            // cell off the board, gets the same message.
            GameObject tile = words.Length == 3 && int.TryParse(words[1], out int row) && int.TryParse(words[2], out int column) ? Cell(row, column) : null;
            if (tile == null)
                answer = "There is no such cell on the board.\n";
            else
                input = () => tile.SendMessage("OnMouseDown");
        }
        else if (words.Length > 0)
        {
            // Only one-word lines can name a button; Find returns the first active object of that
            // name, which must still pass Shown and IsButton.
            GameObject button = words.Length == 1 ? GameObject.Find(words[0]) : null;
            if (button != null && Shown(button) && IsButton(button))
                input = () => Root(button).SendMessage(button.name);
            else
                answer = "There is no button " + line.Trim() + " here.\n";
        }
        // The frames run even when the line was rejected, so time still passes and the message
        // comes before the refreshed screen.
        Engine.Frame(input);
        for (int frame = 1; frame < FramesPerLine; frame++)
            Engine.Frame();
        // After a quit the screen is left out, so Exit returns only the empty answer.
        return answer + (running ? Screen() : "");
    }

    static GameObject Cell(int row, int column)
    {
        // Row indexes the first dimension and column the second; both must be at least zero and
        // under that length. On a 3x3 board "click 3 0" fails the row check, and a destroyed tile
        // compares equal to null, so both are refused.
        GameObject[,] board = SpawnBlock.GameBlock;
        return row >= 0 && column >= 0 && row < board.GetLength(0) && column < board.GetLength(1) ? board[row, column] : null;
    }

    static GameObject Root(GameObject part)
    {
        Transform root = part.transform;
        while (root.parent != null)
            root = root.parent;
        return root.gameObject;
    }

    /// <summary>A button is a child named after a public method of its screen's script.</summary>
    static bool IsButton(GameObject part) =>
        part.transform.parent != null && Root(part).GetComponent<MonoBehaviour>()?.GetType().GetMethod(part.name) != null;

    /// <summary>
    /// The language panel's clip slides the flags out when it plays forward and back when it plays
    /// in reverse. Nothing moves here, so the clip's last play tells whether they are shown.
    /// </summary>
    static bool Shown(GameObject part)
    {
        LanguageScript lang = Root(part).GetComponent<LanguageScript>();
        if (lang == null || part != lang.RuFlag && part != lang.EngFlag && part != lang.ChinaFlag)
            return part.activeInHierarchy;
        Animation clip = lang.GetComponent<Animation>();
        // A flag counts as shown only if "LaguageAnim" was the last clip played and its speed is
        // positive; after a reverse play, with speed zero or less, the flags are hidden though
        // still active.
        return part.activeInHierarchy && clip.IsPlaying("LaguageAnim") && clip["LaguageAnim"].speed > 0;
    }

    /// <summary>The board, if there is one, then each screen shown, read from the live objects.</summary>
    public string Screen()
    {
        var text = new StringBuilder();
        // A board exists once its first tile is set; a destroyed tile compares equal to null, so a
        // board whose tiles were destroyed prints nothing.
        GameObject[,] board = SpawnBlock.GameBlock;
        if (board[0, 0] != null)
        {
            text.Append("Camera at ").Append(cameras.transform.position).Append(", tilted ").Append(cameras.transform.eulerAngles.x).Append('\n');
            text.Append("Turn: \"").Append(playerText.text).Append("\" \"").Append(playerText2.text).Append("\"\n");
            for (int row = 0; row < board.GetLength(0); row++)
            {
                for (int column = 0; column < board.GetLength(1); column++)
                    text.Append(Piece(board[row, column]));
                text.Append('\n');
            }
        }
        // Only components of active objects are found, in the order the objects were made, so
        // inactive templates are skipped and screens appear in creation order.
        foreach (Transform root in Object.FindObjectsOfType<Transform>())
        {
            MonoBehaviour script = root.GetComponent<MonoBehaviour>();
            // A screen is a top-level object with a script; the host's own scene object and the
            // loose board tiles, whose script is SetingsBlock, are left out.
            if (root.parent == null && script != null && root.gameObject != scene && !(script is SetingsBlock))
            {
                text.Append("== ").Append(root.name).Append(" ==\n");
                Describe(root, text);
            }
        }
        return text.Append('\n').ToString();
    }

    static void Describe(Transform parent, StringBuilder text)
    {
        for (int i = 0; i < parent.childCount; i++)
        {
            GameObject part = parent.GetChild(i).gameObject;
            Text label = part.GetComponent<Text>();
            RectTransform rect = part.GetComponent<RectTransform>();
            if (!Shown(part))
                continue;
            // The button test comes before the label test, so a button's first child text follows
            // its name; a part that is neither button, label nor anchored element prints nothing.
            if (IsButton(part))
                text.Append("  [").Append(part.name).Append(']').Append(part.transform.childCount > 0 ? " " + part.transform.GetChild(0).GetComponent<Text>().text : "").Append('\n');
            else if (label != null)
                text.Append("  ").Append(label.text).Append('\n');
            else if (rect != null)
                text.Append("  ").Append(part.name).Append(' ').Append(rect.anchorMin).Append('-').Append(rect.anchorMax).Append('\n');
        }
    }

    /// <summary>The letter of the piece standing on the tile, or '.'.</summary>
    static char Piece(GameObject tile)
    {
        // A piece is found by its name and by standing exactly 0.2 above the tile, compared
        // component by component with ==; for a tile at (1, 0, 2) the piece must be at (1, 0.2,
        // 2).
        Vector3 top = tile.transform.position + new Vector3(0, 0.2f, 0);
        foreach (Transform piece in Object.FindObjectsOfType<Transform>())
        {
            int kind = Array.IndexOf(Pieces, piece.name);
            if (kind >= 0 && piece.position == top)
                return Letters[kind];
        }
        return '.';
    }
}
