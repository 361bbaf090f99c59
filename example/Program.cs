// The start: the shortest console program that does Unity's part. It loads "MainMenu", builds each
// scene that LoadLevel asks for through Scenes, and reads commands from standard input, one a line,
// until the input ends or the game quits.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        // Builder has to be set first, because Load calls it at once to build the scene.
        Host.Builder = Scenes.Build;
        Host.Load("MainMenu");
        // Quit is checked before each read, so a command that quits the game ends the loop without
        // waiting for another line.
        for (string line; !Host.Quit && (line = Console.ReadLine()) != null;) Run(line);
    }

    public static void Run(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        try
        {
            // A missing word throws IndexOutOfRangeException and a bad number throws
            // FormatException; both are reported here, while any other exception still ends the
            // program.
            Do(words);
        }
        catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException)
        {
            Console.WriteLine("incomplete or bad command: " + line);
        }
        // The frame ends even after a bad command, so objects given to Destroy and a pending scene
        // load take effect after every line.
        Host.EndFrame();
    }

    static void Do(string[] w)
    {
        switch (w.FirstOrDefault())
        {
            case null:
                return;
            case "frames":
                // "frames 3" runs three frames; zero or a negative count runs none.
                for (int i = int.Parse(w[1]); i > 0; i--) Host.Frame();
                return;
            case "key":
                // The key is held only for the next frame, which clears Keys after its Updates.
                if (w[1] == "space") Host.Keys.Add(KeyCode.Space);
                else Console.WriteLine("unknown key " + w[1]);
                return;
            case "show":
                Show(w[1]);
                return;
            case "tap": case "click": case "enter": case "exit": case "hit": case "move":
                break;
            default:
                Console.WriteLine("unknown command " + w[0]);
                return;
        }
        GameObject target = Find(w[1]);
        if (target == null) return;
        switch (w[0])
        {
            case "tap":
                // A CanvasGroup that blocks no raycasts keeps the UI event from its object and children.
                if (Blocked(target.transform)) Console.WriteLine(w[1] + " takes no clicks");
                else if (!Host.Send(target, w[2])) Console.WriteLine(w[1] + " has no " + w[2]);
                break;
            case "click":
                // As in Unity, only an object with an enabled collider gets OnMouseDown; no line
                // is printed when none of its scripts has that method.
                if (Collider(target) != null) Host.Send(target, "OnMouseDown");
                break;
            case "hit":
                GameObject player = Find("Player");
                // Both sides need an enabled collider, and each gets a Collision that names the
                // other.
                Collider mine = player == null ? null : Collider(player), theirs = Collider(target);
                if (mine == null || theirs == null) break;
                Host.Send(player, "OnCollisionEnter", new Collision { collider = theirs, gameObject = target });
                Host.Send(target, "OnCollisionEnter", new Collision { collider = mine, gameObject = player });
                break;
            case "move":
                // Invariant culture, so "move Box 2.5 -1" reads 2.5 in any locale; z is kept.
                float x = float.Parse(w[2], CultureInfo.InvariantCulture), y = float.Parse(w[3], CultureInfo.InvariantCulture);
                target.transform.position = new Vector3(x, y, target.transform.position.z);
                break;
            default:
                // enter and exit: the third word names the other object, Player by default, so
                // "enter Door" sends OnTriggerEnter to Door with Player's first enabled collider;
                // both objects need one.
                GameObject other = Find(w.Length > 2 ? w[2] : "Player");
                Collider collider = other == null || Collider(target) == null ? null : Collider(other);
                if (collider != null) Host.Send(target, w[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit", collider);
                break;
        }
    }

    /// <summary>
    /// Checks the object and then each parent; ?. gives null when there is no CanvasGroup, and null
    /// is not false, so only a group that exists and blocks nothing stops the click.
    /// </summary>
    static bool Blocked(Transform t) => t != null && (t.GetComponent<CanvasGroup>()?.blocksRaycasts == false || Blocked(t.parent));

    static GameObject Find(string name)
    {
        GameObject o = GameObject.Find(name);
        if (o == null) Console.WriteLine("no active object " + name);
        return o;
    }

    static Collider Collider(GameObject o)
    {
        Collider c = o.GetComponents<Collider>().FirstOrDefault(k => k.enabled);
        if (c == null) Console.WriteLine(o.name + " has no enabled collider");
        return c;
    }

    // NAME, active or not, and a line for each component with its public fields and properties.
    static void Show(string name)
    {
        // Searches the whole list, so inactive objects are shown too, unlike Find; objects made
        // prefabs are no longer in it.
        GameObject o = Host.objects.FirstOrDefault(g => g.name == name);
        if (o == null)
        {
            Console.WriteLine("no object " + name);
            return;
        }
        Console.WriteLine(name + (o.activeInHierarchy ? " (active)" : " (inactive)") + " tag " + o.tag);
        foreach (Component c in o.GetComponents<Component>())
        {
            var fields = c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).Select(f => f.Name + "=" + Text(f.GetValue(c)));
            // Properties declared by Component and Object, such as transform and name, are left
            // out, and so are indexers, as GetValue would need their index.
            var properties = c.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.DeclaringType != typeof(Component) && p.DeclaringType != typeof(UnityEngine.Object) && p.GetIndexParameters().Length == 0)
                .Select(p => p.Name + "=" + Text(p.GetValue(c)));
            Console.WriteLine("  " + c.GetType().Name + ": " + string.Join(" ", fields.Concat(properties)));
        }
    }

    /// <summary>
    /// Strings are matched before IEnumerable, since a string is one too; an array of clips named
    /// throw1 and throw2 prints as [throw1, throw2].
    /// </summary>
    static string Text(object value) => value switch
    {
        null => "null",
        UnityEngine.Object o => o.name,
        string s => "\"" + s + "\"",
        IEnumerable e => "[" + string.Join(", ", e.Cast<object>().Select(Text)) + "]",
        _ => Convert.ToString(value, CultureInfo.InvariantCulture)
    };
}
