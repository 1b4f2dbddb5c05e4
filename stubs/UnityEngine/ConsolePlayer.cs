/*
 * The engine stand-in's player, in place of the engine's: it loads a scene that the host has built,
 * then reads commands from standard input, one a line, and runs one frame after each:
 *   show               every active object that shows something, one line each, by path; the
 *                      second and later siblings that share a name are Name[2], Name[3], ...
 *   click PATH         clicks the Button at PATH if it is active and interactable
 *   type PATH TEXT     sets the InputField's text; a frame passes as it is typed, then its
 *                      end-of-edit event fires
 *   key Escape         the key is down for the next frame
 *   wait SECONDS       frames for that long
 * Options: --seed N (Random.InitState), --version-code N (the installed version code, default 1),
 * --offline (no Internet connection). End of input or Application.Quit ends the program.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class ConsolePlayer
    {
        internal static List<KeyValuePair<MonoBehaviour, IEnumerator>> coroutines = new List<KeyValuePair<MonoBehaviour, IEnumerator>>();
        internal static List<Animator> closing = new List<Animator>();
        internal static List<Object> destroyed = new List<Object>();

        private static List<GameObject> scene;
        private static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

        public static void Run(string[] args, List<GameObject> roots)
        {
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--seed")
                {
                    Random.InitState(int.Parse(args[++i]));
                }
                else if (args[i] == "--version-code")
                {
                    AndroidJavaObject.versionCode = int.Parse(args[++i]);
                }
                else if (args[i] == "--offline")
                {
                    Application.offline = true;
                }
            }

            scene = roots;
            foreach (GameObject root in roots)
            {
                awaken(root);
            }

            string line;
            while (!Application.quitting && (line = Console.ReadLine()) != null)
            {
                Console.WriteLine("> " + line);
                int frames = command(line.Trim());
                for (int i = 0; i < frames && !Application.quitting; i++)
                {
                    frame();
                }
            }
        }

        /// <summary>
        /// Awake on every component of the object and its children that are active and have not
        /// had it; nothing before the scene is loaded.
        /// </summary>
        internal static void awaken(GameObject gameObject)
        {
            if (scene == null)
            {
                return;
            }
            foreach (Component component in gameObject.components.ToArray())
            {
                if (!component.awoken && gameObject.activeInHierarchy)
                {
                    component.awoken = true;
                    call(component, "Awake");
                }
            }
            foreach (Transform child in gameObject.transform.children.ToArray())
            {
                if (child.gameObject.activeInHierarchy)
                {
                    awaken(child.gameObject);
                }
            }
        }

        private static int command(string line)
        {
            string[] words = line.Split(' ', 2);
            string rest = words.Length > 1 ? words[1] : "";
            switch (words[0])
            {
                case "show":
                    foreach (GameObject root in scene)
                    {
                        show(root, root.name);
                    }
                    return 1;
                case "click":
                    click(rest);
                    return 1;
                case "type":
                    string[] pathAndText = rest.Split(' ', 2);
                    InputField field = find<InputField>(pathAndText[0]);
                    if (field != null)
                    {
                        field.text = pathAndText.Length > 1 ? pathAndText[1] : "";
                        frame();
                        field.onEndEdit.Invoke();
                    }
                    return 1;
                case "key":
                    KeyCode key;
                    if (Enum.TryParse(rest, out key))
                    {
                        Input.keyDown = key;
                    }
                    return 1;
                case "wait":
                    return (int)Math.Round(double.Parse(rest, System.Globalization.CultureInfo.InvariantCulture) / Time.deltaTime);
                default:
                    Console.WriteLine("unknown command: " + line);
                    return 0;
            }
        }

        private static T find<T>(string path)
        {
            string[] parts = path.Split('/', 2);
            GameObject root = scene.Find(gameObject => gameObject.name == parts[0]);
            Transform transform = root == null ? null : root.transform;
            foreach (string part in parts.Length > 1 ? parts[1].Split('/') : new string[0])
            {
                if (transform != null && part.Length > 0)
                {
                    transform = transform.children.Find(child => label(child) == part);
                }
            }
            T found = transform == null ? default(T) : transform.GetComponent<T>();
            if (found == null)
            {
                Console.WriteLine(path + ": no " + typeof(T).Name + " there");
            }
            return found;
        }

        private static void click(string path)
        {
            Button button = find<Button>(path);
            if (button == null)
            {
                return;
            }
            if (!button.gameObject.activeInHierarchy || !button.enabled)
            {
                Console.WriteLine(path + ": not active");
            }
            else if (!button.interactable)
            {
                Console.WriteLine(path + ": not interactable");
            }
            else
            {
                run(() =>
                {
                    button.onClick.Invoke();
                    return true;
                });
            }
        }

        private static void show(GameObject gameObject, string path)
        {
            if (!gameObject.activeInHierarchy)
            {
                return;
            }
            foreach (Component component in gameObject.components)
            {
                Text text = component as Text;
                Image image = component as Image;
                Button button = component as Button;
                AudioSource audio = component as AudioSource;
                if (text != null && text.enabled && text.text.Length > 0)
                {
                    Console.WriteLine(path + ": " + text.text.Replace("\n", "\\n"));
                }
                else if (image != null && image.enabled && image.sprite != null)
                {
                    Console.WriteLine(path + ": image " + image.sprite.name);
                }
                else if (button != null && !button.interactable)
                {
                    Console.WriteLine(path + ": button off");
                }
                else if (audio != null && (audio.isPlaying || audio.mute))
                {
                    Console.WriteLine(path + ":" + (audio.isPlaying ? " playing" : "") + (audio.mute ? " muted" : ""));
                }
            }
            foreach (Transform child in gameObject.transform.children)
            {
                show(child.gameObject, path + "/" + label(child));
            }
        }

        /// <summary>
        /// The child's name in a path; the second and later siblings that share it also get their
        /// position among those siblings: "Name[2]".
        /// </summary>
        private static string label(Transform child)
        {
            int position = child.parent.children.FindAll(sibling => sibling.name == child.name).IndexOf(child) + 1;
            return position > 1 ? child.name + "[" + position + "]" : child.name;
        }

        /// <summary>
        /// Close clips asked for before this frame end; then Start and Update for active, enabled
        /// behaviours in tree order; then one step of each coroutine; then what was destroyed goes.
        /// </summary>
        private static void frame()
        {
            List<Animator> closed = closing;
            closing = new List<Animator>();
            foreach (Animator animator in closed)
            {
                if (!animator.state && animator.enabled && animator.gameObject.activeInHierarchy)
                {
                    close(animator.gameObject);
                }
            }

            foreach (GameObject root in scene)
            {
                update(root);
            }

            foreach (KeyValuePair<MonoBehaviour, IEnumerator> coroutine in coroutines.ToArray())
            {
                if (coroutine.Key.gameObject.activeInHierarchy && !run(coroutine.Value.MoveNext))
                {
                    coroutines.Remove(coroutine);
                }
            }

            foreach (Object obj in destroyed)
            {
                if (obj is GameObject)
                {
                    ((GameObject)obj).transform.SetParent(null);
                }
                else
                {
                    ((Component)obj).gameObject.components.Remove((Component)obj);
                }
            }
            destroyed.Clear();

            Time.time += Time.deltaTime;
            Input.keyDown = null;
        }

        /// <summary>
        /// The end of the close clip: HideSilent is sent to the object's components, or the object
        /// is deactivated where none has it.
        /// </summary>
        private static void close(GameObject gameObject)
        {
            bool handled = false;
            foreach (Component component in gameObject.components.ToArray())
            {
                handled |= call(component, "HideSilent");
            }
            if (!handled)
            {
                gameObject.SetActive(false);
            }
        }

        private static void update(GameObject gameObject)
        {
            if (!gameObject.activeInHierarchy)
            {
                return;
            }
            foreach (Component component in gameObject.components.ToArray())
            {
                MonoBehaviour behaviour = component as MonoBehaviour;
                if (behaviour != null && behaviour.enabled && gameObject.activeInHierarchy)
                {
                    if (!behaviour.started)
                    {
                        behaviour.started = true;
                        call(behaviour, "Start");
                    }
                    call(behaviour, "Update");
                }
            }
            foreach (Transform child in gameObject.transform.children.ToArray())
            {
                update(child.gameObject);
            }
        }

        /// <summary>
        /// Calls the method of that name without parameters, private or public, in the class or
        /// its bases; false where there is none.
        /// </summary>
        private static bool call(Component component, string name)
        {
            string key = component.GetType().FullName + "." + name;
            MethodInfo method;
            if (!methods.TryGetValue(key, out method))
            {
                for (Type type = component.GetType(); type != null && method == null; type = type.BaseType)
                {
                    method = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                }
                methods[key] = method;
            }
            if (method != null)
            {
                run(() => method.Invoke(component, null) == null);
            }
            return method != null;
        }

        /// <summary>
        /// An exception in a script is written out and the game goes on, as in the engine.
        /// </summary>
        private static bool run(Func<bool> action)
        {
            try
            {
                return action();
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception is TargetInvocationException ? exception.InnerException : exception);
                return false;
            }
        }
    }
}
