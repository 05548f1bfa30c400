// Stand-in for the Boo runtime: a late-bound property set, by reflection, and unboxing.
namespace Boo.Lang.Runtime {
    public static class RuntimeServices {
        public static void SetProperty(object target, string name, object value) {
            target.GetType().GetProperty(name).SetValue(target, value);
        }
        
        public static float UnboxSingle(object value) {
            return System.Convert.ToSingle(value);
        }
    }
}
