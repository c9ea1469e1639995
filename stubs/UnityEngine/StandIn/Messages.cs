// The stand-in engine's messages: methods found by name on the most-derived class that declares them
// (private and inherited included), SendMessage, coroutines and Invoke.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.StandIn
{
    internal static class Messages
    {
        const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        static readonly Dictionary<string, MethodInfo[]> cache = new Dictionary<string, MethodInfo[]>();

        // every method of that name on the most-derived class that declares one
        static MethodInfo[] Candidates(Type type, string name)
        {
            string key = type.AssemblyQualifiedName + "|" + name;
            MethodInfo[] found;
            if (cache.TryGetValue(key, out found)) return found;
            found = new MethodInfo[0];
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
            {
                var ms = t.GetMethods(Flags).Where(m => m.Name == name && !m.IsGenericMethodDefinition).ToArray();
                if (ms.Length > 0) { found = ms; break; }
            }
            cache[key] = found;
            return found;
        }

        internal static MethodInfo FindMethod(Type type, string name) { return Candidates(type, name).FirstOrDefault(); }

        static MethodInfo Pick(MethodInfo[] ms, object arg, bool hasArg)
        {
            if (ms.Length == 0) return null;
            if (hasArg)
            {
                foreach (MethodInfo m in ms)
                {
                    var ps = m.GetParameters();
                    if (ps.Length >= 1 && Accepts(ps[0].ParameterType, arg)) return m;
                }
            }
            return ms.FirstOrDefault(m => m.GetParameters().Length == 0) ?? ms[0];
        }

        static bool Accepts(Type p, object arg)
        {
            if (arg == null) return !p.IsValueType;
            if (p.IsInstanceOfType(arg)) return true;
            return IsNumber(p) && IsNumber(arg.GetType());
        }
        static bool IsNumber(Type t) { return t == typeof(int) || t == typeof(float) || t == typeof(double) || t == typeof(long) || t == typeof(short); }

        internal static object Convert(object arg, Type p)
        {
            if (arg == null) return p.IsValueType ? Activator.CreateInstance(p) : null;
            if (p.IsInstanceOfType(arg)) return arg;
            if (IsNumber(p) && IsNumber(arg.GetType())) return System.Convert.ChangeType(arg, p);
            if (p.IsEnum && arg is string s) return Enum.Parse(p, s);
            return System.Convert.ChangeType(arg, p);
        }

        /// <summary>Calls m on target; a method without parameters is called even when an argument is given.</summary>
        internal static object Call(Object target, MethodInfo m, object arg, bool hasArg)
        {
            var ps = m.GetParameters();
            var args = new object[ps.Length];
            for (int i = 0; i < ps.Length; i++)
                args[i] = i == 0 && hasArg ? Convert(arg, ps[0].ParameterType)
                    : ps[i].HasDefaultValue ? ps[i].DefaultValue : Convert(null, ps[i].ParameterType);
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException e) { Engine.ScriptError(e, target); return null; }
        }

        /// <summary>A message of the engine's (Awake, Start, Update, OnTriggerEnter2D…) to one component.</summary>
        internal static void Invoke(Component c, string name, object arg = null)
        {
            if (c.EngineOwned) return;
            MethodInfo m = Pick(Candidates(c.GetType(), name), arg, arg != null);
            if (m == null) return;
            object result = Call(c, m, arg, arg != null);
            if (result is IEnumerator e && c is MonoBehaviour mb && !c.destroyed) Coroutines.Start(mb, e, null);
        }

        internal static void Send(GameObject go, string name, object arg, bool hasArg, bool requireReceiver)
        {
            if (go == null || !go.activeInHierarchy) return;
            bool received = false;
            foreach (Component c in go.components.ToList())
            {
                if (c.destroyed || c.EngineOwned) continue;
                MethodInfo m = Pick(Candidates(c.GetType(), name), arg, hasArg);
                if (m == null) continue;
                received = true;
                object result = Call(c, m, arg, hasArg);
                if (result is IEnumerator e && c is MonoBehaviour mb) Coroutines.Start(mb, e, null);
            }
            if (!received && requireReceiver)
                Debug.LogError("SendMessage " + name + " has no receiver! (" + go.name + ")");
        }
    }

    internal interface IWait { bool Ready(); }

    internal static class Coroutines
    {
        internal enum Phase { Update, EndOfFrame }
        static readonly List<Coroutine> running = new List<Coroutine>();

        internal static void Clear() { running.Clear(); }

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string name)
        {
            if (routine == null) return null;
            var co = new Coroutine { owner = owner, name = name };
            co.stack.Push(routine);
            if (owner.destroyed || owner.go == null || !owner.go.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                co.done = true;
                return co;
            }
            running.Add(co);
            Step(co);
            return co;
        }

        // runs the coroutine until its next yield
        static void Step(Coroutine co)
        {
            while (!co.done)
            {
                IEnumerator top = co.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Engine.ScriptError(e, co.owner); Finish(co); return; }
                if (co.done) return;
                if (!more)
                {
                    co.stack.Pop();
                    if (co.stack.Count == 0) { Finish(co); return; }
                    continue;
                }
                object y = top.Current;
                if (y is IEnumerator nested && !(y is CustomYieldInstruction)) { co.stack.Push(nested); continue; }
                co.wait = y;
                co.phase = Phase.Update;
                co.frame = Time.frameCount;
                if (y is WaitForSeconds ws) co.until = Time.time + ws.seconds;
                else if (y is WaitForEndOfFrame) co.phase = Phase.EndOfFrame;
                return;
            }
        }

        static void Finish(Coroutine co) { co.done = true; running.Remove(co); }

        static bool Ready(Coroutine co, Phase phase)
        {
            if (co.phase != phase) return false;
            object y = co.wait;
            if (y == null) return phase != Phase.Update || Time.frameCount > co.frame;
            if (y is WaitForSeconds) return phase == Phase.Update && Time.time >= co.until - 1e-5f;
            if (y is Coroutine other) return other.done;
            if (y is IWait w) return w.Ready();
            if (y is CustomYieldInstruction cy) return !cy.keepWaiting;
            return phase != Phase.Update || Time.frameCount > co.frame;
        }

        internal static void Resume(Phase phase)
        {
            foreach (Coroutine co in running.ToList())
            {
                if (co.done || co.owner.destroyed) { Finish(co); continue; }
                if (Ready(co, phase)) Step(co);
            }
        }

        internal static void Stop(MonoBehaviour owner, string name)
        {
            foreach (Coroutine co in running.Where(c => c.owner == (object)owner && c.name == name).ToList()) Finish(co);
        }
        internal static void StopAll(MonoBehaviour owner)
        {
            foreach (Coroutine co in running.Where(c => c.owner == (object)owner).ToList()) Finish(co);
        }
    }

    internal static class Invokes
    {
        class Pending { public MonoBehaviour owner; public string name; public float at; }
        static readonly List<Pending> pending = new List<Pending>();

        internal static void Clear() { pending.Clear(); }
        internal static void Add(MonoBehaviour owner, string name, float time)
        {
            pending.Add(new Pending { owner = owner, name = name, at = Time.time + time });
        }
        internal static void Cancel(MonoBehaviour owner) { pending.RemoveAll(p => p.owner == (object)owner); }
        internal static void Run()
        {
            foreach (Pending p in pending.OrderBy(p => p.at).ToList())
            {
                if (!pending.Contains(p) || p.at > Time.time + 1e-5f) continue;
                if (p.owner.destroyed) { pending.Remove(p); continue; }
                pending.Remove(p);
                MethodInfo m = Messages.FindMethod(p.owner.GetType(), p.name);
                if (m == null) { Debug.LogError("Trying to Invoke method: " + p.owner.GetType().Name + "." + p.name + " couldn't be called."); continue; }
                if (!p.owner.go.activeInHierarchy) continue;
                object result = Messages.Call(p.owner, m, null, false);
                if (result is IEnumerator e) Coroutines.Start(p.owner, e, null);
            }
        }
    }
}

namespace UnityEngine
{
    public class YieldInstruction { }
    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal string name;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal object wait;
        internal float until;
        internal int frame;
        internal StandIn.Coroutines.Phase phase;
        internal bool done;
    }
    public sealed class WaitForSeconds : YieldInstruction { internal float seconds; public WaitForSeconds(float seconds) { this.seconds = seconds; } }
    public sealed class WaitForEndOfFrame : YieldInstruction { }
    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current { get { return null; } }
        public bool MoveNext() { return keepWaiting; }
        public virtual void Reset() { }
    }
}
