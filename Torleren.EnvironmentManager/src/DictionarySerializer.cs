/*
 * Turns a Dictionary<K, V> into XML and back through a list of key/value structs, since
 * XmlSerializer cannot write a dictionary directly. Each Serialize overload flattens the entries
 * with BuildItemList and writes the list to the given writer or stream. Each Deserialize overload
 * reads the list back, closes the reader or stream it was given, and rebuilds the dictionary with
 * BuildDictionary. Serialize leaves its target open, so the caller closes writers but not readers.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Torleren.EnvironmentManager
{
    public class DictionarySerializer<K, V>
    {
        /// <summary>
        /// Built once per instance for the list type and used in both directions, so the XML root
        /// is always a list of SerializableKeyValuePair entries.
        /// </summary>
        private XmlSerializer Serializer = new XmlSerializer(typeof(List<SerializableKeyValuePair<K, V>>));

        public void Serialize(Dictionary<K, V> dictionary, XmlWriter serializationStream)
        {
            Serializer.Serialize(serializationStream, BuildItemList(dictionary));
        }

        public void Serialize(Dictionary<K, V> dictionary, TextWriter serializationStream)
        {
            Serializer.Serialize(serializationStream, BuildItemList(dictionary));
        }

        public void Serialize(Dictionary<K, V> dictionary, Stream serializationStream)
        {
            Serializer.Serialize(serializationStream, BuildItemList(dictionary));
        }

        private List<SerializableKeyValuePair<K, V>> BuildItemList(Dictionary<K, V> dictionary)
        {
            List<SerializableKeyValuePair<K, V>> itemList = new List<SerializableKeyValuePair<K, V>>();
            // Entries are written in the dictionary's enumeration order.
            foreach (KeyValuePair<K, V> item in dictionary)
            {
                itemList.Add(new SerializableKeyValuePair<K, V>(item));
            }
            return itemList;
        }

        public Dictionary<K, V> Deserialize(XmlReader serializationStream)
        {
            List<SerializableKeyValuePair<K, V>> dictionaryItems = Serializer.Deserialize(serializationStream) as List<SerializableKeyValuePair<K, V>>;
            serializationStream.Close();
            return BuildDictionary(dictionaryItems);
        }

        public Dictionary<K, V> Deserialize(TextReader serializationStream)
        {
            List<SerializableKeyValuePair<K, V>> dictionaryItems = Serializer.Deserialize(serializationStream) as List<SerializableKeyValuePair<K, V>>;
            serializationStream.Close();
            return BuildDictionary(dictionaryItems);
        }

        public Dictionary<K, V> Deserialize(Stream serializationStream)
        {
            List<SerializableKeyValuePair<K, V>> dictionaryItems = Serializer.Deserialize(serializationStream) as List<SerializableKeyValuePair<K, V>>;
            serializationStream.Close();
            return BuildDictionary(dictionaryItems);
        }

        private Dictionary<K, V> BuildDictionary(List<SerializableKeyValuePair<K, V>> dictionaryItems)
        {
            // Sized to the item count up front. Add throws ArgumentException on a repeated key, so
            // XML that holds a key twice cannot be read back.
            Dictionary<K, V> dictionary = new Dictionary<K, V>(dictionaryItems.Count);
            foreach (SerializableKeyValuePair<K, V> item in dictionaryItems)
            {
                dictionary.Add(item.Key, item.Value);
            }
            return dictionary;
        }

        /// <summary>
        /// KeyValuePair exposes Key and Value as read-only properties, which XmlSerializer does not
        /// write. This struct copies them into public fields so that they are serialised.
        /// </summary>
        public struct SerializableKeyValuePair<TKey, TValue>
        {
            public TKey Key;
            public TValue Value;

            public SerializableKeyValuePair(KeyValuePair<TKey, TValue> kvp)
            {
                Key = kvp.Key;
                Value = kvp.Value;
            }
        }
    }
}
