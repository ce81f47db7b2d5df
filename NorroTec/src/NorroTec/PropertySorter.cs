/*
 * Acts as a type converter that returns an object's TypeDescriptor properties sorted by the
 * PropertyOrder value each one carries.
 */
using System;
using System.Collections;
using System.ComponentModel;

namespace NorroTec {
    public class PropertySorter : ExpandableObjectConverter {
        /// <summary>
        /// Returning true tells callers such as a property grid that this converter supplies
        /// sub-properties through GetProperties.
        /// </summary>
        public override bool GetPropertiesSupported(ITypeDescriptorContext context) {
            return true;
        }

        /// <summary>
        /// Each property is paired with its name and order, using 0 when it has no
        /// PropertyOrderAttribute. The pairs are sorted by their own comparison, and the resulting
        /// name list goes to PropertyDescriptorCollection.Sort, which returns the descriptors in
        /// that name order.
        /// </summary>
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes) {
            var properties = TypeDescriptor.GetProperties(value, attributes);
            var orderedProperties = new ArrayList();

            foreach (PropertyDescriptor pd in properties) {
                var attribute = pd.Attributes[typeof (PropertyOrderAttribute)];

                if (attribute != null) {
                    var poa = (PropertyOrderAttribute) attribute;
                    orderedProperties.Add(new PropertyOrderPair(pd.Name, poa.Order));
                } else {
                    orderedProperties.Add(new PropertyOrderPair(pd.Name, 0));
                }
            }

            orderedProperties.Sort();

            var propertyNames = new ArrayList();

            foreach (PropertyOrderPair pop in orderedProperties) {
                propertyNames.Add(pop.Name);
            }

            return properties.Sort((string[]) propertyNames.ToArray(typeof (string)));
        }
    }
}
