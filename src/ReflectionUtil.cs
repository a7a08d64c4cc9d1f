/*
 * Reads an instance field's value by name through reflection, public or not; a name matching no
 * field leaves field null, so GetValue throws.
 */
using System;
using System.Reflection;

namespace JetIsland_AkiUtility
{
    public static class ReflectionUtil
    {
        public static object GetInstanceField(Type type, object instance, string fieldName)
        {
            FieldInfo field = type.GetField(fieldName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return field.GetValue(instance);
        }
    }
}
