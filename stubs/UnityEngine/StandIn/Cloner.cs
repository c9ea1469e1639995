// Instantiate for the stand-in engine: deep-clones a hierarchy with its components; the serialized
// field values are copied and references into the cloned hierarchy are pointed at the clones.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.StandIn
{
    internal static class Cloner
    {
        const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        static readonly Dictionary<Type, FieldInfo[]> fieldCache = new Dictionary<Type, FieldInfo[]>();

        // the fields Unity's serializer keeps: public, not static, readonly or [NonSerialized]
        internal static FieldInfo[] SerializedFields(Type type)
        {
            FieldInfo[] fields;
            if (fieldCache.TryGetValue(type, out fields)) return fields;
            var list = new List<FieldInfo>();
            bool engine = type.Assembly == typeof(Object).Assembly;
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(Object); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(Flags))
                {
                    if (f.IsInitOnly || f.IsLiteral || f.IsDefined(typeof(NonSerializedAttribute), false)) continue;
                    if (engine || f.IsPublic) list.Add(f);
                }
            fields = list.ToArray();
            fieldCache[type] = fields;
            return fields;
        }

        internal static Object Clone(Object original)
        {
            if (ReferenceEquals(original, null) || original.destroyed) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            if (source == null)
            {
                var copy = (Object)Activator.CreateInstance(original.GetType(), true);
                foreach (FieldInfo f in AllFields(original.GetType())) f.SetValue(copy, f.GetValue(original));
                copy.name = original.name + "(Clone)";
                return copy;
            }
            var map = new Dictionary<Object, Object>();
            var pairs = new List<KeyValuePair<Component, Component>>();
            GameObject clone = CopyTree(source, map, pairs);
            clone.name = source.name + "(Clone)";
            foreach (var p in pairs)
                foreach (FieldInfo f in SerializedFields(p.Key.GetType()))
                    f.SetValue(p.Value, Remap(f.GetValue(p.Key), map));
            foreach (var p in pairs)
            {
                p.Value.go = (GameObject)map[p.Key.go];
                if (p.Value is Behaviour b) b.enabledFlag = ((Behaviour)p.Key).enabledFlag;
            }
            // components appear on the new objects: Awake and OnEnable where active
            foreach (var p in pairs)
                if (!(p.Value is Transform) && p.Value.go.activeInHierarchy) Engine.ComponentAppeared(p.Value);
            if (original is Component oc) return map[oc];
            return clone;
        }

        static GameObject CopyTree(GameObject src, Dictionary<Object, Object> map, List<KeyValuePair<Component, Component>> pairs)
        {
            var g = new GameObject(src.name, src.placeholder, false, src.transform is RectTransform);
            g.tag = src.tag;
            g.layer = src.layer;
            g.activeSelfFlag = src.activeSelfFlag;
            map[src] = g;
            Transform st = src.transform, t = g.transform;
            map[st] = t;
            t.localPos = st.localPos; t.localRot = st.localRot; t.localScl = st.localScl;
            foreach (string n in st.childNamesSeen) t.childNamesSeen.Add(n);
            foreach (Component c in src.components)
            {
                if (c is Transform || c.destroyed) continue;
                var copy = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.go = g;
                g.components.Add(copy);
                Engine.Track(copy);
                map[c] = copy;
                pairs.Add(new KeyValuePair<Component, Component>(c, copy));
            }
            foreach (Transform child in st.children)
            {
                GameObject cg = CopyTree(child.go, map, pairs);
                cg.transform.parentTransform = t;
                t.children.Add(cg.transform);
            }
            return g;
        }

        static IEnumerable<FieldInfo> AllFields(Type type)
        {
            for (Type t = type; t != null && t != typeof(Object) && t != typeof(object); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(Flags)) if (!f.IsInitOnly) yield return f;
        }

        static object Remap(object value, Dictionary<Object, Object> map)
        {
            if (value is Object o)
            {
                Object m;
                return map.TryGetValue(o, out m) ? m : value;
            }
            if (value is Array a)
            {
                var copy = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++) copy.SetValue(Remap(a.GetValue(i), map), i);
                return copy;
            }
            if (value is IList list && value.GetType().IsGenericType && value.GetType().GetGenericTypeDefinition() == typeof(List<>))
            {
                var copy = (IList)Activator.CreateInstance(value.GetType());
                foreach (object item in list) copy.Add(Remap(item, map));
                return copy;
            }
            return value;
        }
    }
}
