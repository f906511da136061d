/*
 * Copies any derived object by reflection. It builds a new instance of the runtime type, then
 * walks its public fields and after that its public properties. Each source member is paired with
 * the member at the matching index on the copy. Members whose type passes the first interface
 * lookup are cast to ICloneable and copied through their own Clone; all other members are copied
 * as they are. Collection members get a second pass that gives the copy its own list or dictionary
 * and swaps in clones of cloneable entries. Fields are handled before properties, so a property
 * that wraps a public field writes that field a second time.
 */
using System;
using System.Collections;
using System.Reflection;
using SingletonHolders;

namespace ObmeNia
{
    [Serializable]
    public abstract class BaseObjectClone : ICloneable
    {
        /// <summary>
        /// Only derived types call this. Clone also needs the runtime type to have a public
        /// parameterless constructor, because Activator.CreateInstance(Type) calls that
        /// constructor.
        /// </summary>
        protected BaseObjectClone()
        {
        }

        public object Clone()
        {
            // The copy starts from whatever that constructor sets. Members the loops below don't
            // write keep those values.
            object newObject = Activator.CreateInstance(this.GetType());

            // Both arrays come from GetFields on the same runtime type, so they list the same
            // members. The pairing of newFields[fieldIndex] with fields[i] holds only while
            // fieldIndex and i move together.
            FieldInfo[] newFields = newObject.GetType().GetFields();
            int fieldIndex = ResourceBytesA.GetInt32(516);
            FieldInfo[] fields = this.GetType().GetFields();
            for (int i = ResourceBytesA.GetInt32(520); i < fields.Length; i += ResourceBytesA.GetInt32(568))
            {
                FieldInfo field = fields[i];
                // A cloneable member gets its own Clone result, and a null value stays null. This
                // overwrites whatever the constructor put there.
                if (field.FieldType.GetInterface(ResourceBytesB.GetString(2147), ResourceBytesA.GetInt32(524) != 0) != null)
                {
                    ICloneable cloneable = (ICloneable)field.GetValue(this);
                    newFields[fieldIndex].SetValue(newObject, cloneable != null ? cloneable.Clone() : null);
                }
                else
                {
                    // Any other member is copied as it is: value types by value, and reference
                    // types as the same shared object.
                    newFields[fieldIndex].SetValue(newObject, field.GetValue(this));
                }

                // This runs after the plain copy above. The copy's member therefore already holds
                // either the source collection itself or that collection's Clone result.
                if (field.FieldType.GetInterface(ResourceBytesB.GetString(2168), ResourceBytesA.GetInt32(528) != 0) != null)
                {
                    IEnumerable items = (IEnumerable)field.GetValue(this);
                    // The list and dictionary tests look at the copy's declared member type, not
                    // at the runtime type of the value it holds.
                    Type listType = newFields[fieldIndex].FieldType.GetInterface(ResourceBytesB.GetString(2191), ResourceBytesA.GetInt32(532) != 0);
                    Type dictionaryType = newFields[fieldIndex].FieldType.GetInterface(ResourceBytesB.GetString(2202), ResourceBytesA.GetInt32(536) != 0);
                    int itemIndex = ResourceBytesA.GetInt32(540);
                    // A null collection leaves the copy's member null, as set by the step above.
                    if (items == null)
                    {
                    }
                    else if (listType != null)
                    {
                        IList list = (IList)newFields[fieldIndex].GetValue(newObject);
                        // Equal references mean the plain copy shared the source list. A new list
                        // of the same runtime type is then built from the source through a
                        // constructor that takes it; if that type has no such constructor,
                        // CreateInstance throws.
                        if (list == items)
                        {
                            list = (IList)Activator.CreateInstance(items.GetType(), items);
                            newFields[fieldIndex].SetValue(newObject, list);
                        }
                        // The loop walks the source while writing into the copy, which is a
                        // separate instance by now. itemIndex moves once per item, so each clone
                        // lands in the slot of its original. For a source [x, s] where only x
                        // passes the test, the copy holds [clone of x, s], with s shared.
                        foreach (object item in items)
                        {
                            if (item != null && item.GetType().GetInterface(ResourceBytesB.GetString(2147), ResourceBytesA.GetInt32(544) != 0) != null)
                            {
                                ICloneable itemClone = (ICloneable)item;
                                list[itemIndex] = itemClone.Clone();
                            }
                            itemIndex += ResourceBytesA.GetInt32(548);
                        }
                    }
                    else if (dictionaryType != null)
                    {
                        IDictionary dictionary = (IDictionary)newFields[fieldIndex].GetValue(newObject);
                        // Same reasoning as the list case: a shared dictionary is replaced by a
                        // new one of the same runtime type before any values are swapped.
                        if (dictionary == items)
                        {
                            dictionary = (IDictionary)Activator.CreateInstance(items.GetType(), items);
                            newFields[fieldIndex].SetValue(newObject, dictionary);
                        }
                        itemIndex = ResourceBytesA.GetInt32(552);
                        // Values are replaced by key. Keys are never cloned, and values that fail
                        // the interface test stay shared with the source.
                        foreach (DictionaryEntry entry in (IDictionary)items)
                        {
                            if (entry.Value != null && entry.Value.GetType().GetInterface(ResourceBytesB.GetString(2147), ResourceBytesA.GetInt32(556) != 0) != null)
                            {
                                ICloneable valueClone = (ICloneable)entry.Value;
                                dictionary[entry.Key] = valueClone.Clone();
                            }
                            itemIndex += ResourceBytesA.GetInt32(560);
                        }
                    }
                }
                fieldIndex += ResourceBytesA.GetInt32(564);
            }

            PropertyInfo[] newProperties = newObject.GetType().GetProperties();
            int propertyIndex = ResourceBytesA.GetInt32(572);
            PropertyInfo[] properties = this.GetType().GetProperties();
            // Properties follow the same scheme as fields, but the copy's property is checked for
            // a setter first. Read-only properties keep whatever the constructor gave them.
            for (int i = ResourceBytesA.GetInt32(576); i < properties.Length; i += ResourceBytesA.GetInt32(624))
            {
                PropertyInfo property = properties[i];
                if (!newProperties[propertyIndex].CanWrite)
                {
                }
                else if (property.PropertyType.GetInterface(ResourceBytesB.GetString(2147), ResourceBytesA.GetInt32(580) != 0) != null)
                {
                    ICloneable cloneable = (ICloneable)property.GetValue(this, null);
                    newProperties[propertyIndex].SetValue(newObject, cloneable != null ? cloneable.Clone() : null, null);
                }
                else
                {
                    newProperties[propertyIndex].SetValue(newObject, property.GetValue(this, null), null);
                }

                // CanWrite is checked again because the collection pass may write a new list or
                // dictionary back through SetValue.
                if (newProperties[propertyIndex].CanWrite && property.PropertyType.GetInterface(ResourceBytesB.GetString(2168), ResourceBytesA.GetInt32(584) != 0) != null)
                {
                    IEnumerable items = (IEnumerable)property.GetValue(this, null);
                    Type listType = newProperties[propertyIndex].PropertyType.GetInterface(ResourceBytesB.GetString(2191), ResourceBytesA.GetInt32(588) != 0);
                    Type dictionaryType = newProperties[propertyIndex].PropertyType.GetInterface(ResourceBytesB.GetString(2202), ResourceBytesA.GetInt32(592) != 0);
                    int itemIndex = ResourceBytesA.GetInt32(596);
                    if (items == null)
                    {
                    }
                    else if (listType != null)
                    {
                        IList list = (IList)newProperties[propertyIndex].GetValue(newObject, null);
                        if (list == items)
                        {
                            list = (IList)Activator.CreateInstance(items.GetType(), items);
                            newProperties[propertyIndex].SetValue(newObject, list, null);
                        }
                        foreach (object item in items)
                        {
                            if (item != null && item.GetType().GetInterface(ResourceBytesB.GetString(2147), ResourceBytesA.GetInt32(600) != 0) != null)
                            {
                                ICloneable itemClone = (ICloneable)item;
                                list[itemIndex] = itemClone.Clone();
                            }
                            itemIndex += ResourceBytesA.GetInt32(604);
                        }
                    }
                    else if (dictionaryType != null)
                    {
                        IDictionary dictionary = (IDictionary)newProperties[propertyIndex].GetValue(newObject, null);
                        if (dictionary == items)
                        {
                            dictionary = (IDictionary)Activator.CreateInstance(items.GetType(), items);
                            newProperties[propertyIndex].SetValue(newObject, dictionary, null);
                        }
                        itemIndex = ResourceBytesA.GetInt32(608);
                        foreach (DictionaryEntry entry in (IDictionary)items)
                        {
                            if (entry.Value != null && entry.Value.GetType().GetInterface(ResourceBytesB.GetString(2147), ResourceBytesA.GetInt32(612) != 0) != null)
                            {
                                ICloneable valueClone = (ICloneable)entry.Value;
                                dictionary[entry.Key] = valueClone.Clone();
                            }
                            itemIndex += ResourceBytesA.GetInt32(616);
                        }
                    }
                }
                propertyIndex += ResourceBytesA.GetInt32(620);
            }
            // The result is typed object; callers cast it back to the derived type.
            return newObject;
        }
    }
}
