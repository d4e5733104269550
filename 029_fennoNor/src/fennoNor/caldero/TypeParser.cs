/*
 * Parses assembly-qualified type name strings into a tree of TypeNode objects, then resolves that
 * tree to a runtime Type, substituting types from a replacement map where an identity matches.
 * ParsePartialString splits a string by bracket depth and matches each outermost bracketed segment
 * against a regex; TypeNode's constructor calls it again on the generics group, so generic
 * arguments become child nodes. Replacement maps go from a TypeIdentity built from each
 * TypeAliasAttribute-derived attribute to the type carrying it. Resolving changes the nodes in
 * place, so FinalType and IsFinalized reflect the last map passed to ResolveType.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

namespace fennoNor.caldero
{
    public partial class TypeParser
    {
        /// <summary>
        /// Private, so instances come only from ParseTypeString, which always sets Root.
        /// </summary>
        TypeParser() { }
        public TypeNode Root { get; private set; }

        public bool IsFinalized => Root.IsFinalized;
        public Type ResolveType(IReadOnlyDictionary<TypeIdentity, Type> typeMap)
        {
            // Resolve works down the tree, so every node's FinalType is set before the root builds
            // any generic type from them.
            Root.Resolve(typeMap);
            return Root.FinalType;
        }
        public bool TryResolveType(IReadOnlyDictionary<TypeIdentity, Type> typeMap, out Type resolved)
        {
            // Any failure while resolving, such as MakeGenericType on a null type or a parameter
            // count mismatch, is caught and reported as false.
            try
            {
                resolved = ResolveType(typeMap);
                // A base type that neither the map nor Type.GetType can find leaves FinalType
                // null, which is also reported as false.
                return resolved != null;
            }
            catch(Exception)
            {
                resolved = null;
                return false;
            }
        }
        public Type Resolve<TAttribute>(Type seed, out  Dictionary<TypeIdentity, Type> typeReplacementMap, Func<AssemblyName, bool> assemblyLoadPredicate = null,  Func<Type, bool> typePredicate = null) where TAttribute : TypeAliasAttribute
        {
            if (seed == null) throw new ArgumentNullException(nameof(seed));
            // The map covers types in the seed's own assembly and in every referenced assembly the
            // predicate accepts, and the caller receives it through the out parameter.
            typeReplacementMap = GetTypeTranslationsByAssemblies<TAttribute>(GetAssociatedAssemblies(seed,assemblyLoadPredicate),typePredicate);
            return ResolveType(typeReplacementMap);
        }
        static IEnumerable<TypeNode> ParsePartialString(string @string,bool topLevel)
        {
            // Wraps a bare name such as "System.Int32" as "[System.Int32]" so that its closing
            // bracket ends a segment; a generic argument list such as "[A, x],[B, y]" is already
            // bracketed and yields two segments.
            if (@string[0] != '[' || @string[@string.Length - 1] != ']') @string = "[" + @string + "]";
            var brackets = new Stack<char>();
            var lastStart = 0;
            var rgx = topLevel ? TOP_LEVEL_RGX_STRING : NESTED_RGX_STRING;
            for (int index = 0; index < @string.Length; index++)
            {
                char c = @string[index];
                switch (c)
                {
                    case '[':
                        brackets.Push(c);
                        continue;
                    case ']':
                        // Popping an empty stack throws, so an unmatched ']' fails here.
                        if(brackets.Pop()!= '[') throw new Exception();
                        // Only a bracket that returns to depth zero ends a segment; inner generic
                        // brackets stay inside the substring.
                        if (brackets.Count != 0) continue;
                        var substr = @string.Substring(lastStart, index - lastStart + 1);
                        // Skips the closing bracket and the comma after it, so the next segment
                        // starts at its '['.
                        lastStart = index + 2;
                        var match = Regex.Match(substr,rgx);
                        if (!match.Success) throw new InvalidOperationException(substr);
                        bool isnested = match.Groups["isNested"].Value != string.Empty;
                        string ns = match.Groups["namespaces"].Value;
                        string name = match.Groups["typename"].Value;
                        string assembly = isnested
                            ? match.Groups["isNestedAssemblyName"].Value
                            : match.Groups["fullAssemblyName"].Value;
                        // When the generics group is empty the node has no children; otherwise the
                        // group text is parsed recursively with the nested regex.
                        string generics = match.Groups["generics"]?.Value;
                        TypeNode node = string.IsNullOrEmpty(generics)
                            ? new TypeNode(ns, name, assembly)
                            : new TypeNode(ns, name, generics, assembly);
                        yield return node;
                        continue;
                }
            }
        }
        public static TypeParser ParseTypeString(string typeString)
        {
            if(typeString == null) throw new ArgumentNullException(nameof(typeString));
            // Single throws unless the string produces exactly one top-level segment.
            var root = ParsePartialString(typeString, true).Single();
            return new TypeParser() { Root = root };
        }
        public static TypeIdentity ResolveIdentity(string typeString)
        {
            if(typeString == null) throw new ArgumentNullException(nameof(typeString));
            return new TypeIdentity(ParseTypeString(typeString).Root);
        }
        public static IEnumerable<Assembly> GetAssociatedAssemblies(Type t, Func<AssemblyName, bool> shouldLoadSelector = null)
        {
            // Assembly.Load runs lazily, only when the returned sequence is enumerated, and a null
            // selector loads every referenced assembly.
            var names = t.Assembly.GetReferencedAssemblies();
            return names
                .Where((shouldLoadSelector = shouldLoadSelector ?? new Func<AssemblyName, bool>(a => true)))
                .Select(Assembly.Load)
                .Prepend(t.Assembly);
        }
        public static Dictionary<TypeIdentity, Type> GetTypeTranslationsByAssemblies<TAttribute>(IEnumerable<Assembly> assemblies, Func<Type, bool> typePredicate = null) where TAttribute : TypeAliasAttribute
        {
            return GetTypeTranslations<TAttribute>(assemblies.SelectMany(a => a.DefinedTypes.Cast<Type>().Where((t => typePredicate==null || typePredicate(t)))), false);
        }
        public static Dictionary<TypeIdentity, Type> GetTypeTranslationsByNames<TAttribute>(IEnumerable<string> typeNames) where TAttribute : TypeAliasAttribute
        {
            var types = new List<Type>();
            foreach (var typeName in typeNames)
            {
                // Names that Type.GetType cannot find are skipped instead of throwing.
                var t = Type.GetType(typeName,false);
                if(t!=null) types.Add(t);
            }
            return GetTypeTranslations<TAttribute>(types,true);
        }
        public static Dictionary<TypeIdentity, Type> GetTypeTranslations<TAttribute>(IEnumerable<Type> types,bool assertAttributePresent) where TAttribute : TypeAliasAttribute
        {
            // Each attribute instance on a type produces its own key, so one type can be reached
            // by several old identities.
            var typeAttributes = types.Select(t => (t, t.GetCustomAttributes<TAttribute>().ToList()));
            var identities = typeAttributes
                .Where((t =>  t.Item2.Count != 0))
                .SelectMany((t => t.Item2.Select(i => (new TypeIdentity(i,t.t), t.t))));
            // ToDictionary throws if two attributes produce equal identities.
            return identities.ToDictionary(t=>t.Item1,t=>t.t);
        }
        public class TypeIdentity : IEquatable<TypeIdentity>
        {
            public bool IsNested;
            public TypeIdentity(string @namespace, string name, string assembly = null)
            {
                Namespace = @namespace ?? throw new ArgumentNullException(nameof(@namespace));
                Name = name ?? throw new ArgumentNullException(nameof(name));
                // An empty assembly string is stored as null, so it matches like an identity with
                // no assembly.
                Assembly = assembly == string.Empty ? null : assembly;
                // Nested names use '+', as in "Outer+Inner".
                IsNested = Name.Contains("+");
            }
            public TypeIdentity(TypeAliasAttribute alias, Type declaringType)
            {
                // Each old value left null on the attribute falls back to the declaring type's
                // current namespace, name or simple assembly name.
                Namespace = alias.OldNamespace ?? declaringType.Namespace;
                Name = alias.OldName ?? declaringType.Name;
                Assembly = alias.OldAssembly ?? declaringType.Assembly.GetName().Name;
                IsNested = declaringType.IsNested;
            }
            public TypeIdentity(TypeNode node)
            {
                Namespace = node.Namespace;
                Name = node.Name;
                Assembly = node.Assembly;
                IsNested = node.IsNested;
            }
            public string Namespace { get; }
            public string Name { get; }
            public string Assembly { get; }
            public override int GetHashCode()
            {
                // The hash leaves out Assembly because Equals may ignore it, which keeps equal
                // identities in the same hash bucket.
                return (Namespace, Name).GetHashCode();
            }
            public string GetTypeString()
            {
                return Assembly == null ?  $"{Namespace}.{Name}" : $"{Namespace}.{Name}, {Assembly}";
            }
            public Type AsType()
            {
                return Type.GetType(GetTypeString());
            }
            public bool Equals(TypeIdentity other)
            {
                if (other == null) return false;
                // The assembly is compared only when both sides have one, so a parsed name with no
                // assembly matches a key from any assembly.
                return Assembly != null && other.Assembly != null ? (Namespace,Name,Assembly).Equals((other.Namespace,other.Name,other.Assembly)) : (Namespace,Name).Equals((other.Namespace,other.Name));
            }
            public override bool Equals(object obj)
            {
                return obj is TypeIdentity t && Equals(t);
            }
            public override string ToString()
            {
                return GetTypeString();
            }
            public TypeIdentity WithName(string name)
            {
                return new TypeIdentity(Namespace, name, Assembly);
            }
            public TypeIdentity WithNamespace(string @namespace)
            {
                return new TypeIdentity(@namespace, Name, Assembly);
            }
            public TypeIdentity WithAssembly(string assembly)
            {
                return new TypeIdentity(Namespace, Name, assembly);
            }
        }
        public class TypeNode
        {
            readonly List<TypeNode> _genericParameters;
            TypeIdentity _identity;
            Type _finalType;
            public TypeNode(string @namespace, string name, string generics, string assemblyName)
            {
                _genericParameters = new List<TypeNode>(ParsePartialString(generics,false));
                _identity = new TypeIdentity(@namespace, name, assemblyName);
            }
            public TypeNode(string @namespace, string name,  string assemblyName)
            {
                _genericParameters = new List<TypeNode>();
                _identity = new TypeIdentity(@namespace, name, assemblyName);
            }
            public string Name => _identity.Name;
            public string Namespace => _identity.Namespace;
            public string Assembly => _identity.Assembly;
            public bool IsNested => _identity.IsNested;
            public TypeIdentity Identity => _identity;
            public bool IsAssemblyQualified => Assembly != null;
            public bool IsFinalized => _finalType != null;
            public IReadOnlyList<TypeNode> GenericParameters => _genericParameters.AsReadOnly();
            public Type FinalType => _finalType;
            public bool IsGeneric => _genericParameters.Count > 0;
            public void Resolve(IReadOnlyDictionary<TypeIdentity, Type> typeReplacements)
            {
                if (typeReplacements.TryGetValue(_identity, out var resolvedIdentity))
                {
                    // IsAssemblyQualified is read from the old identity before it is replaced, so
                    // the rewritten identity carries the replacement's full assembly name only if
                    // the source string had an assembly.
                    _identity = IsAssemblyQualified  ? new TypeIdentity(resolvedIdentity.Namespace, resolvedIdentity.Name , resolvedIdentity.Assembly.FullName) : new TypeIdentity(resolvedIdentity.Namespace, resolvedIdentity.Name  , null);
                    _finalType = resolvedIdentity;
                }
                else
                {
                    // Type.GetType returns null when the name cannot be found.
                    _finalType = _identity.AsType();
                }
                if (!IsGeneric) return;
                foreach (var n in _genericParameters) n.Resolve(typeReplacements);
                // Combines the open type with the children's types, for example List`1 with Int32
                // gives List<Int32>.
                _finalType = _finalType.MakeGenericType(GenericParameters.Select(p => p.FinalType).ToArray());
            }
            public override string ToString()
            {
                return _identity.ToString();
            }
        }
    }
}
