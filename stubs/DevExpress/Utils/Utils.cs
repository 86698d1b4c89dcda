// Stand-in for the DevExpress UI suite: format settings and the named image collection.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.Utils
{
    public enum FormatType { None, Numeric, DateTime, Custom }

    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; }
    }

    public class ImageCollection : Component
    {
        public ImageCollection() { }

        public ImageCollection(IContainer container)
        {
            container.Add(this);
        }

        public Images Images { get; } = new Images();

        public void AddImage(Image image, string name)
        {
            Images.Add(image, name);
        }
    }

    /// <summary>The images of an ImageCollection, found by name (null for an unknown name).</summary>
    public class Images
    {
        private readonly Dictionary<string, Image> _named = new Dictionary<string, Image>();

        public Image this[string name]
        {
            get
            {
                Image image;
                return name != null && _named.TryGetValue(name, out image) ? image : null;
            }
        }

        public int Count => _named.Count;

        internal void Add(Image image, string name)
        {
            _named[name ?? string.Empty] = image;
        }
    }
}
