/*
 * Converts DateTime and DateTime? properties on a batch of objects to local time in place. Both
 * entry points find properties on the first element's runtime type and build delegates for the
 * accessors once. They then call those delegates for every element instead of using reflection per
 * object. DateTime.ToLocalTime treats Unspecified values as UTC and leaves values already marked
 * Local unchanged, so converting twice does not shift a value twice.
 */
namespace Obrotro.Broker.Admin.SDK.SupportClasses
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;

    public static class TimeConversion
    {
        /// <summary>
        /// Open-instance shapes: the object is the first argument, so one delegate serves every
        /// element.
        /// </summary>
        private delegate DateTime Getter<T>(T o);
        private delegate DateTime? GetterNullable<T>(T o);
        private delegate void Setter<T>(T o, DateTime value);
        private delegate void SetterNullable<T>(T o, DateTime? value);

        public static void ToLocalTime<T>(IEnumerable<T> objects, string propertyName)
        {
            MethodInfo setMethod = null;
            MethodInfo getMethod = null;
            Setter<T> setter = null;
            Getter<T> getter = null;
            SetterNullable<T> nullableSetter = null;
            GetterNullable<T> nullableGetter = null;

            // The sequence is enumerated several times (Any, ElementAt and the loop), so it must
            // yield the same elements each time.
            if ((objects == null) || (!objects.Any()))
            {
                return;
            }

            T inst0 = objects.ElementAt(0);
            // The property is found on the first element's runtime type, so every element must be
            // of a type its accessors accept; non-public accessors are allowed.
            PropertyInfo property = inst0.GetType().GetProperty(propertyName);

            setMethod = property.GetSetMethod(true);
            getMethod = property.GetGetMethod(true);

            // A property that is not DateTime must be DateTime?, since the nullable delegates
            // cannot bind to accessors of any other type.
            if (getMethod.ReturnType == typeof(DateTime))
            {
                setter = (Setter<T>)Delegate.CreateDelegate(typeof(Setter<T>), null, setMethod);
                getter = (Getter<T>)Delegate.CreateDelegate(typeof(Getter<T>), null, getMethod);
            }
            else
            {
                nullableSetter = (SetterNullable<T>) Delegate.CreateDelegate(typeof(SetterNullable<T>), null, setMethod);
                nullableGetter = (GetterNullable<T>) Delegate.CreateDelegate(typeof(GetterNullable<T>), null, getMethod);
            }

            if (setter != null)
            {
                foreach (var o in objects)
                {
                    DateTime dt = getter.Invoke(o);
                    DateTime local = dt.ToLocalTime();
                    setter.Invoke(o, local);
                }
            }
            else
            {
                foreach (var o in objects)
                {
                    DateTime? dt = nullableGetter.Invoke(o);
                    // Null values are left as they are.
                    if (dt != null)
                    {
                        DateTime local = dt.Value.ToLocalTime();
                        nullableSetter.Invoke(o, local);
                    }
                }
            }
        }

        public static void ToLocalTime(Array objects)
        {
            if (objects == null || objects.Length == 0) return;

            // Only public properties with a public setter whose type is exactly DateTime or
            // DateTime? are converted; all others are skipped.
            PropertyInfo[] properties = objects.GetValue(0).GetType().GetProperties();
            foreach (PropertyInfo property in properties)
            {
                if (property.GetSetMethod() == null) continue;
                if (property.PropertyType == typeof(DateTime))
                {
                    Func<object, DateTime> getter = GetGetDelegate<DateTime>(property);
                    Action<object, DateTime> setter = GetSetDelegate<DateTime>(property);

                    foreach (object o in objects)
                    {
                        DateTime dt = getter(o);
                        setter(o, dt.ToLocalTime());
                    }
                }
                else if (property.PropertyType == typeof(DateTime?))
                {
                    Func<object, DateTime?> getter = GetGetDelegate<DateTime?>(property);
                    Action<object, DateTime?> setter = GetSetDelegate<DateTime?>(property);

                    foreach (object o in objects)
                    {
                        DateTime? dt = getter(o);
                        if (dt != null)
                        {
                            setter(o, dt.Value.ToLocalTime());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds a typed delegate for the accessor and wraps it in one taking object, casting to
        /// the declaring type on each call; the class constraint requires that type to be a
        /// reference type.
        /// </summary>
        private static Func<object, U> CastFunc<T, U>(MethodInfo methodInfo) where T : class
        {
            Func<T, U> typed = (Func<T, U>)Delegate.CreateDelegate(typeof(Func<T, U>), methodInfo);

            return (object t) => typed((T)t);
        }

        private static Action<object, U> CastAction<T, U>(MethodInfo methodInfo) where T : class
        {
            Action<T, U> typed = (Action<T, U>)Delegate.CreateDelegate(typeof(Action<T, U>), methodInfo);

            return (object t, U u) => typed((T)t, u);
        }

        private static Func<object, T> GetGetDelegate<T>(PropertyInfo pi)
        {
            // CastFunc is closed over the declaring type and the property type at run time, since
            // both are known only from the PropertyInfo.
            MethodInfo castFuncMethod = typeof(TimeConversion).GetMethod("CastFunc", BindingFlags.NonPublic | BindingFlags.Static);
            MethodInfo genericCastFuncMethod = castFuncMethod.MakeGenericMethod(pi.DeclaringType, pi.PropertyType);
            return (Func<object, T>)genericCastFuncMethod.Invoke(null, new object[] { pi.GetGetMethod() });
        }

        private static Action<object, T> GetSetDelegate<T>(PropertyInfo pi)
        {
            MethodInfo castActionMethod = typeof(TimeConversion).GetMethod("CastAction", BindingFlags.NonPublic | BindingFlags.Static);
            MethodInfo genericCastActionMethod = castActionMethod.MakeGenericMethod(pi.DeclaringType, pi.PropertyType);
            return (Action<object, T>)genericCastActionMethod.Invoke(null, new object[] { pi.GetSetMethod() });
        }
    }
}
