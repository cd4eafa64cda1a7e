// Stand-in for Il2CppInterop.Runtime: there is no IL2CPP runtime here, so types are registered in a
// plain set, and a string array is a managed array.
using System;
using System.Collections.Generic;

namespace Il2CppInterop.Runtime.Injection
{
    public static class ClassInjector
    {
        internal static readonly HashSet<Type> Registered = new();

        public static void RegisterTypeInIl2Cpp<T>() where T : class => Registered.Add(typeof(T));
    }
}

namespace Il2CppInterop.Runtime.Attributes
{
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Event)]
    public sealed class HideFromIl2CppAttribute : Attribute { }
}

namespace Il2CppInterop.Runtime.InteropTypes.Arrays
{
    public class Il2CppStringArray
    {
        private readonly string[] _items;

        public Il2CppStringArray(long length) => _items = new string[length];
        public Il2CppStringArray(string[] items) => _items = (string[])items.Clone();

        public int Length => _items.Length;

        public string this[int index]
        {
            get => _items[index];
            set => _items[index] = value;
        }
    }
}
