/*
 * Defines the XML-serialisable shape of a layer configuration: a layerconfig holds datasrcs, each
 * datasrc holds layertypes, and each layertype holds layers. Every level has a label attribute,
 * and each layer also carries layersrc, layer and flag attributes.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace Zallavo 
{
    [XmlType(TypeName="layerconfig")]
    public class LayerConfig
    {
        [XmlArray("datasrcs")]
        public List <DataSrc> datasrcs;
    }

    [XmlType(TypeName="datasrc")]
    public class DataSrc
    {
        [XmlAttribute]
        public string label;
        [XmlArray("layertypes")]
        public List<LayerType> layertypes;
    }
    [XmlType(TypeName="layertype")]
    public class LayerType
    {
        [XmlAttribute]
        public string label;
        [XmlArray("layers")]
        public List<Layer> layers;
    }
    [XmlType(TypeName="layer")]
    public class Layer
    {
        [XmlAttribute]
        public string label;
        [XmlAttribute]
        public string layersrc;
        [XmlAttribute]
        public string layer;
        [XmlAttribute]
        public string flag;
    }
}
