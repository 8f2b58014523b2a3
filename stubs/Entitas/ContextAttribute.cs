// Small working replacement for Entitas' ContextAttribute: not the library.
using System;

namespace Entitas.CodeGeneration.Attributes
{
    /// <summary>Marks a component for a context; GameAttribute derives from it.</summary>
    public class ContextAttribute : Attribute
    {
        public ContextAttribute(string contextName) { }
    }
}
