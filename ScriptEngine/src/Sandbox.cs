using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Security;
using System.Security.Policy;
using System.Security.Permissions;

namespace ScriptEngine
{
    /// <summary>
    /// Clase con soporte de appdomain para hospedar clases en un lugar seguro
    /// </summary>
    public class Sandbox : MarshalByRefObject
    {
        /// <summary>
        /// Only tracks the sandbox made through CreateSingle; sandboxes from Create are not counted
        /// here.
        /// </summary>
        private static Sandbox m_singleSandboxCreated = null;

        private const string DomainName = "Sandbox";

        private Dictionary<string, Type> m_assemblyTypes;

        private Dictionary<string, Tuple<Type, object>> m_classInstances;

        /// <summary>
        /// Static and filled by Create in the calling domain, so only that domain can unload the
        /// sandboxes.
        /// </summary>
        private static Dictionary<Sandbox, AppDomain> m_appDomains;

        /// <summary>
        /// Para que nunca termine de vivir
        /// </summary>
        public override object InitializeLifetimeService()
        {
            // esto sirve para que viva indefinidamente - sino de default el valor de vida es de 5 minutos
            return null;
        }

        /// <summary>
        /// Throws on a second call until Unload clears the field; the check is not synchronized.
        /// </summary>
        public static Sandbox CreateSingle()
        {
            if (m_singleSandboxCreated != null)
            {
                throw new Exception("Sandbox already created");
            }
            m_singleSandboxCreated = Create();
            return m_singleSandboxCreated;
        }

        /// <summary>
        /// Crea un nuevo sandbox
        /// </summary>
        public static Sandbox Create()
        {
            // de donde estamos ejecutando...
            string applicationBase = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;

            // The new domain probes the same folder as the host so it can find this assembly and
            // its references.
            AppDomainSetup setup = new AppDomainSetup() { ApplicationBase = applicationBase, ApplicationName = DomainName, DisallowBindingRedirects = false,
                                                          DisallowCodeDownload = true, DisallowPublisherPolicy = true };

            // permissions for custom operation
            PermissionSet pset = new PermissionSet(PermissionState.None);
            
            // For reflection... needed by the dynamic operator to search a method name..
            pset.AddPermission(new ReflectionPermission(ReflectionPermissionFlag.RestrictedMemberAccess));

            // Para ejecutar...
            pset.AddPermission(new SecurityPermission(SecurityPermissionFlag.Execution));

            // si no se creo ninguno... sino existen
            if (m_appDomains == null)
            {
                // The grant set is only Execution plus restricted member access; everything else
                // has to be asserted by fully trusted code.
                m_appDomains = new Dictionary<Sandbox, AppDomain>();
            }

            // Creo el appdomain
            AppDomain newDomain = AppDomain.CreateDomain(DomainName, null, setup, pset, typeof(Sandbox).Assembly.Evidence.OfType<StrongName>().FirstOrDefault());

            // Creo el sandbox
            Sandbox sandbox = (Sandbox)Activator.CreateInstanceFrom(newDomain, typeof(Sandbox).Assembly.ManifestModule.FullyQualifiedName, typeof(Sandbox).FullName).Unwrap();

            // lo guardo en un diccionario para despuese poder destruirlo
            m_appDomains.Add(sandbox, newDomain);
            // The caller receives a proxy, and every later call on it runs inside the sandbox
            // domain.
            return sandbox;
        }

        /// <summary>
        /// Elimina un sandbox
        /// </summary>
        public static void Unload(Sandbox sandbox)
        {
            // si estamos descargando el mismo uqe esta atendido por domain
            if (m_singleSandboxCreated == sandbox)
            {
                // Cleared even when the domain is not found, so CreateSingle can run again.
                m_singleSandboxCreated = null;
            }

            // si existe la instancia y la informacion del appdomain... ejecutar la descarga
            if ((m_appDomains != null) && m_appDomains.ContainsKey(sandbox))
            {
                AppDomain appDomainToRelease = m_appDomains[sandbox];
                m_appDomains.Remove(sandbox);
                // Removed from the map before unloading, so the entry is gone even if Unload
                // throws CannotUnloadAppDomainException.
                AppDomain.Unload(appDomainToRelease);
            }
        }

        /// <summary>
        /// Se carga el assembly donde se encuentran las clases
        /// </summary>
        public void Load(string assemblyPath)
        {
            // para cargar un assembly a un domain seguro hay que hacerlo en una sección que tenga
            // permisos para ejecutar esto
            FileIOPermission io = new FileIOPermission(FileIOPermissionAccess.Read | FileIOPermissionAccess.PathDiscovery, assemblyPath);
            // The assert only works because this assembly's strong name is passed as full-trust
            // evidence when the domain is created; it lets the file read pass the restricted grant
            // set.
            io.Assert();
            // Runs inside the sandbox domain, so the assembly and its references load there and
            // not in the host.
            Assembly assembly = Assembly.LoadFrom(assemblyPath);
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
                bool added = false;
                /// todas las referencias deben ser cargadas primero en el actual domain
                for (int j = 0; j < loadedAssemblyList.Length; j++)
                {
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
                    Assembly loadedAssembly = Assembly.Load(referencedAssemblyNameList[i]);
                    assemblyList.Add(loadedAssembly);
                }
            }
            // Must follow all loading so the assert does not cover the type enumeration or later
            // calls; an exception before this line returns while the assert is still active on
            // this frame.
            CodeAccessPermission.RevertAssert();

            // ya conozco todos los assemblys, milscripts y librerias que están cargadas en el domain actual, tanto en el espacio ram del
            // main domain y el del sandbox
            m_assemblyTypes = new Dictionary<string, Type>();
            for (int i = 0; i < assemblyList.Count; i++)
            {
                assembly = assemblyList[i];
                // Types from the sandboxed assembly stay in this domain; only the results of
                // ExecuteInstance cross back, so they must be serializable or MarshalByRefObject.
                foreach (Type t in assembly.GetTypes())
                {
                    if (!m_assemblyTypes.ContainsKey(t.FullName))
                    {
                        m_assemblyTypes.Add(t.FullName, t);
                    }
                }
            }

            // de aquí en adelante solo utilizar los tipos obtenidos en m_assemblyTypes
        }

        public void CreateInstance(string key, string classType)
        {
            // A null argument array selects the parameterless constructor.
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
                object instanceOfClass = Activator.CreateInstance(type, parameters);
                m_classInstances.Add(key, new Tuple<Type, object>(type, instanceOfClass));
            }
        }

        public bool ContainsInstance(string key)
        {
            return (m_classInstances != null && m_classInstances.ContainsKey(key));
        }

        public void RemoveInstance(string key)
        {
            if (m_classInstances != null && m_classInstances.ContainsKey(key))
            {
                // Only drops the reference; the object is not disposed.
                m_classInstances.Remove(key);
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

                // Matches on the runtime types of the arguments, so a method declared with a base
                // or interface parameter type is not found and null is returned.
                MethodInfo methodInfo = classInstance.Item1.GetMethod(method, GetArgsTypes(parameters));
                if (methodInfo != null)
                {
                    return methodInfo.Invoke(classInstance.Item2, parameters);
                }
            }
            return null;
        }

        /// <summary>
        /// Si el método tal cual lo coloco existe..
        /// </summary>
        public bool InstanceContainsMethod(string key, string method, params object[] args)
        {
            if (m_classInstances != null && m_classInstances.ContainsKey(key))
            {
                Tuple<Type, object> classInstance = m_classInstances[key];
                // Uses the same exact-type match as ExecuteInstance, so a true result means the
                // call will find the same method.
                MethodInfo methodInfo = classInstance.Item1.GetMethod(method, GetArgsTypes(args));
                if (methodInfo != null)
                {
                    return true;
                }
            }
            return false;
        }

        public static Type[] GetArgsTypes(params object[] args)
        {
            // No arguments means an empty type array, which matches only a parameterless overload.
            if (args == null) return new Type[0];
            Type[] argTypes = new Type[args.Length];
            for (int i = 0; i < args.Length; i++)
            {
                // A null element throws NullReferenceException, so null arguments cannot be passed
                // through this lookup.
                argTypes[i] = args[i].GetType();
            }
            return argTypes;
        }
    }
}
