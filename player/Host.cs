// The host: does the Unity player's part. It builds each scene when SceneManager raises
// sceneLoaded, runs frames in real time and carries out the typed commands of the README.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

/// <summary>
/// Holds the instance the static sceneLoaded handler builds scenes through. Each constructor call
/// overwrites it, so only the most recently constructed Host builds scenes.
/// </summary>
public class Host
{
    /// <summary>Build the Login scene with the phone login view, as a phone build's first scene does.</summary>
    public bool Phone;
    private static Host _current;

    /// <summary>
    /// A static constructor runs once per type, so the sceneLoaded handler is subscribed only once
    /// however many Hosts are created.
    /// </summary>
    static Host()
    {
        // The loaded scene's name picks the case in BuildScene.
        SceneManager.sceneLoaded += (scene, mode) => _current.BuildScene(scene.name);
    }

    public Host(bool phone)
    {
        Phone = phone;
        _current = this;
    }

    public void Start()
    {
        // LoadScene raises sceneLoaded, which builds the Login objects. Run then gives them a
        // tenth of a second of frames before the first command is read.
        SceneManager.LoadScene("Login");
        Run(0.1f);
    }

    private static GameObject View(string path, string name, Transform parent)
    {
        // The cast expects the resource at path to be a GameObject prefab. A null parent places
        // the clone at the scene root.
        GameObject go = (GameObject)Object.Instantiate(Resources.Load(path), parent);
        // Unity names a clone with a "(Clone)" suffix. Renaming it lets Find match it by the plain
        // name or by a path such as "UIRoot/MainUI".
        go.name = name;
        return go;
    }

    public void BuildScene(string scene)
    {
        // A scene name with no case builds nothing.
        switch (scene)
        {
            case "Login":
                GameObject start = new GameObject("GameStart");
                start.AddComponent<LoadAssembly>();
                start.AddComponent<GameStart>();
                // Phone picks which login view is built. Either way the view is a root object
                // named after its prefab.
                if (Phone) View("Prefabs/MainUI/LoginPhone", "LoginPhone", null).AddComponent<LoginPhone>();
                else View("Prefabs/MainUI/LoginUI", "LoginUI", null).AddComponent<LoginUI>();
                break;
            case "MainUI":
                GameObject root = new GameObject("UIRoot");
                root.AddComponent<MainUIStart>();
                // The component is attached by its name string rather than by a type.
                root.AddTBComponent("SceneToggle");
                // MainUI is parented under UIRoot, so its path from the root is "UIRoot/MainUI".
                // AudioManager sits at the root.
                View("Prefabs/MainUI/MainUI", "MainUI", root.transform).AddComponent<MainUI>();
                View("Prefabs/MainUI/AudioManager", "AudioManager", null);
                break;
            case "8Ball":
                GameObject table = View("Prefabs/8Ball/Table", "Table", null);
                table.AddTBComponent("SceneToggle");
                break;
        }
    }

    /// <summary>Runs frames in real time for the given seconds.</summary>
    public void Run(float seconds)
    {
        DateTime end = DateTime.UtcNow.AddSeconds(seconds);
        DateTime last = DateTime.UtcNow;
        // A do-while runs at least one frame, so Run(0f) advances exactly one frame. Each frame is
        // given the real time since the previous one. For example, Run(0.1f) with 15 ms sleeps
        // gives about six or seven frames of roughly 0.015 s each. The loop stops early once
        // Engine.QuitRequested is set.
        do
        {
            System.Threading.Thread.Sleep(15);
            DateTime now = DateTime.UtcNow;
            Engine.Frame((float)(now - last).TotalSeconds);
            last = now;
        }
        while (DateTime.UtcNow < end && !Engine.QuitRequested);
    }

    private void Print(string line)
    {
        Console.WriteLine(line);
    }

    /// <summary>An object by a path from a scene root, else by a view-model key of an open screen, else by name.</summary>
    public GameObject Find(string path)
    {
        // First pass matches a root by its exact name, or a root name followed by "/" with the
        // rest resolved by Transform.Find. For example, "UIRoot/MainUI" checks root UIRoot for
        // child MainUI. A miss falls through to the later passes.
        foreach (GameObject root in Engine.Roots())
        {
            if (root.name == path) return root;
            if (path.StartsWith(root.name + "/"))
            {
                Transform t = root.transform.Find(path.Substring(root.name.Length + 1));
                if (t != null) return t.gameObject;
            }
        }
        GameObject best = null;
        int bestOrder = int.MinValue;
        foreach (GameObject root in Engine.Roots())
        {
            foreach (TBViewModel vm in root.GetComponentsInChildren<TBViewModel>())
            {
                GameObject go;
                // !go catches destroyed objects through Unity's null check. Inactive objects are
                // skipped as well.
                if (!vm.RegisterGameObjDict.TryGetValue(path, out go) || !go || !go.activeInHierarchy) continue;
                Canvas c = vm.GetComponent<Canvas>();
                int order = c == null ? 0 : c.sortingOrder;
                // The registered object under the highest Canvas sortingOrder wins, and a view
                // model without a Canvas counts as 0. Starting from int.MinValue means the first
                // hit is always taken. Because the test is >=, a tie goes to the later view model
                // in search order.
                if (order >= bestOrder) { best = go; bestOrder = order; }
            }
        }
        if (best != null) return best;
        foreach (GameObject root in Engine.Roots())
        {
            // Last resort is the first object with that exact name. GetComponentsInChildren
            // without includeInactive visits only active objects.
            foreach (Transform t in root.GetComponentsInChildren<Transform>())
            {
                if (t.name == path) return t.gameObject;
            }
        }
        return null;
    }

    private PointerEventData Pointer(GameObject go, Vector2 delta)
    {
        // A fresh event is built for each call. It aims press and drag at go and takes the
        // position from the current Input.mousePosition.
        return new PointerEventData { pointerPress = go, pointerDrag = go, position = Input.mousePosition, delta = delta };
    }

    /// <summary>Carries out one typed command; false for quit.</summary>
    public bool Command(string line)
    {
        // Splits at the first space only. For example, "type Name hello world" gives verb "type"
        // and rest "Name hello world".
        string[] parts = line.Trim().Split(new[] { ' ' }, 2);
        string verb = parts[0];
        string rest = parts.Length > 1 ? parts[1].Trim() : "";
        GameObject go;
        switch (verb)
        {
            case "":
            // Only a verb that is exactly "#" is a comment, as in "# note". "#note" falls to
            // unknown command. Blank lines and comments run no frames.
            case "#":
                return true;
            case "quit":
                return false;
            case "wait":
                // Returns without the extra 0.05 s that other commands run.
                Run(float.Parse(rest, CultureInfo.InvariantCulture));
                return !Engine.QuitRequested;
            case "click":
            case "press":
            case "release":
                // A missing object is reported by Need. The script then goes on without running
                // frames.
                if ((go = Need(rest)) == null) return true;
                // press sends down only, release sends up only, and click sends down, up and click
                // in that order. ExecuteHierarchy delivers each to the nearest handler on go or
                // its parents.
                if (verb != "release") ExecuteEvents.ExecuteHierarchy<IPointerDownHandler>(go, Pointer(go, Vector2.zero), (h, d) => h.OnPointerDown((PointerEventData)d));
                if (verb != "press") ExecuteEvents.ExecuteHierarchy<IPointerUpHandler>(go, Pointer(go, Vector2.zero), (h, d) => h.OnPointerUp((PointerEventData)d));
                if (verb == "click") ExecuteEvents.ExecuteHierarchy<IPointerClickHandler>(go, Pointer(go, Vector2.zero), (h, d) => h.OnPointerClick((PointerEventData)d));
                break;
            case "drag":
                string[] dv = rest.Split(' ');
                if ((go = Need(dv[0])) == null) return true;
                float value = float.Parse(dv[1], CultureInfo.InvariantCulture);
                Slider slider = go.GetComponent<Slider>();
                // On a Slider the number is set as its value, as in "drag Power 0.5". Otherwise it
                // is the x of a drag delta with an optional y, as in "drag Cue 10 -4", which gives
                // (10, -4).
                if (slider != null) slider.value = value;
                else
                {
                    Vector2 delta = new Vector2(value, dv.Length > 2 ? float.Parse(dv[2], CultureInfo.InvariantCulture) : 0);
                    ExecuteEvents.ExecuteHierarchy<IDragHandler>(go, Pointer(go, delta), (h, d) => h.OnDrag((PointerEventData)d));
                }
                break;
            case "type":
                string[] tv = rest.Split(new[] { ' ' }, 2);
                if ((go = Need(tv[0])) == null) return true;
                // The text is everything after the path, spaces included. Leaving it out clears
                // the field.
                go.GetComponent<InputField>().text = tv.Length > 1 ? tv[1] : "";
                break;
            case "touch":
            case "move":
                string[] xy = rest.Split(' ');
                // touch and move both place the pointer down at x y.
                Input.SetPointer(new Vector2(float.Parse(xy[0], CultureInfo.InvariantCulture), float.Parse(xy[1], CultureInfo.InvariantCulture)), true);
                break;
            case "lift":
                // Keeps the position and only releases the pointer.
                Input.SetPointer(Input.mousePosition, false);
                break;
            case "key":
                // Key names parse case-insensitively, so "key escape" gives KeyCode.Escape. UIKeys
                // names below must match case.
                Input.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), rest, true));
                break;
            case "open":
                UIManager.Ins.Open((UIKeys)Enum.Parse(typeof(UIKeys), rest));
                break;
            case "show":
                Show(rest);
                break;
            default:
                Print("unknown command: " + verb);
                break;
        }
        // Each command that acted then runs 0.05 s of frames so its effects settle before the next
        // line.
        Run(0.05f);
        return !Engine.QuitRequested;
    }

    private GameObject Need(string path)
    {
        GameObject go = Find(path);
        if (go == null) Print("no object: " + path);
        return go;
    }

    private void Show(string path)
    {
        if (path.Length > 0)
        {
            GameObject go = Need(path);
            if (go != null) Show(go.transform, 0);
        }
        else
        {
            // With no path, every root tree is listed, followed by the GUI lines drawn, each
            // prefixed "[gui]".
            foreach (GameObject root in Engine.Roots()) Show(root.transform, 0);
            foreach (string drawn in GUI.Drawn) Print("[gui] " + drawn);
        }
    }

    private void Show(Transform t, int depth)
    {
        // An inactive object ends the walk for its whole subtree.
        if (!t.gameObject.activeInHierarchy) return;
        // Two spaces per depth, then the name. The text is added in quotes, input in brackets,
        // slider value, sprite or texture name in angle brackets, and ball position to three
        // decimals. For example, a Text child at depth 1 prints as "  Label \"Ready\"".
        string line = new string(' ', depth * 2) + t.name;
        Text text = t.GetComponent<Text>();
        if (text != null && text.enabled) line += " \"" + text.text + "\"";
        InputField input = t.GetComponent<InputField>();
        if (input != null) line += " [" + input.text + "]";
        Slider slider = t.GetComponent<Slider>();
        if (slider != null) line += " value=" + slider.value.ToString(CultureInfo.InvariantCulture);
        Image image = t.GetComponent<Image>();
        if (image != null && image.sprite != null) line += " <" + image.sprite.name + ">";
        Renderer renderer = t.GetComponent<Renderer>();
        if (renderer != null && renderer.material.mainTexture != null) line += " <" + renderer.material.mainTexture.name + ">";
        if (t.GetComponent<BallController>() != null) line += string.Format(CultureInfo.InvariantCulture, " at ({0:F3}, {1:F3}, {2:F3})", t.position.x, t.position.y, t.position.z);
        Print(line);
        for (int i = 0; i < t.childCount; i++) Show(t.GetChild(i), depth + 1);
    }
}
