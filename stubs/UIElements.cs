// Stand-in for the Unity engine's UI Toolkit (namespace UnityEngine.UIElements): only the members that
// Velsatra's scripts, the example and the tests call, doing what the engine does for them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace UnityEngine.UIElements
{
    public enum DisplayStyle
    {
        Flex,
        None
    }

    public class Style
    {
        /// <summary>
        /// This stub holds a plain DisplayStyle that defaults to Flex, whereas Unity's
        /// IStyle.display is a StyleEnum&lt;DisplayStyle&gt;.
        /// </summary>
        public DisplayStyle display { get; set; }
    }

    public class VisualElement
    {
        private readonly List<VisualElement> children = new List<VisualElement>();

        public string name { get; set; }

        public Style style { get; } = new Style();

        public class UxmlFactory : UxmlFactory<VisualElement> { }

        public void Add(VisualElement child)
        {
            children.Add(child);
        }

        internal IEnumerable<VisualElement> SelfAndDescendants()
        {
            return children.SelectMany(child => child.SelfAndDescendants()).Prepend(this);
        }
    }

    public class UxmlFactory<T> where T : VisualElement, new()
    {
    }

    public class Label : VisualElement
    {
        public string text { get; set; }
    }

    public static class UQueryExtensions
    {
        public static VisualElement Q(this VisualElement element, string name = null)
        {
            return element.Q<VisualElement>(name);
        }

        public static T Q<T>(this VisualElement element, string name = null) where T : VisualElement
        {
            return element.SelfAndDescendants().OfType<T>().FirstOrDefault(found => name == null || found.name == name);
        }
    }

    // A .uxml file: each tag names its element's type by XML namespace and name, each attribute one of its properties.
    public class VisualTreeAsset : Object
    {
        private readonly XElement uxml;

        public VisualTreeAsset(string path)
        {
            uxml = XElement.Load(path);
        }

        /// <summary>
        /// Returns a plain VisualElement holding the top-level elements, unlike Unity, whose
        /// CloneTree returns a TemplateContainer.
        /// </summary>
        public VisualElement CloneTree()
        {
            VisualElement root = new VisualElement();
            foreach (XElement element in uxml.Elements())
            {
                root.Add(Create(element));
            }
            return root;
        }

        private static VisualElement Create(XElement uxmlElement)
        {
            string typeName = uxmlElement.Name.NamespaceName + "." + uxmlElement.Name.LocalName;
            Type type = AppDomain.CurrentDomain.GetAssemblies().Select(assembly => assembly.GetType(typeName)).First(found => found != null);
            VisualElement element = (VisualElement)Activator.CreateInstance(type);
            foreach (XAttribute attribute in uxmlElement.Attributes().Where(attribute => !attribute.IsNamespaceDeclaration))
            {
                type.GetProperty(attribute.Name.LocalName).SetValue(element, attribute.Value);
            }
            foreach (XElement child in uxmlElement.Elements())
            {
                element.Add(Create(child));
            }
            return element;
        }
    }

    public class UIDocument : MonoBehaviour
    {
        private VisualElement root;

        public VisualTreeAsset visualTreeAsset { get; set; }

        public VisualElement rootVisualElement
        {
            // The tree is cloned on first read here, unlike Unity, which builds it when the
            // UIDocument is enabled.
            get { return root ??= visualTreeAsset.CloneTree(); }
        }
    }
}
