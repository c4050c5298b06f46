/*
 * A named integer counter, serialized as two XML attributes.
 */
using UnityEngine;
using System.Xml;
using System.Xml.Serialization;

namespace HoneyFramework{
    public class MHSimpleCounter {
        [XmlAttribute]
        public string name;

        [XmlAttribute]
        public int count;
    }

}
