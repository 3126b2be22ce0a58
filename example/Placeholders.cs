/*
 * Gives a freshly added script the object references a scene file would have supplied. For each
 * still-null serialized field of a listed engine type, or an array of one, Fill asks Make for a
 * blank object named after the field. Make returns a child GameObject, its transform, a component
 * on it, or a bare Sprite or AudioClip.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    /// <summary>
    /// Fills a script's serialized fields of engine types, as a scene file would, with blank
    /// placeholders named after the field: a child object with that component, or a blank asset.
    /// </summary>
    public static class Placeholders
    {
        /// <summary>
        /// Only fields of these types, or arrays of them, are filled; fields of any other type are
        /// left alone.
        /// </summary>
        static readonly Type[] engineTypes =
        {
            typeof(GameObject), typeof(Transform), typeof(RectTransform), typeof(Text), typeof(Image), typeof(Button),
            typeof(Slider), typeof(Camera), typeof(Animator), typeof(AudioSource), typeof(Sprite), typeof(AudioClip)
        };

        /// <summary>Adds the script to go and fills its empty fields; arrays get the sizes given by name.</summary>
        public static T Add<T>(GameObject go, params (string field, int size)[] arrays) where T : MonoBehaviour, new()
        {
            T script = go.AddComponent<T>();
            Fill(script, arrays);
            return script;
        }

        public static void Fill(MonoBehaviour script, params (string field, int size)[] arrays)
        {
            // Array sizes are looked up by field name. A name given twice makes ToDictionary throw
            // ArgumentException.
            Dictionary<string, int> sizes = arrays.ToDictionary(a => a.field, a => a.size);
            foreach (FieldInfo f in Serialized(script.GetType()))
            {
                // Fields that are already set are kept, so a caller can assign one field before
                // filling the rest.
                if (f.GetValue(script) != null)
                    continue;
                Type t = f.FieldType;
                if (t.IsArray && engineTypes.Contains(t.GetElementType()))
                {
                    // An array with no size given is created empty rather than left null. Its
                    // elements are named like "btns[0]", the form Host.Group folds into ranges.
                    Array items = Array.CreateInstance(t.GetElementType(), sizes.TryGetValue(f.Name, out int n) ? n : 0);
                    for (int i = 0; i < items.Length; i++)
                        items.SetValue(Make(t.GetElementType(), f.Name + "[" + i + "]", script.gameObject), i);
                    f.SetValue(script, items);
                }
                else if (engineTypes.Contains(t))
                    f.SetValue(script, Make(t, f.Name, script.gameObject));
            }
        }

        static IEnumerable<FieldInfo> Serialized(Type type)
        {
            // DeclaredOnly, combined with the walk up the base types, yields each field once,
            // including private [SerializeField] fields of base classes.
            for (Type t = type; t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (f.IsPublic || f.IsDefined(typeof(SerializeField)))
                        yield return f;
        }

        /// <summary>A blank placeholder of type t under parent; a UI child gets a RectTransform.</summary>
        public static object Make(Type t, string name, GameObject parent)
        {
            if (t == typeof(Sprite))
                return new Sprite { name = name };
            if (t == typeof(AudioClip))
                return new AudioClip { name = name };
            GameObject go = new GameObject(name);
            // The child gets a RectTransform if its parent already has one, or if the requested
            // type is a UI component or RectTransform itself.
            if (parent.transform is RectTransform || typeof(Graphic).IsAssignableFrom(t) || typeof(Selectable).IsAssignableFrom(t) || t == typeof(RectTransform))
                go.AddComponent<RectTransform>();
            go.transform.parent = parent.transform;
            if (t == typeof(GameObject))
                return go;
            if (typeof(Transform).IsAssignableFrom(t))
                return go.transform;
            if (t == typeof(Button))
                go.AddComponent<Image>();
            return typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(t).Invoke(go, null);
        }

        public static T Make<T>(string name, GameObject parent)
        {
            return (T)Make(typeof(T), name, parent);
        }
    }
}
