// Stand-in for Unity's UI Toolkit (UIDocument, VisualTreeAsset, VisualElement and friends): not the engine.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;

namespace UnityEngine.UIElements
{
    public enum DisplayStyle { Flex, None }

    public enum TrickleDown { NoTrickleDown }

    public delegate void EventCallback<in TEventType>(TEventType evt);

    public abstract class EventBase
    {
    }

    public class ClickEvent : EventBase
    {
    }

    /// <summary>Only the display property of an element's inline style.</summary>
    public class Style
    {
        public DisplayStyle display;
    }

    public class VisualElement
    {
        private readonly List<VisualElement> _children = new();
        private readonly Dictionary<Type, List<(Delegate callback, Action<EventBase> invoke)>> _callbacks = new();

        public string name { get; set; }
        public bool visible { get; set; } = true;
        public Style style { get; } = new Style();

        /// <summary>
        /// Internal here, so code outside this assembly cannot add children; Unity's Add is public
        /// and detaches the child from its previous parent.
        /// </summary>
        internal void Add(VisualElement child) =>
            _children.Add(child);

        public IEnumerable<VisualElement> Children() =>
            _children;

        /// <summary>The first element of type T with that name in this element's subtree (itself included), or null.</summary>
        public T Q<T>(string name) where T : VisualElement
        {
            // A null name here matches only unnamed elements, whereas Unity's Q treats a null name
            // as no name filter.
            if (this is T self && this.name == name)
                return self;

            foreach (VisualElement child in _children)
            {
                T found = child.Q<T>(name);
                if (found != null)
                    return found;
            }

            return null;
        }

        /// <summary>
        /// Registering the same callback twice adds it twice, so it runs twice; Unity ignores a
        /// repeated registration for the same phase.
        /// </summary>
        public void RegisterCallback<TEvent>(EventCallback<TEvent> callback, TrickleDown useTrickleDown = TrickleDown.NoTrickleDown)
            where TEvent : EventBase
        {
            if (!_callbacks.TryGetValue(typeof(TEvent), out var list))
                _callbacks[typeof(TEvent)] = list = new();

            list.Add((callback, e => callback((TEvent)e)));
        }

        public void UnregisterCallback<TEvent>(EventCallback<TEvent> callback) where TEvent : EventBase
        {
            if (_callbacks.TryGetValue(typeof(TEvent), out var list))
                list.RemoveAll(x => x.callback.Equals(callback));
        }

        /// <summary>Invokes this element's callbacks registered for the event's type (no propagation).</summary>
        public void SendEvent(EventBase e)
        {
            if (_callbacks.TryGetValue(e.GetType(), out var list))
                foreach (var (_, invoke) in list.ToArray())
                    invoke(e);
        }
    }

    public class TextElement : VisualElement
    {
        public string text { get; set; } = string.Empty;
    }

    public class Label : TextElement
    {
    }

    public class Button : TextElement
    {
    }

    public class Image : VisualElement
    {
    }

    /// <summary>A .uxml file, by its path relative to AppContext.BaseDirectory.</summary>
    public class VisualTreeAsset
    {
        private readonly XDocument _uxml;

        public VisualTreeAsset(string path) =>
            _uxml = XDocument.Load(Path.Combine(AppContext.BaseDirectory, path));

        /// <summary>A new element tree each call: VisualElement/Label/Button/Image with name, text and inline
        /// `display: none` / `visibility: hidden`.</summary>
        public VisualElement CloneTree()
        {
            // The root is a plain VisualElement, while Unity's CloneTree returns a
            // TemplateContainer.
            var root = new VisualElement();
            foreach (XElement child in _uxml.Root.Elements())
                root.Add(Build(child));
            return root;
        }

        private static VisualElement Build(XElement xml)
        {
            // Any other tag throws here, while Unity builds every element type its UXML supports.
            VisualElement element = xml.Name.LocalName switch
            {
                "VisualElement" => new VisualElement(),
                "Label" => new Label(),
                "Button" => new Button(),
                "Image" => new Image(),
                _ => throw new NotSupportedException($"UXML element {xml.Name.LocalName}"),
            };

            element.name = (string)xml.Attribute("name");
            if (element is TextElement textElement && xml.Attribute("text") != null)
                textElement.text = (string)xml.Attribute("text");

            foreach (string rule in ((string)xml.Attribute("style") ?? "").Split(';'))
            {
                string[] pair = rule.Split(':');
                if (pair.Length != 2)
                    continue;
                string key = pair[0].Trim(), value = pair[1].Trim();
                if (key == "display" && value == "none")
                    element.style.display = DisplayStyle.None;
                else if (key == "visibility" && value == "hidden")
                    element.visible = false;
            }

            foreach (XElement child in xml.Elements())
                element.Add(Build(child));
            return element;
        }
    }

    /// <summary>Builds its own element tree from visualTreeAsset on the first read of rootVisualElement.</summary>
    public class UIDocument : MonoBehaviour
    {
        public VisualTreeAsset visualTreeAsset;
        private VisualElement _rootVisualElement;

        public VisualElement rootVisualElement =>
            _rootVisualElement ??= visualTreeAsset.CloneTree();
    }
}
