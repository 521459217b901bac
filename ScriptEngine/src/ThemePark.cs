using System;
using System.Collections.Generic;
using System.Reflection;

namespace ScriptEngine
{
    /// <summary>
    /// Para hospedar clases dentro de la misma aplicacion
    /// </summary>
    public class ThemePark
    {
        /// <summary>
        /// Keyed by Type.FullName; when two loaded assemblies define the same full name, the first
        /// one added wins.
        /// </summary>
        private Dictionary<string, Type> m_assemblyTypes;

        /// <summary>
        /// Maps a caller-chosen key to the created object and the Type it was created from.
        /// </summary>
        private Dictionary<string, Tuple<Type, object>> m_classInstances;

        public static ThemePark Create()
        {
            return new ThemePark();
        }

        /// <summary>
        /// Se carga el assembly donde se encuentran las clases
        /// </summary>
        public void Load(Assembly assembly)
        {
            // iterar las referencias del assembly
            AssemblyName[] referencedAssemblyNameList = assembly.GetReferencedAssemblies();

            // los assemblys que ya tienen la app
            Assembly[] loadedAssemblyList = AppDomain.CurrentDomain.GetAssemblies();

            // tomar los assemblys referenciados
            List<Assembly> assemblyList = new List<Assembly>();

            // el principal
            assemblyList.Add(assembly);

            // y verificar las referencias encontradas en el script
            for (int i = 0; i < referencedAssemblyNameList.Length; i++)
            {
                // Set when the reference matches an assembly already loaded here, so it is not
                // loaded a second time.
                bool added = false;
                /// todas las referencias deben ser cargadas primero en el actual domain
                for (int j = 0; j < loadedAssemblyList.Length; j++)
                {
                    // Ordinal, case-sensitive comparison of full display names, so a different
                    // version or public key token counts as not loaded.
                    if (string.Compare(loadedAssemblyList[j].FullName, referencedAssemblyNameList[i].FullName, false) == 0)
                    {
                        // esta ya fue cargada... la agregamos al listado en lugar de la referencia
                        assemblyList.Add(loadedAssemblyList[j]);
                        added = true;
                        break;
                    }
                }

                // cargarla en el domain actual ya que no esta allí
                if (!added)
                {
                    // Throws if the referenced assembly cannot be resolved, which leaves the type
                    // map from any earlier Load in place.
                    Assembly loadedAssembly = Assembly.Load(referencedAssemblyNameList[i]);
                    assemblyList.Add(loadedAssembly);
                }
            }

            // ya conozco todos los assemblys, milscripts y librerias que están cargadas en el domain actual
            m_assemblyTypes = new Dictionary<string, Type>();
            // The main assembly is index 0, so its types take precedence over same-named types in
            // its references.
            for (int i = 0; i < assemblyList.Count; i++)
            {
                assembly = assemblyList[i];
                // GetTypes throws ReflectionTypeLoadException if any type in the assembly cannot
                // be loaded, aborting the whole map.
                foreach (Type t in assembly.GetTypes())
                {
                    if (!m_assemblyTypes.ContainsKey(t.FullName))
                    {
                        m_assemblyTypes.Add(t.FullName, t);
                    }
                }
            }
        }


        /// <summary>
        /// Passes a null argument array, which Activator treats as a call to the parameterless
        /// constructor.
        /// </summary>
        public void CreateInstance(string key, string classType)
        {
            this.CreateInstance(key, classType, null);
        }

        /// <summary>
        /// Se crea una instancia de la clase
        /// </summary>
        public void CreateInstance(string key, string classType, params object[] parameters)
        {
            // verificar si existe algun diccionario, si no crearlo
            if (m_classInstances == null)
            {
                m_classInstances = new Dictionary<string, Tuple<Type, object>>();
            }

            // verificar si la clase se encuentra en la lista de tipos conocidos, existe la clase y no se ha creado previamente
            if ((m_assemblyTypes != null) && m_assemblyTypes.ContainsKey(classType) && (!m_classInstances.ContainsKey(key)))
            {
                Type type = m_assemblyTypes[classType];
                // Constructor exceptions propagate wrapped in TargetInvocationException and
                // nothing is stored.
                object instanceOfClass = Activator.CreateInstance(type, parameters);
                m_classInstances.Add(key, new Tuple<Type, object>(type, instanceOfClass));
            }
        }

        public object ExecuteInstance(string key, string method)
        {
            return this.ExecuteInstance(key, method, null);
        }

        /// <summary>
        /// Se ejecuta el metodo de la instancia de la clase creada previamente
        /// </summary>
        public object ExecuteInstance(string key, string method, params object[] parameters)
        {
            if (m_classInstances != null && m_classInstances.ContainsKey(key))
            {
                Tuple<Type, object> classInstance = m_classInstances[key];
                // Looks up by name alone, so an overloaded method throws AmbiguousMatchException.
                MethodInfo methodInfo = classInstance.Item1.GetMethod(method);
                if (methodInfo != null)
                {
                    return methodInfo.Invoke(classInstance.Item2, parameters);
                }
            }
            // Null is returned both for an unknown key or method and for a void method or a method
            // that returned null.
            return null;
        }
    }
}
