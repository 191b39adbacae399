/*
 * Registers no package mappings, since both arrays are empty.
 */
using System;
using Android.Runtime;

namespace Java.Interop {
	class __TypeRegistrations {
		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (new string[]{
				}, new Converter<string, Type>[]{
				});
		}

		static Type Lookup (string[] mappings, string javaType)
		{
			string assemblyQualifiedName = TypeManager.LookupTypeMapping (mappings, javaType);
			// An unmapped Java type yields null rather than a Type.
			if (assemblyQualifiedName == null)
				return null;
			return Type.GetType (assemblyQualifiedName);
		}
	}
}
