// The start: plays the engine's part for the game's scripts. It reads commands from standard
// input, one a line, builds objects as a scene would, sets their fields as the inspector would,
// and hands in taps, keys, collisions and frames through the engine stand-in's player loop.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

static class Program
{
    /// <summary>
    /// TypeNamed searches this array in order, with the game's types first, so a game type that
    /// shares a short name with an engine type wins.
    /// </summary>
    static readonly Type[] types = typeof(LevelSelector).Assembly.GetExportedTypes()
        .Concat(typeof(GameObject).Assembly.GetExportedTypes()).ToArray();
    /// <summary>
    /// Holds placeholder assets from Parse, keyed by type name and word, so one word for one type
    /// always gives back the same object.
    /// </summary>
    static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

    static void Main()
    {
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            line = line.Trim();
            // Blank lines and lines starting with # are skipped as notes.
            if (line.Length == 0 || line.StartsWith("#"))
                continue;
            try
            {
                // Splits into at most three words: the command, the first argument and the rest of
                // the line, so "pref Title Big Win" stores the string "Big Win".
                Run(line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries));
            }
            catch (Exception e)
            {
                // A bad line prints one error and reading goes on; reflection wraps what a
                // property getter or setter throws, so the inner message is shown.
                Console.WriteLine("error: " + (e is TargetInvocationException ? e.InnerException : e).Message);
            }
        }
    }

    static void Run(string[] words)
    {
        // Gives argument i, or an error naming the command when the line is too short.
        string Word(int i) => i < words.Length ? words[i] : throw new ArgumentException("'" + words[0] + "' needs more words");
        switch (words[0])
        {
            case "go":
                new GameObject(Word(1)) { tag = words.Length > 2 ? words[2] : "Untagged" };
                break;
            case "add":
                Find(Word(1)).AddComponent(ComponentType(Word(2)));
                break;
            case "set":
                Member(Word(1), out object target, out MemberInfo member);
                // Setting a member of a struct reached by a path would change only a boxed copy,
                // so this is refused; set the whole struct instead, such as a Vector3 as "1,2,3".
                if (target != null && target.GetType().IsValueType)
                    throw new ArgumentException("a " + target.GetType().Name + " is set whole, not member by member");
                Type memberType = member is FieldInfo f ? f.FieldType : ((PropertyInfo)member).PropertyType;
                object value = Parse(Word(2), memberType);
                if (member is FieldInfo field)
                    field.SetValue(target, value);
                else
                    ((PropertyInfo)member).SetValue(target, value);
                break;
            case "get":
                Member(Word(1), out object owner, out MemberInfo read);
                Console.WriteLine(Word(1) + " = " + Show(Read(read, owner)));
                break;
            case "send":
                PlayerLoop.Send(Find(Word(1)), Word(2));
                break;
            case "hit":
                PlayerLoop.Collide(Find(Word(1)), Find(Word(2)));
                break;
            case "click":
                PlayerLoop.Tap(Number(Word(1)), Number(Word(2)));
                break;
            case "key":
                PlayerLoop.PressKey(Word(1));
                break;
            case "frames":
                PlayerLoop.RunFrames(int.Parse(Word(1), CultureInfo.InvariantCulture));
                break;
            case "pref":
                // Integer text is stored with SetInt and anything else with SetString: "5" gives
                // the int 5, and "5.0" the string "5.0".
                if (int.TryParse(Word(2), NumberStyles.Integer, CultureInfo.InvariantCulture, out int number))
                    PlayerPrefs.SetInt(Word(1), number);
                else
                    PlayerPrefs.SetString(Word(1), Word(2));
                break;
            case "prefs":
                foreach (var pref in PlayerLoop.SavedPrefs)
                    Console.WriteLine(pref.Key + " = " + pref.Value);
                break;
            case "objects":
                // Prints one line per object: its name, its tag in brackets, its own active flag
                // and its position with two decimals.
                foreach (GameObject o in PlayerLoop.Objects)
                    Console.WriteLine(o.name + " [" + o.tag + "] " + (o.activeSelf ? "active " : "inactive ") + o.transform.position);
                break;
            default:
                throw new ArgumentException("unknown command '" + words[0] + "'");
        }
    }

    /// <summary>
    /// Returns the first object with that exact name; later objects sharing the name cannot be
    /// reached.
    /// </summary>
    static GameObject Find(string name) =>
        PlayerLoop.Objects.FirstOrDefault(o => o.name == name) ?? throw new ArgumentException("no object named '" + name + "'");

    static Type TypeNamed(string name) =>
        types.FirstOrDefault(t => t.Name == name || t.FullName == name) ?? throw new ArgumentException("no type named '" + name + "'");

    static Type ComponentType(string name)
    {
        Type type = TypeNamed(name);
        return typeof(Component).IsAssignableFrom(type) ? type : throw new ArgumentException("'" + name + "' is not a component");
    }

    /// <summary>
    /// NAME.TYPE.MEMBER: a member of an object's component (or its GameObject or Transform), each
    /// further .MEMBER a member of the value before it; TYPE.MEMBER: a static member.
    /// </summary>
    static void Member(string path, out object target, out MemberInfo member)
    {
        string[] parts = path.Split('.');
        Type type;
        if (parts.Length >= 3)
        {
            GameObject go = Find(parts[0]);
            type = parts[1] == "GameObject" ? typeof(GameObject) : ComponentType(parts[1]);
            target = type == typeof(GameObject) ? go : go.GetComponent(type);
            if (target == null)
                throw new ArgumentException(parts[0] + " has no " + parts[1]);
        }
        else if (parts.Length == 2)
        {
            type = TypeNamed(parts[0]);
            target = null;
        }
        else
            throw new ArgumentException("'" + path + "' is not NAME.TYPE.MEMBER or TYPE.MEMBER");
        // Only public members are found; a null target means a static lookup, and FlattenHierarchy
        // lets it reach public statics of base classes.
        BindingFlags flags = BindingFlags.Public | BindingFlags.FlattenHierarchy | (target == null ? BindingFlags.Static : BindingFlags.Instance);
        // The first member is at index 1 for TYPE.MEMBER and at index 2 for NAME.TYPE.MEMBER. Each
        // later part is found on the runtime type of the value read so far, so for "A.B.c.d" the
        // value of c is read and d is returned with that value as its target.
        for (int i = Math.Min(parts.Length - 1, 2); ; i++)
        {
            member = (MemberInfo)type.GetField(parts[i], flags) ?? type.GetProperty(parts[i], flags)
                ?? throw new ArgumentException(type.Name + " has no member '" + parts[i] + "'");
            if (i == parts.Length - 1)
                return;
            target = Read(member, target);
            // A null value partway stops the walk and names the path so far, as in "A.B.c is
            // null".
            type = target?.GetType() ?? throw new ArgumentException(string.Join(".", parts, 0, i + 1) + " is null");
            flags = BindingFlags.Public | BindingFlags.FlattenHierarchy | BindingFlags.Instance;
        }
    }

    static object Read(MemberInfo member, object target) =>
        member is FieldInfo f ? f.GetValue(target) : ((PropertyInfo)member).GetValue(target);

    static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

    static object Parse(string text, Type type)
    {
        // The checks run in order: string or object members take the text whole, and enums parse
        // by name.
        if (type == typeof(string) || type == typeof(object))
            return text;
        if (type == typeof(bool))
            return bool.Parse(text);
        if (type.IsEnum)
            return Enum.Parse(type, text);
        // Numbers use the invariant culture, so the decimal point is ".".
        if (type.IsPrimitive)
            return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        if (type == typeof(GameObject))
            return Find(text);
        if (typeof(Component).IsAssignableFrom(type))
            return Find(text).GetComponent(type) ?? throw new ArgumentException(text + " has no " + type.Name);
        if (typeof(Object).IsAssignableFrom(type))
        {
            // An asset: a blank placeholder of that name, the same word giving the same asset.
            if (!assets.TryGetValue(type.Name + " " + text, out Object asset))
            {
                // This needs a public parameterless constructor, or CreateInstance throws and Main
                // prints the error.
                asset = (Object)Activator.CreateInstance(type);
                asset.name = text;
                assets[type.Name + " " + text] = asset;
            }
            return asset;
        }
        // Whatever is left is read as comma-separated numbers before the type is checked, so
        // non-numeric text for an unsupported type gives a format error, not "cannot set".
        float[] n = text.Split(',').Select(Number).ToArray();
        float At(int i, float otherwise) => i < n.Length ? n[i] : otherwise;
        // Missing z and w default to 0 and missing alpha to 1: "1,2" as a Vector3 is (1, 2, 0),
        // and "1,0,0" as a Color is (1, 0, 0, 1). Fewer than two numbers, or fewer than three for
        // a Color, throws.
        if (type == typeof(Vector2))
            return new Vector2(n[0], n[1]);
        if (type == typeof(Vector3))
            return new Vector3(n[0], n[1], At(2, 0));
        if (type == typeof(Vector4))
            return new Vector4(n[0], n[1], At(2, 0), At(3, 0));
        if (type == typeof(Color))
            return new Color(n[0], n[1], n[2], At(3, 1));
        throw new ArgumentException("cannot set a " + type.Name);
    }

    /// <summary>
    /// Booleans print in lower case and numbers in the invariant culture, so 0.5f shows as 0.5 on
    /// any locale; enums and everything else use ToString.
    /// </summary>
    static string Show(object value) => value switch
    {
        null => "null",
        bool b => b ? "true" : "false",
        IFormattable number when !(value is Enum) => number.ToString(null, CultureInfo.InvariantCulture),
        _ => value.ToString(),
    };
}
