/*
 * Lets a property grid show an object's properties in a chosen order. PropertyOrderAttribute tags
 * a property with a number. When PropertySorter serves as the type's converter, it collects each
 * property's number and name, sorts them by number and then by name, and returns the descriptors
 * in that order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace ZENTALIO.Core.Utils
{
    /// <summary>
    /// Gives a property its place in a property grid; properties without it come last, by name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class PropertyOrderAttribute : Attribute
    {
        private int order;

        public PropertyOrderAttribute(int order)
        {
            this.order = order;
        }

        public int Order
        {
            get { return order; }
        }
    }

    /// <summary>
    /// Type converter that lists an object's properties in the order of their PropertyOrder.
    /// </summary>
    public class PropertySorter : ExpandableObjectConverter
    {
        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(value, attributes);
            List<KeyValuePair<int, string>> orders = new List<KeyValuePair<int, string>>();
            foreach (PropertyDescriptor property in properties)
            {
                PropertyOrderAttribute attribute = property.Attributes[typeof(PropertyOrderAttribute)] as PropertyOrderAttribute;
                // An untagged property gets int.MaxValue, so it sorts after every tagged one. A
                // property tagged int.MaxValue ties with the untagged ones and is then placed by
                // name.
                orders.Add(new KeyValuePair<int, string>(attribute != null ? attribute.Order : int.MaxValue, property.Name));
            }
            orders.Sort(delegate(KeyValuePair<int, string> x, KeyValuePair<int, string> y)
            {
                int result = x.Key.CompareTo(y.Key);
                // Equal orders fall back to ordinal name order. For two order-1 properties "Call"
                // and "band", "Call" comes first, because uppercase letters have lower codes than
                // lowercase ones.
                return result != 0 ? result : string.CompareOrdinal(x.Value, y.Value);
            });
            string[] names = new string[orders.Count];
            for (int i = 0; i < orders.Count; i++)
            {
                names[i] = orders[i].Value;
            }
            // Sort returns a new collection in the order of names, which holds every property
            // name, so no property is lost.
            return properties.Sort(names);
        }
    }
}
