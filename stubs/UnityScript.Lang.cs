// Stand-in for the UnityScript runtime: a late-bound read of a property or a field, by reflection.
namespace UnityScript.Lang {
    public static class UnityRuntimeServices {
        public static object GetProperty(object target, string name) {
            System.Type type = target.GetType();
            System.Reflection.PropertyInfo property = type.GetProperty(name);
            return property != null ? property.GetValue(target) : type.GetField(name).GetValue(target);
        }
    }
}
