// Stand-in for FreshMvvm's FreshIOC container (the package is not served here): own code written
// from this project's calls. A registered instance, or an implementation registered for an
// interface, is one instance; any other class is built new on each resolve, each parameter of its
// widest constructor resolved in turn.
using System;
using System.Collections.Generic;
using System.Linq;

namespace FreshIOC
{
	public static class Container
	{
		static readonly Dictionary<string, object> instances = new Dictionary<string, object>();
		static readonly Dictionary<Type, Type> implementations = new Dictionary<Type, Type>();

		public static void Register<T>(T instance, string name = null)
		{
			instances[Key(typeof(T), name)] = instance;
		}

		/// <summary>
		/// The implementation is built on its first resolve; registering again drops the one built
		/// before.
		/// </summary>
		public static void Register<TInterface, TImplementation>() where TImplementation : TInterface
		{
			instances.Remove(Key(typeof(TInterface), null));
			implementations[typeof(TInterface)] = typeof(TImplementation);
		}

		public static T Resolve<T>(string name = null)
		{
			return (T)Resolve(typeof(T), name);
		}

		public static object Resolve(Type type, string name = null)
		{
			object instance;
			if (instances.TryGetValue(Key(type, name), out instance))
				return instance;
			Type implementation;
			if (name == null && implementations.TryGetValue(type, out implementation))
				return instances[Key(type, null)] = Build(implementation);
			if (name != null || type.IsInterface || type.IsAbstract)
				throw new InvalidOperationException("Nothing is registered for " + Key(type, name));
			return Build(type);
		}

		static object Build(Type type)
		{
			var constructor = type.GetConstructors().OrderByDescending(c => c.GetParameters().Length).First();
			return constructor.Invoke(constructor.GetParameters().Select(p => Resolve(p.ParameterType)).ToArray());
		}

		static string Key(Type type, string name)
		{
			return type.FullName + "/" + name;
		}
	}
}
