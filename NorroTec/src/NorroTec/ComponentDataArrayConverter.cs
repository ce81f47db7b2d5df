/*
 * Lets a property grid show an array element by element. GetPropertiesSupported tells the grid to
 * ask for sub-properties. GetProperties answers with one ArrayPropertyDescriptor for each element
 * of the array's first dimension, and each descriptor reads or writes its own slot in place
 * through Array.GetValue and Array.SetValue.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace NorroTec {
    /// <summary>
    /// Shows arrays in a property grid as expandable rows with no summary text.
    /// </summary>
    public class ComponentDataArrayConverter : CollectionConverter {
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture,
                                         object value, Type destinationType) {
            // Required by the TypeConverter contract before any conversion is tried.
            if (destinationType == null) {
                throw new ArgumentNullException("destinationType");
            }

            // Any array, whatever its element type, gets empty row text. Other values and other
            // target types go to the base converter.
            if (destinationType == typeof (string) && value is Array) {
                return "";
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override PropertyDescriptorCollection GetProperties(
            ITypeDescriptorContext context, object value, Attribute[] attributes) {
            PropertyDescriptor[] properties = null;
            if (value.GetType().IsArray) {
                var arrayValue = (Array) value;
                // Only the first dimension's length is read. For example, a 3-element array gives
                // descriptors for indexes 0, 1 and 2.
                var len = arrayValue.GetLength(0);
                properties = new PropertyDescriptor[len];
                var arrayType = value.GetType();
                var elementType = arrayType.GetElementType();
                for (var n = 0; n < len; n++) {
                    var singleVal = arrayValue.GetValue(n);
                    // The row label comes from the element's own type DisplayNameAttribute when
                    // present, otherwise (or for a null element) from "[index]".
                    var customAttributes = singleVal == null ? null : singleVal.GetType().GetCustomAttributes(
                        typeof (DisplayNameAttribute), false);
                    string displayName = null;
                    // The attribute is looked up on the element's runtime type without
                    // inheritance. Every element of a type marked DisplayNameAttribute("Wheel")
                    // therefore gets the same label, Wheel.
                    if (customAttributes != null && customAttributes.Length > 0 &&
                        customAttributes[0] is DisplayNameAttribute) {
                        displayName = ((DisplayNameAttribute) customAttributes[0]).DisplayName;
                    }
                    // A null name makes the base constructor use "[n]", for example "[2]" for the
                    // third slot.
                    properties[n] = new ArrayPropertyDescriptor(arrayType, elementType, n,
                        displayName);
                }
            }
            // Non-array values produce a collection from a null array.
            return new PropertyDescriptorCollection(properties);
        }

        /// <summary>
        /// Returning true makes the grid show an expander and call GetProperties.
        /// </summary>
        public override bool GetPropertiesSupported(ITypeDescriptorContext context) {
            return true;
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) {
            return true;
        }

        /// <see cref="M:System.ComponentModel.TypeConverter.ConvertFrom(System.Object)" />
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture,
                                           object value) {
            return "aaaaaaa";
        }

        /// <summary>
        /// Exposes one array slot as a property. Out-of-range reads give null, and out-of-range
        /// writes are ignored, though the change event is still raised.
        /// </summary>
        private class ArrayPropertyDescriptor : SimplePropertyDescriptor {
            /// <summary>
            /// Fixed at creation, so the descriptor is tied to a slot position and not to a
            /// particular array instance.
            /// </summary>
            private readonly int index;

            public ArrayPropertyDescriptor(Type arrayType, Type elementType, int index,
                                           string name)
                : base(arrayType, name == null ? "[" + index + "]" : name, elementType) {
                this.index = index;
            }

            public override object GetValue(object instance) {
                if (instance is Array) {
                    var arrayInstance = (Array) instance;
                    // Compared against the array passed in at call time, which may be shorter than
                    // the one the descriptors were built from.
                    if (arrayInstance.GetLength(0) > index) {
                        return arrayInstance.GetValue(index);
                    }
                }
                return null;
            }

            public override void SetValue(object instance, object value) {
                if (instance is Array) {
                    var arrayInstance = (Array) instance;
                    if (arrayInstance.GetLength(0) > index) {
                        arrayInstance.SetValue(value, index);
                    }
                    // OnValueChanged notifies handlers attached through AddValueChanged.
                    OnValueChanged(instance, EventArgs.Empty);
                }
            }
        }
    }
}
