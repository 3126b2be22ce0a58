/*
 * Drives the game from typed commands and prints what the player would see. Boot opens the saves
 * and builds the scenes only once. Load and Command step the Engine frame by frame. Command hands
 * a line to Run, which either handles one of four built-in verbs (wait, key, touch, slide) or
 * splits the line into target, handler and optional integer for Press to call by reflection.
 * Screen renders the active UI and the camera's aim as text, with Look and Group folding runs of
 * array elements into single entries.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    /// <summary>
    /// Plays Unity's part: boots the game, runs frames, hands typed presses to the scripts'
    /// handlers and prints what a person would see.
    /// </summary>
    public static class Host
    {
        /// <summary>One frame of game time, a power of two so that time adds up exactly.</summary>
        public const float Frame = 1f / 32;

        /// <summary>
        /// Set after the first Boot, so later calls reopen the saves file but do not build the
        /// scenes and prefabs a second time.
        /// </summary>
        static bool booted;

        /// <summary>Reads the saves from prefsFile (kept in memory only when null), then boots once.</summary>
        public static void Boot(string prefsFile)
        {
            PlayerPrefs.Open(prefsFile);
            if (!booted)
                Scenes.Boot();
            booted = true;
        }

        /// <summary>Loads the scene and settles it.</summary>
        public static void Load(string scene)
        {
            Engine.LoadScene(scene);
            Settle();
        }

        /// <summary>Runs frames until the scene loaded last has had two: its Start, then the Start of what that made.</summary>
        static void Settle()
        {
            // If no scene was loaded and two frames have already passed, this loop runs no frame
            // at all.
            while (Engine.framesSinceLoad < 2)
                Engine.Step(Frame);
        }

        /// <summary>Runs one command, leaving a scene that it loaded settled; returns why it could not, or null.</summary>
        public static string Command(string line)
        {
            string error = Run(line);
            // Settling after every command, not only after Load, means a handler that loaded a
            // scene leaves it started before Screen reads it.
            Settle();
            return error;
        }

        static string Run(string line)
        {
            // Empty entries are dropped, so extra spaces do not shift the arguments. An empty line
            // leaves words empty, and words[0] then throws IndexOutOfRangeException, which the
            // catch below turns into "cannot read".
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            try
            {
                switch (words[0])
                {
                    case "wait":
                        Wait(float.Parse(words[1], CultureInfo.InvariantCulture));
                        return null;
                    case "key":
                        // The key is held for exactly one frame and then released, so each "key"
                        // command is a single press. A name that is not a KeyCode member makes
                        // Enum.Parse throw ArgumentException.
                        Engine.Keys.Add(Enum.Parse<KeyCode>(words[1]));
                        Engine.Step(Frame);
                        Engine.Keys.Clear();
                        return null;
                    case "touch":
                        // Reads x, y, dx, dy. With fewer than four numbers, v[...] throws
                        // IndexOutOfRangeException and the line is rejected as unreadable.
                        float[] v = words.Skip(1).Take(4).Select(w => float.Parse(w, CultureInfo.InvariantCulture)).ToArray();
                        Engine.Touches.Add(new Touch { position = new Vector2(v[0], v[1]), deltaPosition = new Vector2(v[2], v[3]) });
                        Engine.Step(Frame);
                        Engine.Touches.Clear();
                        return null;
                    case "slide":
                        Slider slider = GameObject.Find(words[1])?.GetComponent<Slider>();
                        if (slider == null)
                            return "nothing to slide: " + words[1];
                        slider.value = float.Parse(words[2], CultureInfo.InvariantCulture);
                        Engine.Step(Frame);
                        return null;
                }
            }
            catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException)
            {
                return "cannot read: " + line;
            }
            int? number = null;
            string press = line.Trim();
            // A trailing integer becomes the handler's argument: "LevelMenu_1.Select 3" gives
            // press "LevelMenu_1.Select" and number 3. A line of one word is never split this way.
            if (words.Length > 1 && int.TryParse(words[words.Length - 1], out int n))
            {
                number = n;
                press = press.Substring(0, press.LastIndexOf(' ')).Trim();
            }
            // The last dot divides target from handler, so "A.B.C" calls C on "A.B". A line with
            // no dot, or one that starts with a dot, is unknown.
            int dot = press.LastIndexOf('.');
            if (dot <= 0)
                return "unknown command: " + line;
            string error = Press(press.Substring(0, dot), press.Substring(dot + 1), number);
            Engine.EndCommand();
            Engine.Step(Frame);
            return error;
        }

        static void Wait(float seconds)
        {
            // Frames are rounded up so the wait covers at least the time asked for: 0.51 s is
            // 16.32 frames, which gives 17. The 1e-6 stops an exact multiple such as 0.5 s from
            // rising to 17 through float error. Zero or negative waits run no frames.
            for (int i = (int)Math.Ceiling(seconds / Frame - 1e-6); i > 0; i--)
                Engine.Step(Frame);
        }

        /// <summary>Calls handler, as a Button's OnClick does, on the active object called target or else on the active script of that type.</summary>
        static string Press(string target, string handler, int? number)
        {
            // An active object with that name wins. Only when there is none are scripts searched
            // by type name, and then only those on objects active in the hierarchy.
            GameObject go = GameObject.Find(target);
            IEnumerable<MonoBehaviour> scripts = go != null
                ? go.components.OfType<MonoBehaviour>()
                : Engine.components.OfType<MonoBehaviour>().Where(b => b.GetType().Name == target && b.gameObject.activeInHierarchy);
            // The number picks the overload: with it, only one-parameter methods match; without
            // it, only parameterless ones.
            object[] args = number.HasValue ? new object[] { number.Value } : new object[0];
            // The query is copied into a list before any handler runs, so the call does not happen
            // during an enumeration of live components. Only the first script with a matching
            // method is called.
            foreach (MonoBehaviour script in scripts.ToList())
            {
                MethodInfo m = script.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
                    .FirstOrDefault(x => x.Name == handler && x.GetParameters().Length == args.Length);
                if (m != null)
                {
                    Engine.Call(script, m, args);
                    return null;
                }
            }
            return "nothing to press: " + target + "." + handler + (number.HasValue ? " " + number : "");
        }

        /// <summary>Each active panel under a canvas with its labels, buttons, sliders and images, and what can be pressed.</summary>
        public static string Screen()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("== " + Engine.scenes[Application.loadedLevel].name + ", t=" + Time.time.ToString("0.00", CultureInfo.InvariantCulture) + "s ==");
            foreach (string name in new[] { "Canvas", "GamePlayUICanvas" })
            {
                GameObject canvas = GameObject.Find(name);
                if (canvas == null)
                    continue;
                // A direct child counts as a panel if it carries a game script, or if it has
                // children and is not a button. Every other active child is listed on the canvas
                // line itself.
                List<GameObject> panels = Active(canvas.transform).Where(c => Scripted(c) || c.transform.children.Count > 0 && !c.GetComponent<Button>()).ToList();
                sb.AppendLine(name + ": " + Group(Active(canvas.transform).Except(panels).Select(o => (o.name, Look(o))), "  "));
                sb.Append(Presses(new[] { canvas }, "  "));
                foreach (GameObject panel in panels)
                {
                    sb.AppendLine("  " + panel.name + ": " + Group(Elements(panel).Select(o => (o.name, Look(o))), "  "));
                    sb.Append(Presses(new[] { panel }.Concat(Elements(panel)), "    "));
                }
            }
            GameObject camera = GameObject.FindGameObjectWithTag("MainCamera");
            // Level 1 is PlayGame, the second scene that Scenes.Boot adds. The aim is reported
            // only there, by a ray through the screen centre.
            if (Application.loadedLevel == 1 && camera != null)
            {
                Ray ray = camera.GetComponent<Camera>().ScreenPointToRay(new Vector3(UnityEngine.Screen.width / 2, UnityEngine.Screen.height / 2, 0));
                RaycastHit hit;
                sb.AppendLine((Physics.Raycast(ray, out hit)
                    ? "aim: " + Root(hit.collider.transform).name + " " + hit.collider.tag + " at " + Vector3.Distance(ray.origin, hit.point).ToString("0.0", CultureInfo.InvariantCulture) + " m"
                    : "aim: nothing") + ", field of view " + camera.GetComponent<Camera>().fieldOfView.ToString("0.#", CultureInfo.InvariantCulture));
            }
            return sb.ToString();
        }

        static IEnumerable<GameObject> Active(Transform parent)
        {
            return parent.children.Select(c => c.gameObject).Where(o => o.activeInHierarchy);
        }

        /// <summary>The active objects under go, a button counting as one element.</summary>
        static IEnumerable<GameObject> Elements(GameObject go)
        {
            // Depth-first, with each child before its descendants. A button's own children are not
            // listed, because the button stands for them.
            foreach (GameObject child in Active(go.transform))
            {
                yield return child;
                if (!child.GetComponent<Button>())
                    foreach (GameObject o in Elements(child))
                        yield return o;
            }
        }

        static Transform Root(Transform t)
        {
            while (t.parent != null)
                t = t.parent;
            return t;
        }

        static bool Scripted(GameObject go)
        {
            // Graphic and Selectable cover the UI's own components such as Image, Text, Button and
            // Slider, so this tests for a game script.
            return go.components.Any(c => c is MonoBehaviour && !(c is Graphic) && !(c is Selectable));
        }

        static string Presses(IEnumerable<GameObject> objects, string indent)
        {
            // Lists only what a command can call: public methods declared on the script's own
            // type, excluding accessors and Start, taking only int parameters. A one-parameter
            // method shows as "Name n"; a name found on several scripts appears once.
            var lines = objects.Select(o => (o.name, handlers: o.components.OfType<MonoBehaviour>().Where(c => !(c is Graphic) && !(c is Selectable))
                .SelectMany(c => c.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                .Where(m => !m.IsSpecialName && m.Name != "Start" && m.GetParameters().All(p => p.ParameterType == typeof(int)))
                .Select(m => m.Name + (m.GetParameters().Length == 1 ? " n" : "")).Distinct().ToList()))
                .Where(l => l.handlers.Count > 0);
            string text = Group(lines.Select(l => (l.name, indent + "press {0}: " + string.Join(", ", l.handlers))), "\n");
            return text.Length == 0 ? "" : text + "\n";
        }

        /// <summary>Items of one look that stand next to each other in an array are shown once, as name[a..b].</summary>
        static string Group(IEnumerable<(string name, string look)> items, string separator)
        {
            List<string> shown = new List<string>();
            string lastBase = null, lastLook = null;
            int first = 0, last = -2;
            foreach ((string name, string look) in items)
            {
                Match m = Regex.Match(name, @"^(.*)\[(\d+)\]$");
                string baseName = m.Success ? m.Groups[1].Value : name;
                int index = m.Success ? int.Parse(m.Groups[2].Value) : -1;
                // An element joins the previous entry only if its base name and look match and its
                // index is one higher. btns[0], btns[1], btns[2] with the same look become
                // btns[0..2], while btns[0], btns[2] stay apart.
                if (m.Success && baseName == lastBase && look == lastLook && index == last + 1)
                {
                    last = index;
                    shown[shown.Count - 1] = look.Replace("{0}", baseName + "[" + first + ".." + last + "]");
                    continue;
                }
                shown.Add(look.Replace("{0}", name));
                lastBase = m.Success ? baseName : null;
                lastLook = look;
                first = last = index;
            }
            return string.Join(separator, shown);
        }

        static string Look(GameObject o)
        {
            const string label = "{0}";
            Button button = o.GetComponent<Button>();
            Image image = o.GetComponent<Image>();
            string sprite = image != null && image.sprite != null ? " " + image.sprite.name : "";
            // A button takes precedence over Text and Slider on the same object and shows its
            // sprite and whether it is interactable.
            if (button != null)
                return "[" + label + sprite + (button.interactable ? "" : " disabled") + "]";
            Text text = o.GetComponent<Text>();
            if (text != null)
                return label + "=\"" + text.text.Replace("\n", " / ") + "\"";
            Slider slider = o.GetComponent<Slider>();
            if (slider != null)
                return label + "=" + slider.value.ToString("0.##", CultureInfo.InvariantCulture);
            if (image != null && !image.color.Equals(Color.white))
                sprite += " " + image.color;
            return label + sprite;
        }
    }
}
