using System;
using UnityEngine;
using UnityEngine.StandIn;

/// <summary>
/// The scene table: for each scene, the root objects that the scripts look up by name and the
/// scripts on them. Everything else in the missing scenes comes from placeholders.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        Engine.RegisterScene("Title_1", Title_1);
    }

    static void Title_1()
    {
        Put("Manager/Data_Manager", typeof(Data_Manager_Cntr));
        Put("Manager/Lang_Manager", typeof(Lang_Manager));
        Put("Manager/Device_Manager", typeof(Device_Manager));
        Put("Manager/Server_Manager", typeof(Server_Manager_Cntr));
        Put("Manager/GPGS", typeof(GPGS));
    }

    // an object of the scene at this path (placeholders above it), with its scripts
    static GameObject Put(string path, params Type[] scripts)
    {
        Transform parent = null;
        GameObject made = null;
        foreach (string part in path.Split('/'))
        {
            Transform found = parent == null ? Engine.Lookup(part)?.transform : parent.Find(part);
            made = found != null ? found.gameObject : Engine.Placeholder(part);
            if (parent != null && made.transform.parent != parent) made.transform.SetParent(parent, false);
            parent = made.transform;
        }
        foreach (Type script in scripts) made.AddComponent(script);
        return made;
    }
}
