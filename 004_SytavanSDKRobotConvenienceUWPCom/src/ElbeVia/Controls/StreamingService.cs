/*
 * Holds one streaming service's id, name, sample width, attribute set and processor set, and
 * builds an index-keyed view of the attributes when it is constructed. The two sets are kept by
 * reference as passed. AttributesByIndex is filled only once, so later additions to the attribute
 * set do not appear in it.
 */
using System;
using System.Collections.Generic;

namespace ElbeVia.Controls {
    public class StreamingService {
        private int _id;
        private string _name;
        private StreamingDataSizes _dataSize;
        private Dictionary<int, StreamingServiceAttribute> _attributesByIndex;
        private HashSet<StreamingServiceAttribute> _attributes;
        private HashSet<byte> _processors;

        public int Id { get { return _id; } }
        public string Name { get { return _name; } }
        public StreamingDataSizes DataSize { get { return _dataSize; } }
        public Dictionary<int, StreamingServiceAttribute> AttributesByIndex { get { return _attributesByIndex; } }
        public HashSet<StreamingServiceAttribute> Attributes { get { return _attributes; } }
        public HashSet<byte> Processors { get { return _processors; } }

        public StreamingService(int id, string name, StreamingDataSizes dataSize, HashSet<StreamingServiceAttribute> attributes, HashSet<byte> processors) {
            _id = id;
            _name = name;
            _dataSize = dataSize;
            _attributes = attributes;
            _processors = processors;

            _attributesByIndex = new Dictionary<int, StreamingServiceAttribute>();

            // Dictionary.Add throws ArgumentException when two attributes share an Index. A null
            // attribute set fails here before the object is usable.
            foreach (StreamingServiceAttribute attribute in _attributes) {
                _attributesByIndex.Add(attribute.Index, attribute);
            }
        }
    }
}
