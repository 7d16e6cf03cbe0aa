// Does Unity's part for the game's scripts: makes the scene's objects, wires their fields, sends
// taps and contacts, and runs frames through the Unity stand-in's one frame loop (UnityEngine.Engine).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace play
{
    /// <summary>
    /// Host.Host turns one-line commands into scene changes, taps, contacts, waits and printed
    /// state; a command it cannot carry out is refused with a reason, and the commands after it
    /// still run.
    /// </summary>
    public class Host
    {
        /// <summary>The scene's objects by name, placeholders as NAME.field.</summary>
        public readonly Dictionary<string, GameObject> scene = new Dictionary<string, GameObject>();
        /// <summary>The commands it could not follow.</summary>
        public readonly List<string> refused = new List<string>();
        /// <summary>
        /// Host writes two things here and nowhere else: each refusal, as a line starting with "!
        /// ", and every line Show prints.
        /// </summary>
        readonly TextWriter output;
        readonly Dictionary<string, Type> types = new Dictionary<string, Type>();

        public Host(TextWriter output)
        {
            this.output = output;
            // Engine keeps static state that every Host shares, and each new GameObject adds
            // itself to Engine.objects, so the engine is reset before this host makes anything.
            Engine.Reset();
            // Abstract types are skipped because AddComponent creates components through
            // Activator. When the two assemblies share a type name, the entry from GameObject's
            // assembly, filled in second, overwrites the game's.
            foreach (Assembly a in new[] { typeof(gamecontroll).Assembly, typeof(GameObject).Assembly })
                foreach (Type t in a.GetTypes())
                    if (typeof(Component).IsAssignableFrom(t) && !t.IsAbstract) types[t.Name] = t;
        }

        public void Run(string line)
        {
            // Words are split on single spaces and empty entries are dropped. So "add gc
            // gamecontroll tag gc" gives add, gc, gamecontroll, tag, gc. A word count that fits no
            // command below is refused as unknown.
            string[] w = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (w.Length == 0) return;
            try
            {
                // The tag is used only when the fourth word is exactly tag and a fifth word
                // follows. For set, the remaining words are rejoined with single spaces and the
                // surrounding quotes are stripped, so set x.t "Hi  there" stores Hi there.
                if (w[0] == "add" && w.Length >= 3) Add(w[1], w[2].Split(','), w.Length >= 5 && w[3] == "tag" ? w[4] : null);
                else if (w[0] == "link" && w.Length == 3) Link(w[1], Object(w[2]));
                else if (w[0] == "set" && w.Length >= 3) Set(w[1], string.Join(" ", w.Skip(2)).Trim('"'));
                else if (w[0] == "on" && w.Length == 2) Object(w[1]).SetActive(true);
                else if (w[0] == "off" && w.Length == 2) Object(w[1]).SetActive(false);
                else if (w[0] == "tap" && w.Length == 2) Tap(w[1]);
                else if (w[0] == "touch" && w.Length == 3) Contact(w[1], w[2], "OnTriggerEnter");
                else if (w[0] == "leave" && w.Length == 3) Contact(w[1], w[2], "OnTriggerExit");
                else if (w[0] == "wait" && w.Length == 2) Engine.Run(float.Parse(w[1], CultureInfo.InvariantCulture));
                else if (w[0] == "show" && w.Length == 2) Show(w[1]);
                else Refuse("unknown command: " + line.Trim());
            }
            catch (Refused) { }
            catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException)
            {
                // A number that wait or set cannot parse surfaces as one of these three exceptions
                // and becomes a single refusal. Any other exception is not caught and reaches the
                // caller.
                Refuse("not a value: " + line.Trim());
            }
        }

        /// <summary>
        /// Refused is thrown only after Refuse has recorded the reason, to abandon the rest of a
        /// command. Run swallows it silently so the reason is not reported twice.
        /// </summary>
        class Refused : Exception { }

        void Refuse(string why)
        {
            refused.Add(why);
            output.WriteLine("! " + why);
        }

        /// <summary>
        /// Looks up an object or placeholder by its scene name. An unknown name is recorded and
        /// aborts the whole command.
        /// </summary>
        GameObject Object(string name)
        {
            if (scene.TryGetValue(name, out GameObject go)) return go;
            Refuse("no object " + name);
            throw new Refused();
        }

        public void Add(string name, string[] typeNames, string tag)
        {
            GameObject go = new GameObject(name);
            // Attach wakes a component only on an active object. While this object is inactive,
            // its components stay unwoken until the SetActive(true) below, when their reference
            // fields are already filled.
            go.SetActive(false);
            if (tag != null) go.tag = tag;
            scene[name] = go;
            foreach (string typeName in typeNames.Append("Animator"))
            {
                if (!types.TryGetValue(typeName, out Type t)) { Refuse("no type " + typeName); continue; }
                // Animator is appended to every list but is added only when the object has none
                // yet. Any other type is added each time it is named, so add x a,a gives two a
                // components.
                if (go.GetComponent(t) == null || t != typeof(Animator)) go.AddComponent(t);
            }
            foreach (Component c in go.GetComponents())
                foreach (FieldInfo f in Fields(c))
                {
                    // Fields that a script's own initialisers already set are kept. Only null
                    // fields of the four handled types get placeholders.
                    if (f.GetValue(c) != null) continue;
                    // A GameObject placeholder, such as load.selectscreen, starts off, so a test
                    // can see a script turn it on. Transform and text placeholders start on.
                    if (f.FieldType == typeof(GameObject)) f.SetValue(c, Placeholder(name + "." + f.Name, false));
                    if (f.FieldType == typeof(Transform)) f.SetValue(c, Placeholder(name + "." + f.Name, true).transform);
                    if (f.FieldType == typeof(Text) || f.FieldType == typeof(TextMeshProUGUI))
                        f.SetValue(c, Placeholder(name + "." + f.Name, true).AddComponent(f.FieldType));
                }
            go.SetActive(true);
        }

        GameObject Placeholder(string name, bool active)
        {
            GameObject go = new GameObject(name);
            go.SetActive(active);
            // Registering the placeholder under NAME.field lets on, off, link and show reach it by
            // that name. Reusing a name replaces the earlier entry.
            scene[name] = go;
            return go;
        }

        static IEnumerable<FieldInfo> Fields(Component c)
        {
            // Returns public instance fields only, minus the name declared on UnityEngine.Object.
            // So Add fills, and Show prints, just a script's own public fields and those it
            // inherits from its own base classes.
            return c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => f.DeclaringType != typeof(UnityEngine.Object));
        }

        // NAME.field or NAME.Type.field: the component that has that member, and the member's name.
        (Component, string) Member(string path, Func<Type, string, bool> has)
        {
            // The last dot splits off the member: lc.money gives owner lc and member money.
            int dot = path.LastIndexOf('.');
            if (dot < 0) { Refuse("not NAME.member: " + path); throw new Refused(); }
            string member = path.Substring(dot + 1);
            string owner = path.Substring(0, dot);
            string typeName = null;
            // A dotted owner that is not a scene name is read as NAME.Type, so lc.levelcheck.money
            // looks only at levelcheck on lc. A placeholder name such as load.selectscreen is
            // matched as an owner first.
            if (!scene.ContainsKey(owner) && owner.Contains('.'))
            {
                typeName = owner.Substring(owner.LastIndexOf('.') + 1);
                owner = owner.Substring(0, owner.LastIndexOf('.'));
            }
            // The first component in attach order wins if its type passes both the type filter and
            // has. Transform is always first in that order.
            foreach (Component c in Object(owner).GetComponents())
                if ((typeName == null || c.GetType().Name == typeName) && has(c.GetType(), member)) return (c, member);
            Refuse("no " + member + " on " + path.Substring(0, dot));
            throw new Refused();
        }

        public void Link(string path, GameObject other)
        {
            (Component c, string name) = Member(path, (t, n) => t.GetField(n) != null);
            FieldInfo f = c.GetType().GetField(name);
            object value = other;
            // A Transform field takes the other object's transform and a GameObject field takes
            // the object itself. Any other field type takes the other object's component of that
            // exact type. With no such component, the field is left unchanged.
            if (f.FieldType == typeof(Transform)) value = other.transform;
            else if (f.FieldType != typeof(GameObject)) value = other.GetComponent(f.FieldType);
            if (value == null) { Refuse(other.name + " has no " + f.FieldType.Name); return; }
            f.SetValue(c, value);
        }

        public void Set(string path, string text)
        {
            (Component c, string name) = Member(path, (t, n) => t.GetField(n) != null);
            FieldInfo f = c.GetType().GetField(name);
            // Convert.ChangeType with the invariant culture parses the text into the field's type.
            // So set gc.slaycount 7 stores the int 7, and 1.5 reads with a dot whatever the
            // machine's culture.
            f.SetValue(c, Convert.ChangeType(text, f.FieldType, CultureInfo.InvariantCulture));
        }

        public void Tap(string path)
        {
            (Component c, string name) = Member(path, (t, n) => t.GetMethod(n, Type.EmptyTypes) != null);
            // The call is bracketed by Engine.Starts and Engine.EndOfFrame, the same bracket
            // Contact uses, outside any wait.
            Engine.Starts();
            Engine.Send(c, name);
            Engine.EndOfFrame();
        }

        public void Contact(string name, string tag, string message)
        {
            GameObject target = Object(name);
            // The other side is a throwaway object named and tagged with the given tag. It stays
            // inactive, so FindWithTag, which skips inactive objects, never returns it in place of
            // a scene object with that tag.
            GameObject other = new GameObject(tag);
            other.SetActive(false);
            other.tag = tag;
            Collider collider = other.AddComponent<Collider>();
            Engine.Starts();
            Engine.Send(target, message, collider);
            UnityEngine.Object.Destroy(other);
            Engine.EndOfFrame();
        }

        public void Show(string name)
        {
            GameObject go = Object(name);
            // A destroyed object compares equal to null through Object's operator, so it prints as
            // destroyed even though the scene still holds it.
            output.WriteLine(name + ": " + (go == null ? "destroyed" : go.activeSelf ? "on" : "off"));
            foreach (Component c in go.GetComponents())
            {
                if (c is Transform) continue;
                Animator anim = c as Animator;
                if (anim != null)
                {
                    if (anim.triggers.Count > 0) output.WriteLine("  triggers: " + string.Join(", ", anim.triggers));
                    // Triggers are cleared once printed, so each show lists only the triggers set
                    // since the previous show.
                    anim.triggers.Clear();
                    continue;
                }
                foreach (FieldInfo f in Fields(c))
                {
                    string value = Value(f.GetValue(c), f.FieldType);
                    if (value != null) output.WriteLine("  " + c.GetType().Name + "." + f.Name + " = " + value);
                }
            }
        }

        static string Value(object v, Type type)
        {
            // Strings print quoted, with a null string shown as null. Numbers use the invariant
            // culture, so 0.5f prints 0.5. Any type not handled here gives null and is not
            // printed.
            if (type == typeof(string)) return v == null ? "null" : "\"" + v + "\"";
            if (type.IsPrimitive) return Convert.ToString(v, CultureInfo.InvariantCulture);
            if (type == typeof(GameObject)) return v == null ? "none" : ((GameObject)v).activeSelf ? "on" : "off";
            if (type == typeof(Text)) return v == null ? "none" : "\"" + ((Text)v).text + "\"";
            if (type == typeof(TextMeshProUGUI)) return v == null ? "none" : "\"" + ((TextMeshProUGUI)v).text + "\"";
            return null;
        }
    }
}
