// Small working replacement for Entitas' Feature (global namespace, as generated code expects): not the library.

/// <summary>A group of systems; the project's features derive from it and call Add.</summary>
public class Feature : Entitas.Systems { }
