using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;

/// <summary>
/// The host's part of a scene: engine scenes are not written, so the host builds the objects a
/// scene holds from a short description, one object per line or ';':
///   name: @x,y[,z] *sx,sy ^parent #tag ~alpha off SR !BC tk=message[>target] field=object TypeName ...
/// @ is the local position, * the scale, ^ the parent, # the tag, ~ the sprite's alpha (after SR),
/// off an inactive object. A type
/// token adds that component (SR, BC, AS, PS, An, Dr, CS and tk are short names; ! makes it disabled,
/// and a sprite renderer gets a blank placeholder sprite). tk adds a tk2dButton sending the message to
/// the target (the build's default target when none is named). field=object sets a public field on the
/// object's components to that object, or to its component of the field's type. Quotes hold spaces.
/// </summary>
public static class Stage
{
    static readonly Dictionary<string, string> shortNames = new Dictionary<string, string>
    {
        { "SR", "SpriteRenderer" }, { "BC", "BoxCollider" }, { "AS", "AudioSource" }, { "PS", "ParticleSystem" },
        { "An", "Animator" }, { "Dr", "Drag" }, { "CS", "ColliderScript" }, { "tk", "tk2dButton" },
    };

    public static Dictionary<string, GameObject> Build(string description, string defaultTarget = null)
    {
        var made = new Dictionary<string, GameObject>();
        var fields = new List<(GameObject, string, string)>();
        foreach (var line in description.Split('\n', ';').Select(l => l.Trim()).Where(l => l.Length > 0))
        {
            int colon = line.IndexOf(':');
            var name = line.Substring(0, colon).Trim();
            var go = made[name] = new GameObject(name);
            foreach (Match m in Regex.Matches(line.Substring(colon + 1), @"[^\s']*'[^']*'|\S+"))
            {
                var token = m.Value.Replace("'", "");
                var rest = token.Substring(1);
                if (token[0] == '@') go.transform.localPosition = Vector(rest);
                else if (token[0] == '*') go.transform.localScale = Vector(rest + ",1");
                else if (token[0] == '^') go.transform.parent = made[rest].transform;
                else if (token[0] == '#') go.tag = rest;
                else if (token[0] == '~') go.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, Number(rest));
                else if (token == "off") go.SetActive(false);
                else if (token.Contains('=') && !token.TrimStart('!').StartsWith("tk="))
                    fields.Add((go, token.Substring(0, token.IndexOf('=')), token.Substring(token.IndexOf('=') + 1)));
                else Add(go, token, defaultTarget, fields);
            }
        }
        foreach (var (go, field, value) in fields)
            foreach (var c in go.GetComponents<Component>())
            {
                var f = c.GetType().GetField(field);
                if (f == null) continue;
                var target = made[value];
                f.SetValue(c, f.FieldType == typeof(GameObject) ? target : target.GetComponents<Component>().First(f.FieldType.IsInstanceOfType));
            }
        return made;
    }

    static void Add(GameObject go, string token, string defaultTarget, List<(GameObject, string, string)> fields)
    {
        bool disabled = token.StartsWith("!");
        var parts = token.TrimStart('!').Split('=');
        string typeName;
        if (!shortNames.TryGetValue(parts[0], out typeName)) typeName = parts[0];
        var type = typeof(Main).Assembly.GetTypes().First(t => t.Name == typeName);
        var c = go.GetComponents<Component>().FirstOrDefault(type.IsInstanceOfType) ?? go.AddComponent(type);
        if (c is SpriteRenderer sr) sr.sprite = new Sprite();
        if (c is tk2dButton button)
        {
            var message = parts[1].Split('>');
            button.messageName = message[0];
            fields.Add((go, "targetObject", message.Length > 1 ? message[1] : defaultTarget));
        }
        if (disabled) type.GetProperty("enabled").SetValue(c, false);
    }

    static float Number(string text) { return float.Parse(text, System.Globalization.CultureInfo.InvariantCulture); }

    static Vector3 Vector(string text)
    {
        var n = text.Split(',').Select(Number).ToArray();
        return new Vector3(n[0], n[1], n.Length > 2 ? n[2] : 0f);
    }
}
