/*
 * Splits each typed line into words and dispatches on the first one. A recognized command queues
 * input, a deferred action or a collision with Engine, then runs one Engine.Frame. The frames and
 * show commands do their own work and return. A case whose guard fails, such as press with one
 * number, drops to the default branch and prints the unknown-command line. Click and Hit print
 * their own failures and return false, so Run skips the frame and a typo does not advance the
 * game.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Turns the player's typed commands into touches, keys, button presses and collisions. Each
/// command but show applies to the next frame and runs that one frame.
/// </summary>
public static class Commands
{
    public static void Run(string line)
    {
        // RemoveEmptyEntries collapses runs of spaces, so "press  1   2" still yields exactly
        // three words and passes the Point guard.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        // The rest is rejoined with single spaces for key and hit, so "hit Moving  block" looks up
        // "Moving block".
        string rest = string.Join(" ", words.Skip(1));
        switch (words[0])
        {
            // A count of zero or less runs no frame, and a count that is not an integer falls to
            // the default branch.
            case "frames" when words.Length == 2 && int.TryParse(words[1], out int count):
                for (int i = 0; i < count; i++) Engine.Frame();
                return;
            case "press" when Point(words, out float x, out float y):
                Engine.Press(x, y);
                break;
            case "drag" when Point(words, out float x, out float y):
                Engine.Drag(x, y);
                break;
            case "release" when words.Length == 1:
                Engine.Release();
                break;
            // The whole rest is parsed, so "key Space" matches but "key Space extra" fails the
            // guard and is reported as unknown.
            case "key" when Enum.TryParse(rest, out KeyCode key):
                Engine.Key(key);
                break;
            case "click" when words.Length > 1:
                // Returning here skips the frame at the end of Run when no object, button or
                // method was found.
                if (!Click(words.Skip(1).ToArray())) return;
                break;
            case "hit" when words.Length > 1:
                if (!Hit(rest)) return;
                break;
            case "show" when words.Length == 1:
                Show();
                return;
            default:
                Console.WriteLine("Unknown command: " + line);
                return;
        }
        // Reached only through break, so whatever was queued above is taken up by this one frame.
        Engine.Frame();
    }

    /// <summary>The object of that name; a typed name also finds one whose name ends in a space.</summary>
    public static GameObject Find(string name)
    {
        // The fallback trims the stored names but not the typed one, so "Teleporting Target block"
        // finds the object that Scenes builds as "Teleporting Target block ".
        return GameObject.Find(name) ?? Engine.Objects.FirstOrDefault(o => o.name.TrimEnd() == name);
    }

    static bool Point(string[] words, out float x, out float y)
    {
        // Both out values must be set on every path. The invariant culture makes "1.5" parse with
        // a dot whatever the machine's locale.
        x = y = 0;
        return words.Length == 3 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out x)
            && float.TryParse(words[2], NumberStyles.Float, CultureInfo.InvariantCulture, out y);
    }

    /// <summary>`click OBJECT` presses the Button on OBJECT; `click OBJECT METHOD [TEXT]` calls a public method of its scripts.</summary>
    static bool Click(string[] words)
    {
        // Prefixes are tried longest first. "click Pause panel Show" tries "Pause panel Show",
        // then "Pause panel" with method Show, so an object name with spaces wins over splitting
        // off a method name.
        for (int named = words.Length; named > 0; named--)
        {
            GameObject target = Find(string.Join(" ", words.Take(named)));
            if (target == null) continue;
            if (named == words.Length)
            {
                Button button = target.GetComponent<Button>();
                if (button == null) Console.WriteLine(target.name + " has no button");
                else Engine.Do(button.onClick.Invoke);
                return button != null;
            }
            // Everything after the method name becomes one string argument, so "click X SetName
            // hello world" passes "hello world". With nothing after the method name, only
            // parameterless methods match.
            object[] args = words.Length > named + 1 ? new object[] { string.Join(" ", words.Skip(named + 1)) } : new object[0];
            foreach (MonoBehaviour script in target.GetComponents<MonoBehaviour>())
            {
                // Matches on name and parameter count only. If the single parameter is not a
                // string, Invoke throws inside the deferred action, and Engine prints the
                // exception in that frame.
                MethodInfo method = script.GetType().GetMethods().FirstOrDefault(m => m.Name == words[named] && m.GetParameters().Length == args.Length);
                if (method == null) continue;
                Engine.Do(() =>
                {
                    object result = method.Invoke(script, args);
                    if (method.ReturnType != typeof(void)) Console.WriteLine(method.Name + " -> " + result);
                });
                return true;
            }
            // Once a prefix names an object, shorter prefixes are not tried.
            Console.WriteLine(target.name + " has no method " + words[named]);
            return false;
        }
        Console.WriteLine("Unknown object: " + string.Join(" ", words));
        return false;
    }

    /// <summary>The ball and OBJECT collide.</summary>
    static bool Hit(string name)
    {
        GameObject ball = Find("Ball"), other = Find(name);
        if (ball == null || other == null)
        {
            Console.WriteLine("Unknown object: " + (ball == null ? "Ball" : name));
            return false;
        }
        // Collide queues OnCollisionEnter2D for both sides in the next frame. An object with no
        // BoxCollider2D counts as solid.
        if (Engine.Collide(ball, other)) return true;
        Console.WriteLine(other.name + " cannot be hit now: its collider is off or of no width");
        return false;
    }

    static void Show()
    {
        Scene scene = SceneManager.GetActiveScene();
        Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "scene {0}, time scale {1}, volume {2}", scene.name, Time.timeScale, AudioListener.volume));
        foreach (GameObject o in Engine.Objects)
        {
            Transform t = o.transform;
            Text text = o.GetComponent<Text>();
            SpriteRenderer sprite = o.GetComponent<SpriteRenderer>();
            string line = o.name + " at " + t.position + ", scale " + t.localScale;
            if (sprite != null) line += ", sprite " + (sprite.enabled ? "shows" : "hidden");
            // The length is printed only for a sprite with a nonzero width.
            if (sprite != null && sprite.size.x != 0) line += string.Format(CultureInfo.InvariantCulture, ", length {0:F2}", sprite.size.x);
            // For a rotation about z alone, the quaternion has z = sin(θ/2) and w = cos(θ/2), so
            // 2·atan2(z, w) recovers θ. For example, z = w ≈ 0.7071 prints angle 90.0.
            if (t.rotation.z != 0) line += string.Format(CultureInfo.InvariantCulture, ", angle {0:F1}", 2 * Math.Atan2(t.rotation.z, t.rotation.w) * 180 / Math.PI);
            if (text != null) line += ", text \"" + text.text + "\"";
            Console.WriteLine(line);
        }
    }
}
