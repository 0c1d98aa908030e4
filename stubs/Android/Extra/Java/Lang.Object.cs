// Stand-in for the Android platform: Java.Lang.Object, the base of the Java-side types.
// Here a plain class; it can also carry a plain value (a string or number put into a view's Tag).
namespace Java.Lang
{
    /// <summary>
    /// A plain base class with no Java peer behind it: disposing releases nothing here, unlike
    /// Xamarin.Android, where Dispose frees the object's reference to its Java-side instance.
    /// </summary>
    public class Object : System.IDisposable
    {
        internal object value;

        public Object() { }

        internal Object(object value) { this.value = value; }

        public void Dispose() { Dispose(true); }

        protected virtual void Dispose(bool disposing) { }

        public override string ToString() { return value != null ? value.ToString() : base.ToString(); }

        public static implicit operator Object(string value) { return value == null ? null : new Object(value); }

        public static implicit operator Object(int value) { return new Integer(value); }

        public static implicit operator Object(long value) { return new Object(value); }

        public static explicit operator long(Object value) { return System.Convert.ToInt64(value.value); }
    }

    public class Integer : Object
    {
        public Integer(int value) : base(value) { }

        public static Integer ValueOf(int i) { return new Integer(i); }

        public static implicit operator Integer(int value) { return new Integer(value); }

        public static explicit operator int(Integer value) { return (int)value.value; }

        public int IntValue() { return (int)value; }
    }

    public class Boolean : Object
    {
        public static readonly Boolean True = new Boolean(true);

        public static readonly Boolean False = new Boolean(false);

        public Boolean(bool value) : base(value) { }

        public static implicit operator Boolean(bool value) { return value ? True : False; }

        public bool BooleanValue() { return (bool)value; }
    }
}
