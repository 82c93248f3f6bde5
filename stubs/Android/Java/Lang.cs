// Stand-in for Mono.Android's Java.Lang exceptions, Java.Lang.Class, Java.Lang.Boolean and
// Java.Lang.Reflect (Field, Method), over System.Reflection. Object, Runnable, ICharSequence and
// String are in Core/JavaLang.cs.
using System.Reflection;

namespace Java.Lang
{
    public class Exception : System.Exception
    {
        public Exception() { }
        public Exception(string message) : base(message) { }
    }

    public class IllegalStateException : Exception
    {
        public IllegalStateException(string message) : base(message) { }
    }

    public class IllegalAccessException : Exception
    {
        public IllegalAccessException(string message) : base(message) { }
    }

    public class NoSuchFieldException : Exception
    {
        public NoSuchFieldException(string message) : base(message) { }
    }

    public class NoSuchMethodException : Exception
    {
        public NoSuchMethodException(string message) : base(message) { }
    }

    /// <summary>A class of an object (or primitive): its declared members, found by name through
    /// System.Reflection, public or not, on the type and then its base types.</summary>
    public sealed class Class : Object
    {
        internal const BindingFlags Declared = BindingFlags.Instance | BindingFlags.Static |
            BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        internal readonly System.Type Type;

        public Class(System.Type type) { Type = type; }

        public Reflect.Field GetDeclaredField(string name)
        {
            // Java's getDeclaredField and getDeclaredMethod look only at the class itself, whereas
            // here base types are searched too.
            for (var t = Type; t != null; t = t.BaseType)
            {
                var f = t.GetField(name, Declared);
                if (f != null) return new Reflect.Field(f);
            }
            throw new NoSuchFieldException(name);
        }

        public Reflect.Method GetDeclaredMethod(string name, params Class[] parameterTypes)
        {
            var types = System.Array.ConvertAll(parameterTypes ?? new Class[0], c => c.Type);
            for (var t = Type; t != null; t = t.BaseType)
            {
                var m = t.GetMethod(name, Declared, null, types, null);
                if (m != null) return new Reflect.Method(m);
            }
            throw new NoSuchMethodException(name);
        }

        /// <summary>
        /// Unlike Java, a primitive prints as its .NET name, such as System.Boolean, not boolean.
        /// </summary>
        public override string ToString() => (Type.IsPrimitive ? "" : "class ") + Type.FullName;
    }

    public sealed class Boolean : Object
    {
        readonly bool value;
        public Boolean(bool value) { this.value = value; }

        /// <summary>The class of the primitive boolean.</summary>
        public static Class Type => new Class(typeof(bool));

        public static Boolean ValueOf(bool b) => new Boolean(b);
        public bool BooleanValue() => value;
        public override string ToString() => value ? "true" : "false";
    }
}

namespace Java.Lang.Reflect
{
    public sealed class Field : Java.Lang.Object
    {
        readonly FieldInfo field;
        internal Field(FieldInfo field) { this.field = field; }

        /// <summary>As setAccessible: without it a non-public field cannot be read.</summary>
        public bool Accessible { get; set; }

        public Java.Lang.Object Get(Java.Lang.Object obj)
        {
            if (!field.IsPublic && !Accessible)
                throw new IllegalAccessException("Field " + field.Name + " is not accessible");
            return Method.Wrap(field.GetValue(field.IsStatic ? null : obj));
        }
    }

    public sealed class Method : Java.Lang.Object
    {
        readonly MethodInfo method;
        internal Method(MethodInfo method) { this.method = method; }

        public Java.Lang.Object Invoke(Java.Lang.Object obj, params object[] args)
        {
            // Unlike Java, where setAccessible(true) permits the call, a non-public method always
            // throws here.
            if (!method.IsPublic)
                throw new IllegalAccessException("Method " + method.Name + " is not accessible");
            var values = System.Array.ConvertAll(args ?? new object[0],
                a => a is Boolean b ? b.BooleanValue() : a);
            return Wrap(method.Invoke(method.IsStatic ? null : obj, values));
        }

        /// <summary>
        /// Unlike Java, which boxes an int as Integer and so on, other value types throw here.
        /// </summary>
        internal static Java.Lang.Object Wrap(object value) => value switch
        {
            null => null,
            Java.Lang.Object o => o,
            string s => new Java.Lang.String(s),
            bool b => Boolean.ValueOf(b),
            _ => throw new System.NotImplementedException("boxing of " + value.GetType())
        };
    }
}
