/*
 * Reads text lines that stand for the host app's events and turns each one into scene calls
 * followed by frames run through Host. Execute trims the line, skips blank lines and lines
 * starting with #, and passes the rest to Carry, which dispatches on the first word. tap and send
 * look objects up among the active ones, and show walks the hierarchy through Describe. Any
 * exception while a line is carried out is caught in Execute and printed as a single line, so the
 * run continues.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

/// <summary>
/// The host's events, one a line; after each event one frame runs.
///   send &lt;object&gt; &lt;method&gt; [argument]   the native app's UnitySendMessage
///   tap &lt;object&gt; | tap &lt;x&gt; &lt;y&gt;          a tap on that object's screen point, or on that point
///   touch &lt;phase&gt; &lt;x&gt; &lt;y&gt; &lt;dx&gt; &lt;dy&gt; ...  touches for one frame
///   frame [n]                          n more frames
///   show [object]                      the screen as text
/// A line that can't be carried out prints why, and nothing of it runs.
/// </summary>
public static class HostConsole
{
    public static void Execute(string line)
    {
        line = line.Trim();
        if (line.Length == 0 || line.StartsWith("#")) return;
        try
        {
            Carry(line);
        }
        catch (Exception e)
        {
            // A missing word makes a words[n] read throw IndexOutOfRangeException, as in "send
            // Api" with no method name; every other exception prints its own message.
            Console.WriteLine(e is IndexOutOfRangeException ? "too few words: " + line : e.Message);
        }
    }

    private static void Carry(string line)
    {
        // The limit of four keeps the send argument whole, spaces included: "send Api Show a b"
        // gives words[3] = "a b".
        string[] words = line.Split(new[] { ' ' }, 4, StringSplitOptions.RemoveEmptyEntries);
        switch (words[0])
        {
            case "send":
                GameObject target = GameObject.Find(words[1]);
                if (target == null) Console.WriteLine("no active object " + words[1]);
                else target.SendMessage(words[2], words.Length > 3 ? words[3] : null);
                Host.RunFrame();
                break;
            case "tap":
                // With two or more words after tap, the first two are read as x and y; a single
                // word is taken as an object name, so "tap 100" looks for an object named 100.
                Vector3 point = words.Length > 2 ? new Vector3(Number(words[1]), Number(words[2]), 0) : ScreenPointOf(words[1]);
                ((InputMouse)UnityEngine.Object.FindObjectOfType(typeof(InputMouse))).TransmitPoint(point);
                Host.RunFrame();
                break;
            case "touch":
                // touch splits the line again without the limit because it needs every value.
                // Values come in groups of five, and a trailing group of fewer than five is
                // ignored: seven values give one touch.
                string[] values = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Skip(1).ToArray();
                List<Touch> touches = new List<Touch>();
                for (int i = 0; i + 4 < values.Length; i += 5)
                {
                    TouchPhase phase;
                    // Enum.TryParse ignores case but also accepts a bare number such as 9, so
                    // IsDefined must reject values that are not a TouchPhase.
                    if (!Enum.TryParse(values[i], true, out phase) || !Enum.IsDefined(typeof(TouchPhase), phase))
                    {
                        throw new FormatException("unknown touch phase: " + values[i]);
                    }
                    touches.Add(new Touch
                    {
                        phase = phase,
                        position = new Vector2(Number(values[i + 1]), Number(values[i + 2])),
                        deltaPosition = new Vector2(Number(values[i + 3]), Number(values[i + 4]))
                    });
                }
                Host.SetTouches(touches.ToArray());
                Host.RunFrame();
                break;
            case "frame":
                int frames = 1;
                // With no count, one frame runs; a count of zero or less runs none.
                if (words.Length > 1 && !int.TryParse(words[1], out frames)) throw new FormatException("not a number: " + words[1]);
                for (int i = 0; i < frames; i++) Host.RunFrame();
                break;
            case "show":
                Console.Write(Show(words.Length > 1 ? words[1] : null));
                break;
            default:
                Console.WriteLine("unknown event: " + line);
                break;
        }
    }

    /// <summary>The active objects in the scene, or those whose name is given, with their subtree.</summary>
    public static IEnumerable<GameObject> ActiveObjects()
    {
        return Host.ActiveObjects();
    }

    /// <summary>The screen point, seen by the main camera, of the active object of that name that has a collider.</summary>
    public static Vector3 ScreenPointOf(string name)
    {
        // Only objects that have a Collider count, and the first one found wins; the centre of its
        // bounds is projected through Camera.main.
        Collider collider = ActiveObjects().Where(go => go.name == name)
            .Select(go => go.GetComponent<Collider>()).FirstOrDefault(c => c != null);
        if (collider == null) throw new ArgumentException("no active object " + name);
        return Camera.main.WorldToScreenPoint(collider.bounds.center);
    }

    public static string Show(string name)
    {
        StringBuilder text = new StringBuilder();
        // With no name, the walk starts from every root of Host; with a name, it starts at each
        // active object of that name, so duplicates each print their own subtree.
        IEnumerable<GameObject> tops = name == null ? Host.Roots : ActiveObjects().Where(go => go.name == name);
        foreach (GameObject top in tops) Describe(top, 0, text);
        return text.ToString();
    }

    private static void Describe(GameObject go, int depth, StringBuilder text)
    {
        // An inactive object is skipped together with its whole subtree, because its children are
        // reached only through this call.
        if (!go.activeSelf) return;
        Transform t = go.transform;
        text.Append(new string(' ', 2 * depth)).Append(go.name).Append(" tag=").Append(go.tag).Append(" pos=").Append(t.position);
        UILabel label = go.GetComponent<UILabel>();
        TextMesh mesh = go.GetComponent<TextMesh>();
        // A UILabel's text wins over a TextMesh's when both exist, just as a UITexture's texture
        // wins over the renderer's material below.
        if (label != null || mesh != null) text.Append(" text=").Append(label != null ? label.text : mesh.text);
        UITexture picture = go.GetComponent<UITexture>();
        Renderer renderer = go.GetComponent<Renderer>();
        Texture texture = picture != null ? picture.mainTexture : renderer != null ? renderer.material.mainTexture : null;
        if (texture != null) text.Append(" texture=").Append(texture.name);
        // Scale and rotation are printed only when they differ from their defaults, which keeps
        // most lines short.
        if (t.localScale != Vector3.one) text.Append(" scale=").Append(t.localScale);
        if (t.eulerAngles != Vector3.zero) text.Append(" rot=").Append(t.eulerAngles);
        Camera camera = go.GetComponent<Camera>();
        if (camera != null)
        {
            text.Append(" fov=").Append(camera.fieldOfView.ToString(CultureInfo.InvariantCulture))
                .Append(" ortho=").Append(camera.orthographicSize.ToString(CultureInfo.InvariantCulture))
                .Append(" rect=").Append(camera.rect);
        }
        text.AppendLine();
        foreach (Transform child in t) Describe(child.gameObject, depth + 1, text);
    }

    private static float Number(string text)
    {
        float value;
        // The invariant culture means "1.5" always reads as one and a half; a word that is not a
        // number throws FormatException, which Execute prints.
        if (!float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value)) throw new FormatException("not a number: " + text);
        return value;
    }
}
