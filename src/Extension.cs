/*
 * Adds a component to a GameObject by class name. GetType resolves the name by trying Type.GetType
 * first and then scanning every loaded assembly. AddTBComponent returns null with a warning when
 * the object is null or the name is empty, and returns null with an error when none of the
 * candidate names resolves.
 */
using System;
using UnityEngine;

public static class Extension
{
    public static Component AddTBComponent(this GameObject go, string cls)
    {
        if (go == null)
        {
            Debug.LogWarning(" Extension.AddTBComponent Failed, and go is null. and Component is " + cls + ". ");
            return null;
        }
       
        if (string.IsNullOrEmpty(cls))
        {
            Debug.LogWarning(" AddTBComponent Failed, and cls is null or empty.");
            return null;
        }
        // Lookup order: the name as given, then prefixed with UnityEngine., then with SELREREX.;
        // the first type found wins.
        Type t = GetType(cls);

        if (t == null)
        {
            t = GetType("UnityEngine." + cls);
        }
        if (t == null)
        {
            t = GetType("SELREREX." + cls);
        }
        Component com = null;
        if (t != null)
        {
            com = go.AddComponent(t);
        }
        else
        {
            Debug.LogError(" Extension.AddTBComponent[" + cls + "] for " + go.name + " failed! Cant find Component" +
                           "[" + cls + "] in UnityEngine. or SELREREX.");
        }

        return com;
    }
    public static Type GetType(string typeName)
    {
        var type = Type.GetType(typeName);
        if (type != null) return type;

        // Type.GetType alone resolves an unqualified name only in the calling assembly and
        // mscorlib. So every assembly in the domain is scanned, and the first match in enumeration
        // order is returned.
        foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
        {
            type = asm.GetType(typeName);
            if (type != null)
                return type;
        }

        return null;
    }
    public static void Logeee(this Debug debug, string log)
    {
        Debug.Log(log);
    }
    
}
