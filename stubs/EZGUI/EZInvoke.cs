// Part of the EZGUI stand-in: EZGUI calls a control's handler by name ("methodToInvoke" on
// "scriptWithMethodToInvoke"); this does that call by reflection, at any access level.
using System;
using System.Reflection;
using System.Runtime.ExceptionServices;
using UnityEngine;

internal static class EZInvoke
{
    const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

    // Calls target.method(control) when the method takes one parameter the control fits, else target.method().
    public static void CallByName(MonoBehaviour target, string method, object control)
    {
        if (target == null || string.IsNullOrEmpty(method))
            return;
        MethodInfo withArg = null;
        MethodInfo noArg = null;
        for (Type t = target.GetType(); t != null && (withArg == null || noArg == null); t = t.BaseType)
        {
            foreach (MethodInfo m in t.GetMethods(Flags | BindingFlags.DeclaredOnly))
            {
                if (m.Name != method)
                    continue;
                ParameterInfo[] ps = m.GetParameters();
                if (ps.Length == 1 && withArg == null && (control == null || ps[0].ParameterType.IsInstanceOfType(control)))
                    withArg = m;
                else if (ps.Length == 0 && noArg == null)
                    noArg = m;
            }
        }
        MethodInfo chosen = withArg ?? noArg;
        if (chosen == null)
        {
            Debug.LogWarning("EZGUI: " + target.GetType().Name + " has no method " + method + " to invoke");
            return;
        }
        try
        {
            chosen.Invoke(target, chosen == withArg ? new object[] { control } : new object[0]);
        }
        catch (TargetInvocationException e)
        {
            ExceptionDispatchInfo.Capture(e.InnerException).Throw();
        }
    }
}
