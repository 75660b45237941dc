/*
 * Caches one instance per type: the first request creates it with the parameterless constructor,
 * and later requests return that same instance from the dictionary.
 */
using System;
using System.Collections.Generic;

public static class Singleton
{
    private static Dictionary<Type, object> singleIns = new Dictionary<Type, object>();

    public static T GetInstance<T>() where T : class
    {
        Type t = typeof(T);

        if (!singleIns.ContainsKey(t))
        {
            T instance = Activator.CreateInstance<T>();
            singleIns.Add(t, instance);
        }

        return singleIns[t] as T;
    }
}
